/*
 * Abstract base for a programmer box reached through an FTDI device. It keeps the open state, the
 * command-name table and a FirmwareInterface, and sends DeviceFunction objects through that
 * interface. Subclasses open and close the port and must create mFirmwareI, because the base
 * constructor does not; AccessFunction and clearBuffers use it directly. OpenConnection must run
 * first, because AccessFunction refuses to send while mIsOpen is false.
 */
using System;

using System.Collections.Generic;
using System.Text;

using HelperLibrary;
using FTDIDeviceModule;

using static HelperLibrary.ByteConversions;

namespace ProgrammerModule
{
    /// <summary>
    /// This is the base class of the Toolbox concept for PGSI&amp;I2 device.
    /// </summary>
    public abstract class Programmer
    {
        #region members

        protected const int cProgressBarStartValue = 0;
        protected const int cProgressBarMiddleValue = 50;
        protected const int cProgressBarEndValue = 100;

        protected FTDIDevice mFtdiDevice;
        public Boolean mIsOpen;
        protected Logger mLog;
        protected HexFileParser mHfpars;
        /// <summary>
        /// Starts empty, so IsSupported reports false for every command until a subclass or caller
        /// fills this list.
        /// </summary>
        protected List<StringValuePair> mCmdDefines = new List<StringValuePair>();
        protected bool mFirmwareStarted;
        private bool mSuppressBoot;
        protected eByteOrdering mByteOrdering;

        /// <summary>
        /// Built on the same FTDIDevice as mFtdiDevice; its lock keeps each send and its reply
        /// together as one unit.
        /// </summary>
        internal FirmwareInterface mFirmwareI;

        #endregion members

        #region properties
        public List<StringValuePair> CmdDefines
        {
            get { return mCmdDefines; }
        }

        public bool SuppressBoot
        {
            get { return mSuppressBoot; }
            set { mSuppressBoot = value; }
        }

        public bool IsOpen
        {
            get { return mIsOpen; }
        }

        public bool FirmwareStarted
        {
            get { return mFirmwareStarted; }
        }


        public uint LocationId
        {
            get{ return mFtdiDevice.LocationID;}
        }

        public string SerialNumber
        {
            get{ return mFtdiDevice.SerialNumber;}
        }


        public eByteOrdering ByteOrdering
        {
            get
            {
                return mByteOrdering;
            }
        }
        #endregion properties
        #region functions

        public Programmer(ref FTDIDevice spd)
        {
            mFtdiDevice = spd;
            mIsOpen = false;
            mLog = Singleton<Logger>.Instance;
        }

        /// <summary>
        /// Opens port to box
        /// </summary>
        public abstract void OpenConnection();

        /// <summary>
        /// Closes port to box
        /// </summary>
        public abstract void CloseConnection();

        public abstract void ConfigureProgrammerForDevice(string daugtherBoardPath);

        public abstract ushort GetError();

        public abstract void Reset();

        public abstract void ContRead(bool enable, FTDIDevice.dDataReceived dataReceived);

        public abstract void Baudrate(ref DeviceFunction df, int baudrate);


        /// <summary>
        /// Sends DataOut as one frame and appends the reply to DataIn. More than 255 bytes, or a
        /// reply whose first byte differs from DataOut[1], throws; if the device itself reports
        /// closed, nothing is sent and DataIn stays unchanged. Returns true whenever it does not
        /// throw.
        /// </summary>
        public bool AccessFunction(ref DeviceFunction func)
        {
            if (!mIsOpen)
                throw new LoggedException("AccessFunction: Port to programmer is closed");


            List<byte> dataIn = new List<byte>();

            mFirmwareI.SendData(func.DataOut.ToArray(), ref dataIn);

            func.DataInAdd(dataIn.ToArray());

            return true;
         }


        public void clearBuffers()
        {
            mFirmwareI.clearBuffers();
        }

        public bool AccessFunction(ref DeviceFunction func, bool receiveResponse)
        {
            if (!receiveResponse)
            {
                if (!mIsOpen)
                    throw new LoggedException("AccessFunction: Port to programmer is closed");

                List<byte> dataIn = new List<byte>();

                // With receiveResponse false at this point, FirmwareInterface reads only the
                // single status byte, which must be 0x20, and stores no reply.
                mFirmwareI.SendData(func.DataOut.ToArray(), ref dataIn, receiveResponse);
            }
            return true;
        }


        public bool IsSupported(DeviceFunction func)
        {
            return (FindValueWithString(ref mCmdDefines, func.CmdName) != null);
        }

        /// <summary>
        /// Decodes the reply bytes as ASCII to form the version string. Any failure is rethrown as
        /// an Exception whose message names this programmer through ToString, with the original
        /// exception kept as the inner exception.
        /// </summary>
        protected string getFirmwareVersion()
        {
            //Get instance of commands
            DeviceFunction devFwVers = new CmdGetFirmwareVersion();
            string retStr = "No valid firmware found for " + ToString();

            try
            {

                AccessFunction(ref devFwVers);

                Byte[] fwVer = devFwVers.DataIn.ToArray();
                ASCIIEncoding encoder = new ASCIIEncoding();
               
                retStr = encoder.GetString(fwVer);
                

            }
            catch (Exception e)
            {
                throw new Exception(retStr, e);
                
            }
            return retStr;

        }

        /// <summary>
        /// Linear scan using exact, case-sensitive string equality; returns the first match, or
        /// null when there is none.
        /// </summary>
        protected StringValuePair FindValueWithString(ref List<StringValuePair> StringValueCollection, string Name)
        {
            foreach (StringValuePair value in StringValueCollection)
                if (value.Name == Name)
                    return value;
            return null;
        }


        #endregion functions
    }
}
