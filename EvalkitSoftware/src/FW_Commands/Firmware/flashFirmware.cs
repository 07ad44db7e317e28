/*
 * Runs a firmware check and update over a Programmer connection by sending DeviceFunction frames.
 * startFlashProcedure, which flashTheFlash wraps, tries a reset-to-code command and sends an
 * unlock frame if that fails. It then reads the MCU firmware version, and when the version is
 * nonzero and differs from the built-in constant, it resets to bootloader and sends every block
 * loaded from a BinReader, followed by command 0x12. directFlash sends the same blocks without the
 * version check or the bootloader reset. The fwData field is filled by getFwFromFile and read by
 * both send loops, and the small DeviceFunction subclasses at the end build the outgoing frames.
 */
using HelperLibrary;
using ProgrammerModule;
using SensorModule;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvalkitSoftware.FW_Commands.Firmware
{
    class flashFirmware
    {
        /// <summary>
        /// Firmware blocks from the last successful getFwFromFile call; it stays null until that
        /// call finds a file.
        /// </summary>
        private List<byte[]> fwData;
        private Programmer mPrg;
        /// <summary>
        /// Only the two-argument constructor assigns this; directFlash, resetToCode,
        /// unlockUartFrame and checkFW all log through it.
        /// </summary>
        private Logger mLog;

        /// <summary>
        /// checkFW compares this with the version the MCU reports, and any mismatch, higher or
        /// lower, causes a reflash.
        /// </summary>
        private const UInt16 fwVersion = 46;

        public flashFirmware(ref Programmer mProgrammer)
        {
            mPrg = mProgrammer;
        }
        public flashFirmware(ref Programmer mProgrammer, ref Logger log)
        {
            mPrg = mProgrammer;
            mLog = log;
        }
        /// <summary>
        /// Stores the first big-endian 16-bit word of the two-byte version reply as a decimal
        /// string; for example, reply bytes 0x00 0x2E give "46".
        /// </summary>
        public void updateFWVersion()
        {
            UInt16[] fwVers = new UInt16[2];
            DeviceFunction dF = new getFWVers(); ;
            mPrg.AccessFunction(ref dF);
            fwVers = ByteConversions.ToUint16FromArray(dF.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);
            configClass.fwVersion = fwVers[0].ToString();
        }
        private bool tryFlashProcedure()
        {
            try
            {
                startFlashProcedure();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void checkMCUMode()
        {
            UInt16[] fwVers = new UInt16[2];
            try
            {
                DeviceFunction dF = new getFWVers();
                mPrg.AccessFunction(ref dF);
                fwVers = ByteConversions.ToUint16FromArray(dF.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Returns false only when startFlashProcedure threw; it returns true both after a reflash
        /// and when the version already matched.
        /// </summary>
        public bool flashTheFlash()
        {
            if (!tryFlashProcedure())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs without reading the version or resetting to bootloader; if no file is available
        /// nothing is sent, but the one-second sleep still happens.
        /// </summary>
        public void directFlash()
        {
            if (getFwFromFile())
            {
                mLog.Log("Firmware file found", Logger.LogLevel.DEBUG);
                mLog.Log("Started sending data to MCU", Logger.LogLevel.DEBUG);
                DeviceFunction dF;

                foreach (byte[] fw in fwData)
                {
                    flashFW(fw);
                }

                mLog.Log("All FW data sent to MCU", Logger.LogLevel.DEBUG);

                dF = new sendFWCommand(0x12);
                mPrg.AccessFunction(ref dF, false);             //reset to code

                mLog.Log("Reset to code OK", Logger.LogLevel.DEBUG);
            }
            System.Threading.Thread.Sleep(1000);
        }
        /// <summary>
        /// A false result makes startFlashProcedure send the unlock frame before reading the
        /// version.
        /// </summary>
        private bool resetToCode()
        {
            try
            {
                DeviceFunction dF;
                dF = new sendFWCommand(0x12);
                mPrg.AccessFunction(ref dF, false);             //reset to code

                mLog.Log("Reset to code OK", Logger.LogLevel.DEBUG);
                System.Threading.Thread.Sleep(500);
                return true;
            }
            catch
            {
                mLog.Log("Cannot reset to code -> assume already in code mode -> next check fw version", Logger.LogLevel.DEBUG);
                return false;
            }
        }
        private void unlockUartFrame()
        {
            try
            {
                DeviceFunction dF;

                // Send dummy frame to unlock UART if program starts after power ON the device
                dF = new sendFWBlock(new Byte[4]); ;
                mPrg.AccessFunction(ref dF);
            }
            catch
            {
                // The exception is logged and swallowed, so checkFW still runs after a failed
                // unlock.
                mLog.Log("Unlock frame", Logger.LogLevel.DEBUG);
            }
        }


        /// <summary>
        /// Reflashes only on a mismatch; for example, a reply of 45 triggers bootloader reset and
        /// upload, 46 leaves the device alone, and 0 skips everything including the configClass
        /// update.
        /// </summary>
        private void checkFW()
        {
            UInt16[] _fwVersMCU = new UInt16[2];

            DeviceFunction dF;
            try
            {
                dF = new getFWVers(); ;
                mPrg.AccessFunction(ref dF);
                _fwVersMCU = ByteConversions.ToUint16FromArray(dF.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);
                mLog.Log("Get FW Version from MCU -> " + _fwVersMCU[0].ToString(), Logger.LogLevel.DEBUG);
            }
            catch
            {
                mLog.Log("Cannot get FW Version", Logger.LogLevel.DEBUG);
                // This exception leaves startFlashProcedure, so flashTheFlash reports false when
                // the version cannot be read.
                throw new Exception("Cannot get FW Version");
            }

            if (_fwVersMCU[0] != 0)
            {
                configClass.fwVersion = _fwVersMCU[0].ToString();

                if (_fwVersMCU[0] != fwVersion)             //check FW vs GUI - flash if FW is too old
                {
                    dF = new resetToBootloader();
                    mPrg.AccessFunction(ref dF);
                    System.Threading.Thread.Sleep(500);

                    mLog.Log("Reset to Bootloader OK", Logger.LogLevel.DEBUG);
                    if (getFwFromFile())
                    {
                        mLog.Log("Firmware file found", Logger.LogLevel.DEBUG);
                        mLog.Log("Started sending data to MCU", Logger.LogLevel.DEBUG);

                        foreach (byte[] fw in fwData)
                        {
                            flashFW(fw);
                        }

                        mLog.Log("All FW data sent to MCU", Logger.LogLevel.DEBUG);

                        dF = new sendFWCommand(0x12);
                        mPrg.AccessFunction(ref dF, false);             //reset to code

                        mLog.Log("Reset to code OK", Logger.LogLevel.DEBUG);
                    }
                }
            }
        }

        public void startFlashProcedure()           //reset to code - check fw - if old - update - reset to code  - reset programmer
        {
            // The unlock frame is sent only when reset-to-code threw.
            if (!resetToCode())
            {
                unlockUartFrame();
            }
            checkFW();
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Each block is sent between a 0x10 command and a 0x11 command, in that order.
        /// </summary>
        private void flashFW(byte[] b)
        {
            DeviceFunction dF;

            dF = new sendFWCommand(0x10);
            mPrg.AccessFunction(ref dF, false);

            dF = new sendFWBlock(b);
            mPrg.AccessFunction(ref dF, false);

            dF = new sendFWCommand(0x11);
            mPrg.AccessFunction(ref dF, false);
        }

        /// <summary>
        /// If no firmware is available, fwData keeps its previous value and the method returns
        /// false.
        /// </summary>
        private bool getFwFromFile()
        {
            BinReader binReader = new BinReader();
            if (binReader.checkIfFwAvailable())
            {
                fwData = binReader.getFWData();
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Builds a five-byte header: start byte, command, sensor 0, zero payload bytes and two
    /// expected reply bytes, which the caller reads as one 16-bit version word.
    /// </summary>
    class getFWVers : DeviceFunction
    {
        //This class and its constructor are for the GetFWVers function.
        public getFWVers()
        {
            cmd = (byte)CommandCodes.GetFWVersion;
            sensorSelect = 0x00;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x02;

            byte[] b = new byte[] { startUartFrame, this.cmd, this.sensorSelect, this.noBytesOfData, this.noBytesOfDataResponse };
            DataOutAdd(b);
        }
    }

    /// <summary>
    /// Same five-byte header as getFWVers with the bootloader command and no reply bytes expected.
    /// </summary>
    class resetToBootloader : DeviceFunction
    {
        //This class and its constructor are for the resetToBootloader function.

        public resetToBootloader()
        {
            cmd = (byte)CommandCodes.ResetToBL;
            sensorSelect = 0x00;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            byte[] b = new byte[] { startUartFrame, this.cmd, this.sensorSelect, this.noBytesOfData, this.noBytesOfDataResponse };
            DataOutAdd(b);
        }
    }

    class sendFWBlock : DeviceFunction
    {
        /// <summary>
        /// The frame holds only the given bytes, with no start byte or command header in front of
        /// them.
        /// </summary>
        public sendFWBlock(byte[] fwData)
        {
            DataOutAdd(fwData);
        }
    }

    class sendFWCommand : DeviceFunction
    {
        /// <summary>
        /// The frame is this single byte, with no header.
        /// </summary>
        public sendFWCommand(byte data)
        {
            byte[] b = new byte[] { data };
            DataOutAdd(b);
        }
    }
}
