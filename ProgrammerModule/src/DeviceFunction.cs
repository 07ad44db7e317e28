/*
 * Base for commands sent to the programmer. A subclass sets mCommandName, and a caller fills the
 * outgoing byte list. Programmer.AccessFunction sends that list through FirmwareInterface and
 * appends the reply to the incoming list. The command name is the key Programmer.IsSupported looks
 * up among the command defines.
 */
using System;
using System.Collections.Generic;

using HelperLibrary;


namespace ProgrammerModule
{
    public abstract class DeviceFunction
    {
        #region members

        private List<Byte> mDataIn;
        private List<Byte> mDataOut;
        protected string mCommandName ;
        protected const byte startUartFrame = 0xaa;
        protected Byte cmd;
        protected byte sensorSelect;
        protected byte noBytesOfData;
        protected byte noBytesOfDataResponse;
        #endregion members

        #region properties

        /// <summary>
        /// Returns the live list, not a copy, so callers and AccessFunction work on the same bytes;
        /// FirmwareInterface checks the reply's first byte against index 1, so the command code
        /// belongs at that position.
        /// </summary>
        public List<byte> DataOut
        {
            get { return mDataOut; }
        }

        public List<byte> DataIn
        {
            get { return mDataIn; }
        }

        public string CmdName
        {
            get{ return mCommandName; }
        }

        #endregion properties

        #region functions

        public DeviceFunction()
        {
            mDataIn = new List<byte>();
            mDataOut = new List<byte>();
        }


        /// <summary>
        /// Appends rather than replaces; reusing an instance for a second call needs
        /// ClearOutBuffers first, or the old bytes are sent again.
        /// </summary>
        public void DataOutAdd(Byte[] datapackage)
        {
            mDataOut.AddRange(datapackage);
        }

        public void ClearOutBuffers()
        {
            mDataOut.Clear();
        }


        public void ClearInBuffers()
        {
            mDataIn.Clear();
        }

        /// <summary>
        /// Also appends, so a reused instance keeps earlier replies in DataIn unless ClearInBuffers
        /// runs first.
        /// </summary>
        public void DataInAdd(Byte[] datapackage)
        {
            mDataIn.AddRange(datapackage);
        }


        #endregion functions

        #region constants

        /// <summary>
        /// Commandcodes
        /// </summary>
        public enum CommandCodes
        {
            EnableTestMode = 0x11,
            ReadEEP = 0x10,
            BurnEEP = 0x26,
            ResetSensor = 0x13,
            StartReadout = 0x14,
            StopReadout = 0x15,
            ConfigOscMode = 0x16,
            ReadRegister = 0x17,
            GetRegisterValue = 0x18,
            ResetToBL = 0x19,
            GetFWVersion = 0x21,
            MCUStart = 0x22,
            BurnExtEEPROM = 0x23,
            ReadExtEEPROM = 0x24,
            GetRegisterValueEXT = 0x25,
            CheckEEPROM = 0x27,
            ReadTemperature = 0x28,
            EnableMux = 0x29,
            SetRegister = 0x30,
            ReadVsens = 0x31,
            CMDWriteFlashSector = 0x32,
            CMDReadFlashSector = 0x33,
        };


        #endregion constants
    }
}
