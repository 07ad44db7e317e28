/*
 * Wraps one D2XX device handle, identified by the location, product id and serial number taken
 * from an enumeration node. Baud rate and timeouts can be set before Open, which opens by location
 * and then applies them; while the device is open, their setters send them to the driver at once.
 * Open, the setters, the purges, Read and Write throw on any driver status other than OK, and Read
 * and Write also throw when fewer bytes moved than asked. ContRead runs at most one background
 * thread that polls the receive queue and passes each chunk to a callback, and Close stops that
 * thread before closing the handle.
 */
using System;
using System.Threading;
using FTD2XX_NET;
using HelperLibrary;

namespace FTDIDeviceModule
{
    /// <summary>
    /// One USB-serial board reached through the D2XX driver. Programmer and FirmwareInterface share
    /// the same instance. Read blocks up to ReadTimeout and throws when too few bytes came.
    /// </summary>
    public class FTDIDevice
    {
        public delegate void dDataReceived(byte[] data);

        private readonly FTDI mFtdi = new FTDI();
        private readonly uint mLocationId;
        private readonly string mProductId;
        private readonly string mSerialNumber;
        private int mBaudRate = 9600;
        private int mReadTimeout = 1000;
        private int mWriteTimeout = 1000;
        private Thread mReader;
        /// <summary>
        /// Written by ContRead on the caller's thread and read by the reader loop; volatile, so the
        /// loop sees a cleared flag and stops.
        /// </summary>
        private volatile bool mReading;

        internal FTDIDevice(FTDI.FT_DEVICE_INFO_NODE node)
        {
            mLocationId = node.LocId;
            // The low 16 bits of node.ID as four upper-case hex digits; for example, ID 0x04036001
            // gives "6001". The manager matches the high 16 bits against the vendor id.
            mProductId = (node.ID & 0xFFFF).ToString("X4");
            mSerialNumber = node.SerialNumber;
        }

        public uint LocationID { get { return mLocationId; } }
        public string ProductId { get { return mProductId; } }
        public string SerialNumber { get { return mSerialNumber; } }
        public bool IsOpen { get { return mFtdi.IsOpen; } }

        public int BaudRate
        {
            get { return mBaudRate; }
            set
            {
                mBaudRate = value;
                if (IsOpen)
                    Check(mFtdi.SetBaudRate((uint)value), "SetBaudRate");
            }
        }

        public int ReadTimeout
        {
            get { return mReadTimeout; }
            set { setTimeout(value, mWriteTimeout); }
        }

        public int WriteTimeout
        {
            get { return mWriteTimeout; }
            set { setTimeout(mReadTimeout, value); }
        }

        public void Open()
        {
            Check(mFtdi.OpenByLocation(mLocationId), "Open");
            Check(mFtdi.SetBaudRate((uint)mBaudRate), "SetBaudRate");
            Check(mFtdi.SetTimeouts((uint)mReadTimeout, (uint)mWriteTimeout), "SetTimeouts");
        }

        public void Close()
        {
            // Stops and waits for the reader before closing, so the loop does not poll a closed
            // handle; on a device that was never opened, this does nothing.
            ContRead(false, null);
            if (IsOpen)
                mFtdi.Close();
        }

        /// <param name="readTimeout">ms</param>
        /// <param name="writeTimeout">ms</param>
        public void setTimeout(int readTimeout, int writeTimeout)
        {
            mReadTimeout = readTimeout;
            mWriteTimeout = writeTimeout;
            if (IsOpen)
                Check(mFtdi.SetTimeouts((uint)readTimeout, (uint)writeTimeout), "SetTimeouts");
        }

        public void DiscardInBuffer()
        {
            Check(mFtdi.Purge(FTDI.FT_PURGE.FT_PURGE_RX), "Purge");
        }

        public void DiscardOutBuffer()
        {
            Check(mFtdi.Purge(FTDI.FT_PURGE.FT_PURGE_TX), "Purge");
        }

        public void Write(byte[] data)
        {
            uint written = 0;
            Check(mFtdi.Write(data, data.Length, ref written), "Write");
            // A short count throws even when the status was OK; for example, 3 of 8 bytes gives
            // "write timeout, 3 of 8 bytes sent".
            if (written != data.Length)
                throw new LoggedException("FTDIDevice: write timeout, " + written + " of " + data.Length + " bytes sent");
        }

        public void Write(byte data)
        {
            Write(new byte[] { data });
        }

        public byte Read()
        {
            return Read(1)[0];
        }

        /// <summary>
        /// Returns exactly count bytes (none for 0) or throws when the read timeout passes first.
        /// </summary>
        public byte[] Read(int count)
        {
            byte[] data = new byte[count];
            // A count of 0 returns the empty array without calling the driver, so it also works on
            // a closed device; a negative count throws when the array is created.
            if (count == 0)
                return data;
            uint read = 0;
            Check(mFtdi.Read(data, (uint)count, ref read), "Read");
            if (read < count)
                throw new LoggedException("FTDIDevice: read timeout, " + read + " of " + count + " bytes received");
            return data;
        }

        /// <summary>
        /// enable: a background reader hands every received chunk to dataReceived until it is
        /// stopped. Disable returns only when the reader has ended.
        /// </summary>
        public void ContRead(bool enable, dDataReceived dataReceived)
        {
            if (enable)
            {
                // Any running reader is stopped first, so at most one thread reads and only the
                // newest callback gets data.
                ContRead(false, null);
                // Set before Start, because the stop above left it false and the new loop would
                // otherwise end at once.
                mReading = true;
                mReader = new Thread(() => ReadLoop(dataReceived));
                mReader.IsBackground = true;
                mReader.Start();
            }
            else if (mReader != null)
            {
                mReading = false;
                // A thread that joins itself never returns, so when the callback itself disables
                // reading, the loop is only told to stop and ends after the callback returns.
                if (mReader != Thread.CurrentThread)
                    mReader.Join();
                mReader = null;
            }
        }

        private void ReadLoop(dDataReceived dataReceived)
        {
            // The loop also ends when the device closes or the byte-count query fails, and nothing
            // reports that end to the caller.
            while (mReading && IsOpen)
            {
                uint available = 0;
                if (mFtdi.GetRxBytesAvailable(ref available) != FTDI.FT_STATUS.FT_OK)
                    break;
                if (available == 0)
                {
                    Thread.Sleep(2);
                    continue;
                }
                byte[] chunk = new byte[available];
                uint read = 0;
                mFtdi.Read(chunk, available, ref read);
                // The chunk is cut to the bytes actually read, so the callback can get fewer bytes
                // than were counted, or an empty array.
                if (read < available)
                    Array.Resize(ref chunk, (int)read);
                // The callback runs on the reader thread, not on the thread that called ContRead.
                dataReceived(chunk);
            }
        }

        private static void Check(FTDI.FT_STATUS status, string what)
        {
            if (status != FTDI.FT_STATUS.FT_OK)
                throw new LoggedException("FTDIDevice: " + what + " failed: " + status);
        }
    }
}
