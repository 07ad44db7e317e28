using System;
using System.Collections.Generic;
using FTD2XX_NET;
using HelperLibrary;

namespace FTDIDeviceModule
{
    /// <summary>
    /// Lists the USB-serial boards the D2XX driver sees. Created by Singleton without a
    /// constructor; Init sets up the driver access.
    /// </summary>
    public class FTDIDeviceManager : Singleton<FTDIDeviceManager>
    {
        private FTDI mFtdi;

        protected override void Init()
        {
            mFtdi = new FTDI();
        }

        /// <summary>
        /// devices gets the boards of vendorId (hex, e.g. "0403") that are present and not open;
        /// serialConDevices gets the serial numbers of those already open.
        /// </summary>
        public void SearchForFTDIDevices(ref List<FTDIDevice> devices, ref List<string> serialConDevices, string vendorId)
        {
            uint count = 0;
            if (mFtdi.GetNumberOfDevices(ref count) != FTDI.FT_STATUS.FT_OK || count == 0)
                return;

            FTDI.FT_DEVICE_INFO_NODE[] nodes = new FTDI.FT_DEVICE_INFO_NODE[count];
            if (mFtdi.GetDeviceList(nodes) != FTDI.FT_STATUS.FT_OK)
                return;

            foreach (FTDI.FT_DEVICE_INFO_NODE node in nodes)
            {
                if (node == null || !((node.ID >> 16) & 0xFFFF).ToString("X4").Equals(vendorId, StringComparison.OrdinalIgnoreCase))
                    continue;
                if ((node.Flags & FTDI.FT_FLAGS.FT_FLAGS_OPENED) != 0)
                    serialConDevices.Add(node.SerialNumber);
                else
                    devices.Add(new FTDIDevice(node));
            }
        }
    }
}
