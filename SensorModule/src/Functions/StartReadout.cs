using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    /// <summary>
    /// A header-only command with no data, no reply and sensor select 0.
    /// </summary>
    class StartReadout : DeviceFunction
    {
        public StartReadout()
        {
            cmd = 0x14;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { 0xaa, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
