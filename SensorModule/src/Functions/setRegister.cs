/*
 * Builds the header for the set-register command to one selected sensor, announcing 3 payload
 * bytes and no reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class setRegister : DeviceFunction
    {
        public setRegister(byte sensor)
        {
            cmd = (byte)CommandCodes.SetRegister;
            sensorSelect = sensor;
            noBytesOfData = 0x03;
            noBytesOfDataResponse = 0x00;

            // Only the header is built here; the three announced payload bytes come from
            // elsewhere.
            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
