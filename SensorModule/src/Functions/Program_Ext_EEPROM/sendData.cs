/*
 * Passes a caller-built byte array to DataOutAdd as given, with no header fields set.
 */
using ProgrammerModule;
using HelperLibrary;

namespace SensorModule.Functions.Program_Ext_EEPROM
{
    public class sendData : DeviceFunction
    {
        public sendData(byte[] data)
        {
            DataOutAdd(data);
        }
    }
}
