/*
 * Builds the header for reading a flash sector: sensor 0, no payload, and 0x0e (14) reply bytes
 * expected.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class readFlash : DeviceFunction
    {
        public readFlash()
        {
            cmd = (byte)CommandCodes.CMDReadFlashSector;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            // This equals the 14 payload bytes that burnFlash announces for a sector write.
            noBytesOfDataResponse = 0x0e;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
