/*
 * Drives a sensor board through a programmer object: each operation builds a device function and
 * passes it to mPrg.AccessFunction, and operations with parameters follow it with a data transfer
 * in a fixed byte layout. Replies arrive in the function's DataIn bytes and are converted to
 * counts, temperatures, calibration values or register words. The class also writes and verifies
 * board calibration data and sensor EEPROM images, protecting the EEPROM image with an 8-bit CRC.
 * Subclasses supply readEEPROM and must assign mPrg and mLog, which neither constructor here sets.
 */
using System;
using MemoryModule;
using HelperLibrary;
using System.Threading;
using System.Windows.Forms;
using FTDIDeviceModule;
using SensorModule.Functions;

namespace SensorModule
{
    public abstract class currentSensor
    {
        public String mSensorType;
        public String mSensorVersion;

        /// <summary>
        /// Several methods cast this to currentSensorProgrammer to change timeouts, so any other
        /// Programmer type throws InvalidCastException there.
        /// </summary>
        protected ProgrammerModule.Programmer mPrg;

        protected Logger mLog;

        /// <summary>
        /// Used by burnEEPROM to read the image back for comparison.
        /// </summary>
        public abstract Memory readEEPROM(Byte sensor);

        //constructors
        public currentSensor()
        {

        }

        /// <summary>
        /// Initialize current sensor with device access provided by programmer module
        /// </summary>
        /// <param name="prg"></param>
        public currentSensor(ref ProgrammerModule.Programmer prg)
        {
        }

        /// <summary>
        /// Raises both timeouts to 10000 for the read and restores them to 2000 afterwards; if the
        /// read throws, the raised timeout stays in place.
        /// </summary>
        public double getVsens()
        {
            ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(10000, 10000);
            ProgrammerModule.DeviceFunction func = new readVsens();
            mPrg.AccessFunction(ref func);
            ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(2000, 2000);
            // A 24-bit big-endian value from the first three bytes divided by 4000, so 0x00, 0x0F,
            // 0xA0 (4000) gives 1.0.
            return ((func.DataIn[0] << 16) + (func.DataIn[1] << 8) + (func.DataIn[2])) / 4000.0;

        }

        /// <summary>
        /// Initialises the Sensor Board. Turns MCU on, sets the select lines for AOut
        /// </summary>
        public bool init()
        {
            // Any exception from the cast or the board setup is logged and reported as false; in
            // that case the timeout is left at 10000.
            try
            {
                //lets take a little longer here to avoid problems with initial confguration
                ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(10000, 10000);
                initBoard(configClass.outputMap, ref mPrg);
                ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(2000, 2000);
                mLog.Log("Init MCU finished", Logger.LogLevel.DEBUG);
                mLog.Log("Make sure LED Blinks at ~1Hz", Logger.LogLevel.DEBUG);
                return true;
            }
            catch
            {
                mLog.Log("Init failed", Logger.LogLevel.ERROR);
                return false;
            }

        }

        public void enableMux(bool enable, byte voltage)
        {
            ProgrammerModule.DeviceFunction func = new enableMux();
            mPrg.AccessFunction(ref func);

            // The payload is two bytes: 1 or 0 for enable, then the voltage byte unchanged.
            byte[] buffer = new byte[2];
            if (enable)
                buffer[0] = 1;
            else
                buffer[0] = 0;

            buffer[1] = voltage;

            func = new sendData(buffer);
            mPrg.AccessFunction(ref func);
        }

        /// <summary>
        /// Sets a register via spi
        /// </summary>
        /// <param name="sensor">Number of Sensor</param>
        /// <param name="register"> Register</param>
        /// <param name="data"> Data</param>
        public void setRegister(Byte sensor, Byte register, UInt16 data)
        {
            // The setRegister function selects the sensor first; the three data bytes follow as a
            // separate transfer.
            ProgrammerModule.DeviceFunction func = new setRegister(sensor);
            mPrg.AccessFunction(ref func);
            Byte[] buffer = new Byte[3];
            buffer[0] = register;
            // Data goes high byte first, so 0x1234 is sent as register, 0x12, 0x34.
            buffer[1] = (Byte)(data >> 8);
            buffer[2] = (Byte)(data & 0xFF);
            func = new sendData(buffer);
            mPrg.AccessFunction(ref func);
        }

