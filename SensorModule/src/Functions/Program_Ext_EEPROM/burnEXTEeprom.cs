/*
 * Builds the header for the external EEPROM burn command, addressed to sensor 0 and announcing
 * 0x11 (17) payload bytes.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions.Program_Ext_EEPROM
{
    public class burnEXTEeprom : DeviceFunction
    {
        public burnEXTEeprom()
        {
            cmd = (byte)CommandCodes.BurnExtEEPROM;
            // Sensor select is fixed at 0 because the constructor takes no sensor argument.
            sensorSelect = 0x0;
            noBytesOfData = 0x11;
            noBytesOfDataResponse = 0x00;


            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
