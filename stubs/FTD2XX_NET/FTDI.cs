// Stand-in for FTDI's D2XX managed wrapper (FTD2XX_NET.FTDI): only the members FTDIDeviceModule
// calls, shaped like the public wrapper. Its one device is the simulated board (SimulatedBoard.cs)
// in place of a USB-serial chip and the driver behind it.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_BM = 0,
            FT_DEVICE_AM,
            FT_DEVICE_100AX,
            FT_DEVICE_UNKNOWN,
            FT_DEVICE_2232,
            FT_DEVICE_232R,
            FT_DEVICE_2232H,
            FT_DEVICE_4232H,
            FT_DEVICE_232H,
            FT_DEVICE_X_SERIES
        }

        public class FT_FLAGS
        {
            public const UInt32 FT_FLAGS_OPENED = 0x00000001;
            public const UInt32 FT_FLAGS_HISPEED = 0x00000002;
        }

        public class FT_PURGE
        {
            public const byte FT_PURGE_RX = 0x01;
            public const byte FT_PURGE_TX = 0x02;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public UInt32 Flags;
            public FT_DEVICE Type;
            public UInt32 ID;
            public UInt32 LocId;
            public string SerialNumber;
            public string Description;
            public IntPtr ftHandle;
        }

        private bool mOpen;
        private UInt32 mReadTimeout = 0;   // 0: the driver's default, wait for ever
        private readonly SimulatedBoard mBoard = SimulatedBoard.Instance;

        public bool IsOpen
        {
            get { return mOpen; }
        }

        /// <summary>
        /// Always reports one device here, whatever is attached; the real wrapper counts the FTDI
        /// devices the driver sees.
        /// </summary>
        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (devicelist == null || devicelist.Length < 1)
                return FT_STATUS.FT_INVALID_PARAMETER;
            devicelist[0] = new FT_DEVICE_INFO_NODE
            {
                Flags = mBoard.Opened ? FT_FLAGS.FT_FLAGS_OPENED : 0,
                Type = FT_DEVICE.FT_DEVICE_X_SERIES,
                ID = SimulatedBoard.DeviceId,
                LocId = SimulatedBoard.LocationId,
                SerialNumber = SimulatedBoard.SerialNumber,
                Description = SimulatedBoard.Description,
                ftHandle = IntPtr.Zero
            };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByLocation(UInt32 location)
        {
            if (location != SimulatedBoard.LocationId)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            return OpenBoard();
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (serialnumber != SimulatedBoard.SerialNumber)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            return OpenBoard();
        }

        private FT_STATUS OpenBoard()
        {
            if (mOpen || !mBoard.Open())
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            mOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            mBoard.Close();
            mOpen = false;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Apart from rejecting zero, nothing is set: the real wrapper programs the chip's baud
        /// rate.
        /// </summary>
        public FT_STATUS SetBaudRate(UInt32 BaudRate)
        {
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            return BaudRate == 0 ? FT_STATUS.FT_INVALID_BAUD_RATE : FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The write timeout is ignored here; the real wrapper hands both timeouts to the driver.
        /// </summary>
        public FT_STATUS SetTimeouts(UInt32 ReadTimeout, UInt32 WriteTimeout)
        {
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            mReadTimeout = ReadTimeout;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Only the receive side is cleared; FT_PURGE_TX is ignored here, while the real wrapper
        /// also clears the transmit buffer.
        /// </summary>
        public FT_STATUS Purge(UInt32 purgemask)
        {
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0)
                mBoard.PurgeRx();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, Int32 numBytesToWrite, ref UInt32 numBytesWritten)
        {
            numBytesWritten = 0;
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            if (dataBuffer.Length < numBytesToWrite)
                numBytesToWrite = dataBuffer.Length;
            byte[] chunk = new byte[numBytesToWrite];
            Array.Copy(dataBuffer, chunk, numBytesToWrite);
            mBoard.Receive(chunk);
            numBytesWritten = (UInt32)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Like the driver: returns when numBytesToRead bytes came or the read timeout passed, with
        /// FT_OK and numBytesRead telling how many arrived.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            numBytesRead = 0;
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            if (dataBuffer.Length < numBytesToRead)
                numBytesToRead = (UInt32)dataBuffer.Length;
            numBytesRead = (UInt32)mBoard.Transmit(dataBuffer, (int)numBytesToRead, mReadTimeout == 0 ? -1 : (int)mReadTimeout);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref UInt32 RxQueue)
        {
            if (!mOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            RxQueue = (UInt32)mBoard.Available();
            return FT_STATUS.FT_OK;
        }
    }
}
