/*
 * Builds the header that asks one selected sensor for a register value, sending no payload and
 * expecting 2 reply bytes.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class getRegisterValue : DeviceFunction
    {
        public getRegisterValue(byte sensor)
        {
            cmd = (byte)CommandCodes.GetRegisterValue;
            sensorSelect = sensor;
            noBytesOfData = 0x00;
            // The reply length is fixed at 2, so this header cannot request a longer value.
            noBytesOfDataResponse = 0x02;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
