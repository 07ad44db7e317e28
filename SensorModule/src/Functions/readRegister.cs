/*
 * Builds the header for the register-read command to one sensor, announcing 2 payload bytes and no
 * reply.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class readRegister : DeviceFunction
    {
        public readRegister(byte sensor)
        {
            cmd = (byte)CommandCodes.ReadRegister;
            sensorSelect = sensor;
            // Two bytes is the size of the array that sendRegisterNumber builds.
            noBytesOfData = 0x02;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
