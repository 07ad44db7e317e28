/*
 * Passes a caller-built byte array to DataOutAdd as given, without any header.
 */
using ProgrammerModule;


namespace SensorModule.Functions
{
    class sendReadoutDetails : DeviceFunction
    {
        public sendReadoutDetails(byte[] dataArray)
        {
            DataOutAdd(dataArray);
        }
    }
}
