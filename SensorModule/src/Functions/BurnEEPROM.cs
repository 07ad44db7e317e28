/*
 * Builds the five-byte command header for an EEPROM burn on one sensor; its length field announces
 * 36 payload bytes and no reply bytes.
 */
using System;
using ProgrammerModule;
using HelperLibrary;
using MemoryModule;


namespace SensorModule.Functions
{
    class BurnEEPROM : DeviceFunction 
    {

        public BurnEEPROM(byte sensor, Memory mem) 
        {
            cmd = (byte)CommandCodes.BurnEEP;
            sensorSelect = sensor;
            // 0x24 (36 bytes) is the same size as the buffer sendEEPROMData packs.
            noBytesOfData = 0x24;
            noBytesOfDataResponse = 0x00;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
