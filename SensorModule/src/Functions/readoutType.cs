using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    /// <summary>
    /// Declares 10 data bytes and no reply; sensor select is fixed at 0.
    /// </summary>
    class readoutType : DeviceFunction
    {
        public readoutType()
        {
            cmd = 0x16;
            sensorSelect = 0x0;
            noBytesOfData = 0x0A;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { 0xaa, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
