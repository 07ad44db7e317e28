/*
 * Builds the header for writing a flash sector: sensor 0, with 0x0e (14) payload bytes announced
 * and no reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class burnFlash : DeviceFunction
    {
        public burnFlash()
        {
            cmd = (byte)CommandCodes.CMDWriteFlashSector;
            sensorSelect = 0x0;
            // This matches the 14 reply bytes that readFlash expects for the same sector.
            noBytesOfData = 0x0e;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
