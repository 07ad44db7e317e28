using System;
using System.Collections.Generic;
using FTDIDeviceModule;
using HelperLibrary;

namespace ProgrammerModule
{
    /// <summary>
    /// Exchanges frames with the box. All SendData overloads share one lock, so a request and its
    /// reply are not interleaved with another call on the same instance. When the port is closed
    /// they return without doing anything and dataIn stays unchanged.
    /// </summary>
    class FirmwareInterface
    {
        #region members

        private FTDIDevice mSpd;

        private Logger mLog;

        private readonly object mLockObject = new object();


        #endregion members

        public FirmwareInterface(ref FTDIDevice Spd)
        {
            mSpd = Spd;
            mLog = Singleton<Logger>.Instance;
        }



        /// <summary>
        /// Sends data to firmware. Receive of response is optional
        /// </summary>
        /// <param name="data">Length of the data must be 255 byte or lower</param>
        /// <param name="dataIn">data byte list, which will returned from the firmware</param>
        /// <param name="receiveRespunse">if true then the Response will be received</param>
        public void SendData(byte[] data, ref List<byte> dataIn, bool receiveRespunse)
        {
            lock (mLockObject)
            {
                if (mSpd.IsOpen)
                {

                    // Stale bytes are dropped so they cannot be read as this reply's header.
                    mSpd.DiscardInBuffer();
                    mSpd.DiscardOutBuffer();

                    mSpd.Write(data);

                    byte flashStatus = mSpd.Read();
                    if (flashStatus != 0x20)
                        throw new LoggedException("CmdByte of transmission and response doesn't match");

                    if (receiveRespunse)
                    {
                        byte cmdNoBytesOutByte = mSpd.Read();
                        // A single byte, so at most 255 payload bytes follow.
                        int no_Bytes_out = mSpd.Read();

                        //cmdbyte must match
                        if (cmdNoBytesOutByte != data[1])
                            throw new LoggedException("CmdByte of transmission and response doesn't match");

                        // Appends to the caller's list without clearing it.
                        dataIn.AddRange(mSpd.Read(no_Bytes_out));
                    }

                    

                }
            } //end lock
        }


        public void clearBuffers()
        {
            mSpd.DiscardInBuffer();
            mSpd.DiscardOutBuffer();
        }

        /// <summary>
        /// Sends data to firmware
        /// </summary>
        /// <param name="data">Length of the data must be 255 byte or lower</param>
        /// <param name="dataIn">data byte list, which will returned from the firmware</param>
        public void SendData(byte[] data, ref List<byte> dataIn)
        {
            lock (mLockObject)
            {
                if (mSpd.IsOpen)
                {
                    
                    mSpd.DiscardInBuffer();
                    mSpd.DiscardOutBuffer();

                    // Checked before writing, so a frame of 256 bytes or more throws without
                    // anything being sent.
                    if (data.Length > 0xff)
                        throw new LoggedException("Too much data to send");

                    mSpd.Write(data);

                    byte cmdNoBytesOutByte = mSpd.Read();
                    
                    int no_Bytes_out = mSpd.Read();
                    
                    //cmdbyte must match
                    if (cmdNoBytesOutByte != data[1])
                        throw new LoggedException("CmdByte of transmission and response doesn't match");


                    dataIn.AddRange(mSpd.Read(no_Bytes_out));
                    
                }

            } //end lock
        }



        /// <summary>
        /// Sending a command and data to the firmware
        /// </summary>
        /// <param name="cmd">Command, which will processed in the firmware</param>
        /// <param name="data">Length of the data must be 255 byte or lower</param>
        /// <param name="dataIn">data byte list, which will returned from the firmware</param>
        public void SendData(byte cmd, byte[] data, ref List<byte> dataIn)
        {
            lock (mLockObject)
            {
                if (mSpd.IsOpen)
                {
                    mSpd.DiscardInBuffer();
                    mSpd.DiscardOutBuffer();

                    if (data.Length > 0xff)
                        throw new LoggedException("To much data to send");

                    mSpd.Write(cmd);

                    // The check above keeps Length at 255 or below, so the cast cannot wrap. For
                    // example, 10 bytes gives 0x0A.
                    byte no_Bytes_in = (byte)data.Length;
                    mSpd.Write(no_Bytes_in);
                    mSpd.Write(data);

                    byte cmdNoBytesOutByte = mSpd.Read();
                    int status = mSpd.Read();
                    int no_Bytes_out = mSpd.Read();

                    //cmdbyte must match
                    if (cmdNoBytesOutByte != cmd)
                        throw new LoggedException("CmdByte of transmission and response doesn't match");
                    // The status must be exactly 1. Otherwise the payload is not read and stays in
                    // the input buffer until the next discard.
                    if (status != 0x01)
                        throw new LoggedException("FirmwareInterface: Status Byte is not 1");
                    dataIn.AddRange(mSpd.Read(no_Bytes_out));
                }
            } //release lock
        }


    }
}
