/*
 * Builds the header for the start-readout command, addressed to sensor 0, with no payload and no
 * reply bytes expected.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class StartReadout : DeviceFunction
    {
        public StartReadout()
        {
            cmd = (byte)CommandCodes.StartReadout;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            // This header is identical to StopReadout's except for the command code.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
