/*
 * Represents one sensor type whose constructor loads and checks a memory layout from an XML file
 * named after the type. readEEPROM fills that layout from a device read. It enables test mode,
 * sends the EEPROM read command through the programmer, converts the reply to big-endian 16-bit
 * words and writes them into the memory lines in order. It then returns a new Memory built from
 * the filled layout. Construction throws LoggedException if the file cannot be loaded or fails its
 * alignment check.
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
    public class TLE4971 : currentSensor
    {
        public static string sSensorType = "TLI4971";
                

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
                // With the default search path this gives "./TLI4971.xml".
                return MemConfigSearchPath + sSensorType + ".xml";
            }
        }

        public Memory Eeprom;
        public TLE4971(ref Programmer prg, ref Logger log) : base(ref prg)
        {
            mSensorType = sSensorType;
            mLog = log;
            mPrg = prg;

            // The filename must be set before CreateMemory, which reads it; loading here makes
            // Eeprom ready before any readEEPROM call.
            EepromFilename = EepromCam00Filename;
            CreateMemory();

            mLog.Log("Init MCU Started", Logger.LogLevel.INFORMATION);
        }

        public override Memory readEEPROM(byte sensor)
        {
            enableTestMode(sensor);
            DeviceFunction CmdReadEEPROM = new ReadEEPROM(sensor);
            mPrg.AccessFunction(ref CmdReadEEPROM);

            ushort[] ByteArray = ByteConversions.ToUint16FromArray(CmdReadEEPROM.DataIn.ToArray(), ByteConversions.eByteOrdering.BigEndian);

            ushort i = 0;
            // Lines take reply words in MemoryContent order, so the reply must hold at least as
            // many words as there are lines.
            foreach (MemoryLine mLine in Eeprom.MemoryContent)
            {
                mLine.SetLine(ByteArray[i]);
                i++;
            }

            // Eeprom itself also keeps the values just written by SetLine.
            return new Memory(this.Eeprom);
        }

        private void CreateMemory()
        {
            // A null result and a failed CheckMemoryConfig both abort construction with
            // LoggedException.
            Eeprom = Memory.LoadMemoryConfig(EepromFilename);
            if (Eeprom == null)
                throw new LoggedException("LoadMemoryMap(): Unable to load memory config");
            if (Eeprom.CheckMemoryConfig() == false)
                throw new LoggedException("LoadMemoryMpa(): Memory Config: " + EepromFilename + " wrong alignment of DataBlocks");

        }
    }
}