        private void initBoard(Byte selection, ref ProgrammerModule.Programmer mPrg)
        {
            //initialise mcu
            ProgrammerModule.DeviceFunction func = new initMCU();
            mPrg.AccessFunction(ref func);

            //send selection
            Byte[] buffer = new Byte[2];
            // init passes configClass.outputMap as this selection byte, followed by a 0 pad byte.
            buffer[0] = selection;
            buffer[1] = 0x00;

            func = new sendData(buffer);
            mPrg.AccessFunction(ref func);
        }

        /// <summary>
        /// Config sensor for persitent readout mode
        /// </summary>
        /// <param name="readoutType"></param>
        /// <param name="voltageThreshold"></param>
        /// <param name="selectedSensor"></param>
        /// <param name="selectedEdge"></param>
        /// <param name="selectedTime"></param>
        public void configureReadout(Byte readoutType, UInt16 voltageThreshold, UInt16 selectedSensor, UInt16 selectedEdge, UInt16 selectedTime)
        {

           //init buffer
            Byte[] dataBuffer = new Byte[10];
            dataBuffer[0] = readoutType;
            // The threshold goes low byte first, unlike setRegister: 0x0203 becomes 0x03, 0x02.
            // Sensor, edge and time are truncated to one byte each.
            dataBuffer[1] = (Byte)(voltageThreshold & 0xFF);
            dataBuffer[2] = (Byte)((voltageThreshold >> 8) & 0xFF);
            dataBuffer[3] = (Byte)(selectedSensor);
            dataBuffer[4] = (Byte)(selectedEdge);
            dataBuffer[5] = (Byte)(selectedTime);

            // The last four bytes are always 0x07.
            for (UInt16 i = 6; i < 10; ++i)
            {
                dataBuffer[i] = 0x07;
            }

            ProgrammerModule.DeviceFunction func;

            //send readout type
            func = new readoutType();
            // The readout type function is sent before the ten-byte details.
            mPrg.AccessFunction(ref func);
            //send buffer
            func = new sendReadoutDetails(dataBuffer);
            mPrg.AccessFunction(ref func);
        }

        public void startReadout(bool enable, FTDIDevice.dDataReceived dataReceived)
        {

            // Starting sends StartReadout before the continuous read begins; stopping ends the
            // continuous read first and then sends StopReadout.
            if (enable)
            {
                ProgrammerModule.DeviceFunction func;

                //send readout command
                func = new StartReadout();
                mPrg.AccessFunction(ref func);
                mPrg.ContRead(enable, dataReceived);

            }
            else
            {
                try
                {
                    mPrg.ContRead(enable, dataReceived);
                    ProgrammerModule.DeviceFunction func;
                    func = new StopReadout();
                    mPrg.AccessFunction(ref func);
                }
                catch
                {
                    // On a failed stop, waits 100 ms, clears the buffers and sends StopReadout
                    // once more; a second failure is only logged.
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        mPrg.clearBuffers();
                        ProgrammerModule.DeviceFunction func;
                        func = new StopReadout();
                        mPrg.AccessFunction(ref func);
                    }
                    catch
                    {
                        Singleton<Logger>.Instance.Log("here to stop", Logger.LogLevel.DEBUG);
                    }

                }
               
            }
        }

        public void enableTestMode(byte sensor)
        {
            ProgrammerModule.DeviceFunction func = new EnterTestMode(sensor);
            mPrg.AccessFunction(ref func);
            
        }

