/*
 * Builds the header for the ConfigOscMode command, addressed to sensor 0, announcing 0x0A (10)
 * payload bytes and no reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class readoutType : DeviceFunction
    {
        public readoutType()
        {
            cmd = (byte)CommandCodes.ConfigOscMode;
            sensorSelect = 0x0;
            noBytesOfData = 0x0A;
            noBytesOfDataResponse = 0x00;

            // Only the header is built here; the ten announced payload bytes come from elsewhere.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
