using System;
using System.Collections.Generic;

namespace FTDIDeviceModule
{
    // SKELETON: public surface only; the implementation over FTD2XX_NET is written by the board-link work.
    public class FTDIDevice
    {
        public delegate void dDataReceived(byte[] data);

        public uint LocationID { get; }
        public string ProductId { get; }
        public bool IsOpen { get; }
        public int BaudRate { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public void Open() { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
        public void setTimeout(int readTimeout, int writeTimeout) { throw new NotImplementedException(); }
        public void DiscardInBuffer() { throw new NotImplementedException(); }
        public void DiscardOutBuffer() { throw new NotImplementedException(); }
        public void Write(byte[] data) { throw new NotImplementedException(); }
        public void Write(byte data) { throw new NotImplementedException(); }
        public byte Read() { throw new NotImplementedException(); }
        public byte[] Read(int count) { throw new NotImplementedException(); }
        public void ContRead(bool enable, dDataReceived dataReceived) { throw new NotImplementedException(); }
    }
}
