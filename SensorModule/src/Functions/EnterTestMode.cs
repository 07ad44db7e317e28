/*
 * Builds the five-byte header for the test-mode command to one selected sensor; it carries no
 * payload and expects no reply bytes.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class EnterTestMode : DeviceFunction
    {
        public EnterTestMode(byte sensor)
        {
            cmd = (byte)CommandCodes.EnableTestMode;
            sensorSelect = sensor;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            // Field order is start marker, command, sensor, payload length, reply length, the same
            // in every header built here.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