        /// <summary>
        /// Sends burnFlash, then a 14-byte block: six calibration values in the order Aout, Vref
        /// for sensors 1 to 3, each scaled by 1000 to a signed 16-bit word sent high byte first,
        /// then two marker bytes. Example: calibAoutS1 = -1.5 becomes -1500 = 0xFA24, sent as 0xFA,
        /// 0x24. Values within plus or minus 20, as checkToolboxCalibrationValues enforces, stay
        /// inside the short range.
        /// </summary>
        public void burnBoardCalibrationData()
        {
            ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(10000,10000);
            ProgrammerModule.DeviceFunction func = new burnFlash();
            mPrg.AccessFunction(ref func);

           

            Byte[] buffer = new Byte[14];

            buffer[0] = (Byte)(((short)(configClass.calibAoutS1*1000) & 0xFF00) >> 8);
            buffer[1] = (Byte)(((short)(configClass.calibAoutS1*1000) & 0x00FF));
            buffer[2] = (Byte)(((short)(configClass.calibVrefS1*1000) & 0xFF00) >> 8);
            buffer[3] = (Byte)(((short)(configClass.calibVrefS1*1000) & 0x00FF));
            buffer[4] = (Byte)(((short)(configClass.calibAoutS2*1000) & 0xFF00) >> 8);
            buffer[5] = (Byte)(((short)(configClass.calibAoutS2*1000) & 0x00FF));
            buffer[6] = (Byte)(((short)(configClass.calibVrefS2*1000) & 0xFF00) >> 8);
            buffer[7] = (Byte)(((short)(configClass.calibVrefS2*1000) & 0x00FF));
            buffer[8] = (Byte)(((short)(configClass.calibAoutS3*1000) & 0xFF00) >> 8);
            buffer[9] = (Byte)(((short)(configClass.calibAoutS3*1000) & 0x00FF));
            buffer[10] = (Byte)(((short)(configClass.calibVrefS3*1000) & 0xFF00) >> 8);
            buffer[11] = (Byte)(((short)(configClass.calibVrefS3*1000) & 0x00FF));
            //read should give aaaa
            if (configClass.outputMap == 0)
            {
                // The marker bytes are 170, 170 for outputMap 0 and 170, 171 for outputMap 3; any
                // other map leaves them 0.
                buffer[12] = (Byte)(170);
                buffer[13] = (Byte)(170);
            }
            else if(configClass.outputMap == 3)
            {
                buffer[12] = (Byte)(170);
                buffer[13] = (Byte)(171);
            }

            func = new sendData(buffer);
            mPrg.AccessFunction(ref func);
            ((ProgrammerModule.currentSensorProgrammer)this.mPrg).setTimeout(2000, 2000);
            // Waits one second after the transfer before returning.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Each of the six deltas must lie within -20 to 20 inclusive; the first value outside that
        /// range returns false.
        /// </summary>
        public bool checkToolboxCalibrationValues()
        {
            if (configClass.calibAoutS1 > 20 || configClass.calibAoutS1 < -20)
                return false;
            if (configClass.calibAoutS2 > 20 || configClass.calibAoutS2 < -20)
                return false;
            if (configClass.calibAoutS3 > 20 || configClass.calibAoutS3 < -20)
                return false;
            if (configClass.calibVrefS1 > 20 || configClass.calibVrefS1 < -20)
                return false;
            if (configClass.calibVrefS2 > 20 || configClass.calibVrefS2 < -20)
                return false;
            if (configClass.calibVrefS3 > 20 || configClass.calibVrefS3 < -20)
                return false;

            return true;
        }

        /// <summary>
        /// Reads the flash block back as six signed calibration words plus a marker word. Returns
        /// true only when the marker is 0xAAAA with outputMap 0 or 0xAAAB with outputMap 3; the
        /// deltas are stored in configClass either way.
        /// </summary>
        public bool readBoardCalibrationData()
        {
            ProgrammerModule.DeviceFunction func = new readFlash();
            mPrg.AccessFunction(ref func);
            // first 12 bytes are calibration data 
            // last 2 are output mode

            UInt16[] calibrationdata= HelperLibrary.ByteConversions.ToUint16FromArray(func.DataIn.ToArray(), HelperLibrary.ByteConversions.eByteOrdering.LittleEndian);

            // DataIn is read as little-endian 16-bit words and at least seven are needed; each is
            // reinterpreted as signed and divided by 1000, so 0xFA24 gives -1500 and then -1.5.
            configClass.calibAoutS1 = ((Int16)calibrationdata[0]) / 1000.0;
            configClass.calibVrefS1 = ((Int16)calibrationdata[1]) / 1000.0;
            configClass.calibAoutS2 = ((Int16)calibrationdata[2]) / 1000.0;
            configClass.calibVrefS2 = ((Int16)calibrationdata[3]) / 1000.0;
            configClass.calibAoutS3 = ((Int16)calibrationdata[4]) / 1000.0;
            configClass.calibVrefS3 = ((Int16)calibrationdata[5]) / 1000.0;

            // Logs through configClass.mLog rather than this.mLog, so that static logger must be
            // set.
            configClass.mLog.Log("Calibration data read from mcu flash: ", Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Aout1 delta= " + configClass.calibAoutS1, Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Aout2 delta= " + configClass.calibAoutS2, Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Aout3 delta= " + configClass.calibAoutS3, Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Vref1 delta= " + configClass.calibVrefS1, Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Vref2 delta= " + configClass.calibVrefS2, Logger.LogLevel.DEBUG);
            configClass.mLog.Log("Vref3 delta= " + configClass.calibVrefS3, Logger.LogLevel.DEBUG);

            //test if sensor is in rigth mode
            //with 0xAAAA is expected for semidif
            if(calibrationdata[6] == 0xAAAA && configClass.outputMap==0)
                return true;
            //with 0xAAAB is expected for single mode
            if (calibrationdata[6] == 0xAAAB && configClass.outputMap == 3)
                return true;
            // if unclear return false
            return false;
        }

        public bool burnEEPROM(Byte sensor, Memory mem)
        {
            Int32 memSize = mem.FindBlock("EPK_BASE").Value;

            //crc berrechnen und in speicher-objekt schreiben
            UInt16 crc = this.calculateCRC(mem);
            // The CRC is written into the caller's Memory before sending, so the burned image and
            // the later comparison both include it.
            mem.FindBlock("CONFIG_CRC").Value = crc;

            // BurnEEPROM and sendEEPROMData are sent in this order, then the sensor is read back
            // through readEEPROM.
            ProgrammerModule.DeviceFunction func = new BurnEEPROM(sensor, mem);
            mPrg.AccessFunction(ref func);

            func = new sendEEPROMData(sensor, mem);
            mPrg.AccessFunction(ref func);

            // True only if every compared value matches the read-back image.
            if(compareMemory(mem, this.readEEPROM(sensor)))
	         return true;
            else
	        return false;
        }

        private bool compareMemory(Memory mem1, Memory mem2)
        {
            // Walks mem1's shape; mem2 needs at least as many lines, and as many entries per line,
            // or the indexing throws.
            for (UInt16 i = 0; i < mem1.MemoryContent.Count; ++i)
            {
                for (UInt16 j = 0; j < mem1.MemoryContent[i].MemLine.Count; ++j)
                {
                    if (mem1.MemoryContent[i].MemLine[j].Value != mem2.MemoryContent[i].MemLine[j].Value)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Computes an 8-bit CRC bit by bit with polynomial 0x1D, a start value of 0xAA and the
        /// result inverted. Every word except the last is fed MSB first for all 16 bits; the last
        /// feeds only its top 8 bits, the byte calculateCRCArray keeps. Example: from 0xAA, an
        /// input bit 1 meets register bit 7 = 1, the feedback is 0, and the register simply shifts
        /// to 0x54.
        /// </summary>
        private UInt16 calculateCRC(Memory mem)
        {
            UInt16[] data = calculateCRCArray(mem);
            bitOperations feedbackValue = new bitOperations(0);
            bitOperations actualValue = new bitOperations(0xAA);
            // feedbackValue must be a separate object holding the previous register, because
            // actualValue is overwritten bit by bit during a step.
            feedbackValue = actualValue.copy(0xAA);

            for (int j = 0; j < data.Length - 1; ++j)
            {
                for (int i = 0; i < 16; ++i)
                {
                    // New bit 0 is the input bit XOR old bit 7; bits 2, 3 and 4 also XOR in that
                    // feedback, and the others shift up by one.
                    actualValue.bitNumber[0] = (UInt16)((((data[j] >> (15-i)) & 1) ^ feedbackValue.bitNumber[7]) & 1);
                    actualValue.bitNumber[1] = (UInt16)((feedbackValue.bitNumber[0]) & 1);
                    actualValue.bitNumber[2] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[1]) & 1);
                    actualValue.bitNumber[3] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[2]) & 1);
                    actualValue.bitNumber[4] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[3]) & 1);
                    actualValue.bitNumber[5] = (UInt16)((feedbackValue.bitNumber[4]) & 1);
                    actualValue.bitNumber[6] = (UInt16)((feedbackValue.bitNumber[5]) & 1);
                    actualValue.bitNumber[7] = (UInt16)((feedbackValue.bitNumber[6]) & 1);

                    // Copying from the composed number gives the next step an unchanged snapshot
                    // of this register.
                    feedbackValue =  actualValue.copy(actualValue.composeNumber());
                }
            }

