using System;
using System.Collections.Generic;
using HelperLibrary;

namespace FTDIDeviceModule
{
    // SKELETON: public surface only; the implementation over FTD2XX_NET is written by the board-link work.
    public class FTDIDeviceManager : Singleton<FTDIDeviceManager>
    {
        protected override void Init() { }

        public void SearchForFTDIDevices(ref List<FTDIDevice> devices, ref List<string> serialConDevices, string vendorId)
        {
            throw new NotImplementedException();
        }
    }
}
