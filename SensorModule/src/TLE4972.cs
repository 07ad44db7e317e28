/*
 * Represents a TLE4972 sensor whose memory layout file depends on its hardware ID. Unlike the
 * other two sensor classes, the constructor loads no layout, so initMemory must run before
 * readEEPROM. initMemory enables test mode on sensor 0, reads the hardware ID, resets the sensor,
 * picks the A32 layout for IDs "A32" or "A33", then loads and checks that layout. readEEPROM fills
 * it from a device read, converting the reply to big-endian 16-bit words, and returns a new Memory
 * built from it.
 */
using System;
using System.Linq;
using MemoryModule;
using System.Windows.Forms;
using ProgrammerModule;
using SensorModule.Functions;
using HelperLibrary;


namespace SensorModule
{
    public class TLE4972 : currentSensor
    {
        public static string sSensorType = "TLE4972";
        public static string MemConfigSearchPath = "./";

        public bool testModeOn;
        protected string mEepromFilename;
        protected string EepromFilename
        {
            get { return mEepromFilename; }
            set { mEepromFilename = value; }
        }

        public virtual string EepromCam00Filename
        {
            get
            {
                return MemConfigSearchPath + sSensorType + ".xml";
            }
        }

        public Memory Eeprom;
        public TLE4972(ref Programmer prg, ref Logger log)
            : base(ref prg)
        {
            mSensorType = sSensorType;
            mLog = log;
            mPrg = prg;
            testModeOn = false;


            // The default file is "./TLE4972.xml"; initMemory may replace it with
            // "./TLE4972A32.xml".
            EepromFilename = EepromCam00Filename;

            mLog.Log("Init MCU Started", Logger.LogLevel.INFORMATION);
                  

        }

        public void initMemory()
        {
            // Test mode is enabled before getHWID, and the ID is read before the file choice,
            // which depends on it.
            enableTestMode(0);
            mSensorVersion = getHWID(0);
            resetSensor();
            // "A32" and "A33" share one layout file; any other ID keeps the default.
            if (mSensorVersion == "A32" || mSensorVersion == "A33")
                EepromFilename = MemConfigSearchPath + sSensorType + "A32.xml";
            // Loading happens last so the chosen filename is used; a load or check failure throws
            // LoggedException.
            CreateMemory();
        }

        private void CreateMemory()
        {
            Eeprom = Memory.LoadMemoryConfig(EepromFilename);
            if (Eeprom == null)
                throw new LoggedException("LoadMemoryMap(): Unable to load memory config");
            if (Eeprom.CheckMemoryConfig() == false)
                throw new LoggedException("LoadMemoryMpa(): Memory Config: " + EepromFilename + " wrong alignment of DataBlocks");

        }

        public override Memory readEEPROM(byte sensor)
        {
            // Eeprom must already be loaded by initMemory, because the loop below walks its lines.
            enableTestMode(sensor);
            DeviceFunction CmdReadEEPROM = new ReadEEPROM(sensor);
            mPrg.AccessFunction(ref CmdReadEEPROM);

            ushort[] ByteArray = ByteConversions.ToUint16FromArray(CmdReadEEPROM.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);

            ushort i = 0;
            foreach (MemoryLine mLine in Eeprom.MemoryContent)
            {
                mLine.SetLine(ByteArray[i]);
                i++;
            }

            // Eeprom keeps the values written above as well as the returned Memory.
            return new Memory(this.Eeprom);
        }

    }


}
