/*
 * Passes caller-supplied bytes to DataOutAdd as they are, without any header.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class sendData : DeviceFunction
    {
        public sendData(byte[] data)
        {
            DataOutAdd(data);
        }
    }
}
