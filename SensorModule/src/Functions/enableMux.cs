/*
 * Builds the header for the mux-enable command, addressed to sensor 0, announcing 2 payload bytes
 * and no reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class enableMux : DeviceFunction
    {
        public enableMux()
        {
            cmd = (byte)CommandCodes.EnableMux;
            sensorSelect = 0x0;
            noBytesOfData = 0x02;
            noBytesOfDataResponse = 0x00;

            // This object carries only the header; the two announced payload bytes are not built
            // here.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