            int index = data.Length - 1;
            for (int i = 0; i < 8; ++i)
            {
                actualValue.bitNumber[0] = (UInt16)((((data[index] >> (15 - i)) & 1) ^ feedbackValue.bitNumber[7]) & 1);
                actualValue.bitNumber[1] = (UInt16)((feedbackValue.bitNumber[0]) & 1);
                actualValue.bitNumber[2] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[1]) & 1);
                actualValue.bitNumber[3] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[2]) & 1);
                actualValue.bitNumber[5] = (UInt16)((feedbackValue.bitNumber[4]) & 1);
                actualValue.bitNumber[6] = (UInt16)((feedbackValue.bitNumber[5]) & 1);
                actualValue.bitNumber[7] = (UInt16)((feedbackValue.bitNumber[6]) & 1);
                actualValue.bitNumber[4] = (UInt16)((actualValue.bitNumber[0] ^ feedbackValue.bitNumber[3]) & 1);

                feedbackValue = actualValue.copy(actualValue.composeNumber());
            }

            // Only the low 8 bits of the inverted register are returned.
            UInt16 ergebnis = (UInt16)((~actualValue.composeNumber()) & 0xFF);
            return ergebnis;
        }
        
        private UInt16[] calculateCRCArray(Memory mem)
        {
            UInt16[] ergebnis = new UInt16[18];
            UInt16 j = 0;
            for (UInt16 i = 3; i < mem.MemoryContent.Count; ++i)
            {
                ergebnis[j] = (ushort)mem.MemoryContent[i].GetLine();
                j++;
            }
            ergebnis[mem.MemoryContent.Count - 3] = (ushort)mem.MemoryContent[0].GetLine();
            ergebnis[mem.MemoryContent.Count - 2] = (ushort)mem.MemoryContent[1].GetLine();
            ergebnis[mem.MemoryContent.Count - 1] = (UInt16)(mem.MemoryContent[2].GetLine() & 0xFF00);
            return ergebnis;
        }

        public void resetSensor()
        {
            ProgrammerModule.DeviceFunction func = new ResetSensor();
            mPrg.AccessFunction(ref func);
        }
        
        public UInt16 readRegister(Byte sensor, UInt16 regNumber)
        {
           
            // Three transfers in order: select the sensor, send the register number, then fetch
            // the value; the first little-endian word of the reply is returned.
            ProgrammerModule.DeviceFunction func = new Functions.readRegister(sensor);
            mPrg.AccessFunction(ref func);

            //send buffer
            func = new sendRegisterNumber(regNumber);
            mPrg.AccessFunction(ref func);

            //get register value
            func = new getRegisterValue(sensor);
            mPrg.AccessFunction(ref func);
            return HelperLibrary.ByteConversions.ToUint16FromArray(func.DataIn.ToArray(), HelperLibrary.ByteConversions.eByteOrdering.LittleEndian)[0];
        }

    
        public void sendStopCommand()
        {
            // Any exception triggers one immediate retry; a failure on the retry propagates to the
            // caller.
            try
            {
                ProgrammerModule.DeviceFunction func = new StopReadout();
                mPrg.AccessFunction(ref func);
            }
            catch
            {
                ProgrammerModule.DeviceFunction func = new StopReadout();
                mPrg.AccessFunction(ref func);
            }
        }

        /// <summary>
        /// Reads temperature via spi from sensor
        /// </summary>
        /// <returns></returns>
        public UInt16[] readTemperature()
        {

            ProgrammerModule.DeviceFunction func = new readTemperature();
            mPrg.AccessFunction(ref func);

            // Returns every little-endian word in the reply; convertTempToC uses the first three.
            return HelperLibrary.ByteConversions.ToUint16FromArray(func.DataIn.ToArray(), HelperLibrary.ByteConversions.eByteOrdering.LittleEndian);

        }

        /// <summary>
        /// converts input temperature to centigrade
        /// </summary>
        /// <returns></returns>
        public float[] convertTempToC(UInt16[] dataIn)
        {
            // Each word maps as (value - 2048) / 16 + 65, so 2048 gives 65 and 2208 gives 75; the
            // subtraction is done in int, so values below 2048 go negative correctly. The array
            // needs at least three entries.
            return new float[]{((float)((dataIn[0] - 2048) / ((Single)16.0))) + 65, ((float)((dataIn[1] - 2048) / ((Single)16.0))) + 65, ((float)((dataIn[2] - 2048) / ((Single)16.0))) + 65};
           
        }

        public float convertTempToC(UInt16 data)
        {
            return ((float)((data - 2048) / ((Single)16.0))) + 65;

        }



        public string getHWID(byte sensor)
        {
            // Only the low byte of the register is compared; unknown codes give "Not supported".
            UInt16 value = readRegister(sensor, 0x24);
            if ((value & 0x00FF) == 0x52)
            {
                return "A32";
            }
            else if ((value & 0x00FF) == 0x62)
            {
                return "A33";
            }
            else if ((value & 0x00FF) == 0x72)
            {
                return "A34";
            }
            else if ((value & 0x00FF) == 0x10)
            {
                return "A14";
            }
            else if ((value & 0x00FF) == 0x21)
            {
                return "A21";
            }
            else if ((value & 0x00FF) == 0x31)
            {
                return "A22";
            }
            else if ((value & 0x00FF) == 0x42)
            {
                return "A31";
            }
            else
            {
                return "Not supported";
            }
        }

    }
}
