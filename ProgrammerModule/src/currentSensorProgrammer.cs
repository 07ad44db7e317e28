/*
 * Programmer for the current-sensor box, configured by a CurrentConfig. The constructor takes the
 * byte order from the config and builds a FirmwareInterface on the same FTDI device. Inherited
 * AccessFunction calls then work once OpenConnection has opened the port at the bootloader baud
 * rate. Error query, reset, baud-rate change and daughter-board configuration are not supported
 * and throw.
 */
using System;


using FTDIDeviceModule;
using HelperLibrary;

namespace ProgrammerModule
{
    public class currentSensorProgrammer: Programmer
    {
        #region members

        private CurrentConfig mConfig;

        #endregion members

        #region properties   
        #endregion properties

        #region functions

        public currentSensorProgrammer(ref FTDIDevice spd,CurrentConfig config) : 
            base(ref spd)
        {
            mConfig = config;
            mHfpars = new HexFileParser();
            mFirmwareStarted = false;
            mByteOrdering = config.ByteOrdering;
            mFirmwareI = new FirmwareInterface(ref spd);
        }

        public override void OpenConnection()
        {
            // Throws if the port is already open or firmware is flagged as started, so a second
            // call without CloseConnection fails; the baud rate is set only after Open succeeds,
            // and mIsOpen becomes true last.
            if (!mIsOpen && !mFirmwareStarted)
            {
                mFtdiDevice.Open();
                mFtdiDevice.BaudRate = mConfig.BlBaudRate;
                mIsOpen = true;

            }
            else
            {
                throw new LoggedException("OpenConnection: Port to PGSISI Box is closed " +
                    "or the programmer is still in firmware modus");
            }
        }

        /// <param name="writeTimeout">Writing timeout in ms</param>
        /// <param name="readTimeout">Reading timeout in ms</param>
        public void setTimeout(int readTimeout, int writeTimeout)
        {
            // The read timeout comes first and the write timeout second, both in ms, the reverse
            // of the parameter docs above.
            mFtdiDevice.setTimeout(readTimeout, writeTimeout);
        }

        /// <summary>
        /// Closes without checking state and clears mIsOpen so that OpenConnection can be called
        /// again.
        /// </summary>
        public override void CloseConnection()
        {
            mFtdiDevice.Close();
            mIsOpen = false;
        }

        public override void ConfigureProgrammerForDevice(string daugtherBoardPath)
        {
            throw new NotSupportedException();
        }

        /// <returns>an integer value, a byte value is sufficient but it is transfered as a 16 bit value</returns>
        public override ushort GetError()
        {
            throw new NotSupportedException();
        }

        public override void Reset()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both branches pass the flag and the callback unchanged to the FTDI device.
        /// </summary>
        public override void ContRead(bool enable, FTDIDevice.dDataReceived dataReceived)
        {
            if (enable)
            {
                mFtdiDevice.ContRead(enable, dataReceived);
            }
            else
            {
                mFtdiDevice.ContRead(enable, dataReceived);
            }
        }

        /// <param name="baudrate">baudrate</param>
        public override void Baudrate(ref DeviceFunction df, int baudrate)
        {
            throw new NotSupportedException();
        }


        public override string ToString()
        {
            return "Current Toolbox";
        }
        #endregion functions
    }
}
