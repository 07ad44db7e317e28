/*
 * Builds the header for the stop-readout command, addressed to sensor 0, with no payload and no
 * reply bytes expected.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class StopReadout : DeviceFunction
    {
        public StopReadout()
        {
            cmd = (byte)CommandCodes.StopReadout;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            // This header is identical to StartReadout's except for the command code.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
