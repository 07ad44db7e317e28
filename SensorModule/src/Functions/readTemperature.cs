using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    /// <summary>
    /// No data goes out and a 6-byte reply is expected; sensor select is fixed at 0.
    /// </summary>
    class readTemperature : DeviceFunction
    {
        public readTemperature()
        {
            cmd = 0x28;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x06;

            byte[] tmpArr = { 0xaa, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
