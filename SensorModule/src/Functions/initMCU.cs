/*
 * Builds the header for the MCU start command, addressed to sensor 0, announcing 2 payload bytes
 * and no reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class initMCU : DeviceFunction
    {
        public initMCU()
        {
            cmd = (byte)CommandCodes.MCUStart;
            sensorSelect = 0x0;
            noBytesOfData = 0x02;
            noBytesOfDataResponse = 0x00;

            // Only the header is built here; the two payload bytes come from elsewhere.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
