/*
 * Represents a TLE4972A32 sensor whose constructor loads and checks "./TLE4972A32.xml" by default,
 * throwing LoggedException if loading or the alignment check fails. readEEPROM enables test mode,
 * sends the EEPROM read command through the programmer, and converts the reply to big-endian
 * 16-bit words. It writes those words into the memory lines in order and returns a new Memory
 * built from the filled layout.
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
    public class TLE4972A32 : currentSensor
    {
        public bool testModeOn;
        public static string sSensorType = "TLE4972A32";
        public static string MemConfigSearchPath = "./";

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
                // With the default search path this gives "./TLE4972A32.xml".
                return MemConfigSearchPath + sSensorType + ".xml";
            }
        }

        public Memory Eeprom;
        public TLE4972A32(ref Programmer prg, ref Logger log)
            : base(ref prg)
        {
            mSensorType = sSensorType;
            mLog = log;
            mPrg = prg;
            testModeOn = false;


            // The filename is set before CreateMemory reads it, so Eeprom is ready before any
            // readEEPROM call.
            EepromFilename = EepromCam00Filename;
            CreateMemory();

            mLog.Log("Init MCU Started", Logger.LogLevel.INFORMATION);
            
        }


        private void CreateMemory()
        {
            // A null result and a failed CheckMemoryConfig both abort construction.
            Eeprom = Memory.LoadMemoryConfig(EepromFilename);
            if (Eeprom == null)
                throw new LoggedException("LoadMemoryMap(): Unable to load memory config");
            if (Eeprom.CheckMemoryConfig() == false)
                throw new LoggedException("LoadMemoryMpa(): Memory Config: " + EepromFilename + " wrong alignment of DataBlocks");

        }

        public override Memory readEEPROM(byte sensor)
        {
            enableTestMode(sensor);
            DeviceFunction CmdReadEEPROM = new ReadEEPROM(sensor);
            mPrg.AccessFunction(ref CmdReadEEPROM);

            ushort[] ByteArray = ByteConversions.ToUint16FromArray(CmdReadEEPROM.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);

            ushort i = 0;
            // Lines take reply words in MemoryContent order; the reply must hold at least one word
            // per line.
            foreach (MemoryLine mLine in Eeprom.MemoryContent)
            {
                mLine.SetLine(ByteArray[i]);
                i++;
            }

            // Eeprom also keeps the values just written by SetLine.
            return new Memory(this.Eeprom);
        }

    }
}
