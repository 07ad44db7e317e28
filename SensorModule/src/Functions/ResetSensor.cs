/*
 * Builds the header for the reset command, addressed to sensor 0, with no payload and no reply
 * bytes expected.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class ResetSensor : DeviceFunction
    {
        public ResetSensor()
        {
            cmd = (byte)CommandCodes.ResetSensor;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            // The layout matches the other command headers; only the command code differs.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
