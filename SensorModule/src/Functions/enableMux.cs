using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    /// <summary>
    /// Declares 2 data bytes and no reply; sensor select is fixed at 0.
    /// </summary>
    class enableMux : DeviceFunction
    {
        public enableMux()
        {
            cmd = 0x29;
            sensorSelect = 0x0;
            noBytesOfData = 0x02;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { 0xaa, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
