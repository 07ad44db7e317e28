using System;
using System.Collections.Generic;
using System.IO;

namespace EvalkitSoftware.FW_Commands.Firmware
{
    /// <summary>
    /// Reads the firmware image (a raw binary file in the application settings folder) and cuts
    /// it into the blocks flashFirmware sends one by one; the last block may be shorter.
    /// </summary>
    class BinReader
    {
        private const string cFirmwareFileName = "Firmware.bin";
        private const int cBlockLength = 256;

        private string mFileName = Properties.Settings.Default.ApplicationSettingPath + cFirmwareFileName;

        public bool checkIfFwAvailable()
        {
            return File.Exists(mFileName);
        }

        public List<byte[]> getFWData()
        {
            byte[] image = File.ReadAllBytes(mFileName);
            List<byte[]> blocks = new List<byte[]>();
            for (int i = 0; i < image.Length; i += cBlockLength)
            {
                byte[] block = new byte[Math.Min(cBlockLength, image.Length - i)];
                Array.Copy(image, i, block, 0, block.Length);
                blocks.Add(block);
            }
            return blocks;
        }
    }
}
