/*
 * Builds the header for the temperature read command, addressed to sensor 0, sending nothing and
 * expecting 6 reply bytes.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class readTemperature : DeviceFunction
    {
        public readTemperature()
        {
            cmd = (byte)CommandCodes.ReadTemperature;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            // The reply length of 6 is fixed here; the header carries no payload.
            noBytesOfDataResponse = 0x06;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
