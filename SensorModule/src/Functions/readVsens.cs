/*
 * Builds the header for the Vsens read command, addressed to sensor 0, sending nothing and
 * expecting 3 reply bytes.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class readVsens : DeviceFunction
    {
        public readVsens()
        {
            cmd = (byte)CommandCodes.ReadVsens;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            // Three reply bytes are requested and no payload is announced.
            noBytesOfDataResponse = 0x03;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
