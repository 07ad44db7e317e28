// Stand-in for the lab bench around the simulated evaluation board: the currents through the
// sensors, their temperature, the supply, the fitted parts. Read from a key=value text file named
// by the environment variable EVALKIT_SIMBOARD ('#' starts a comment); defaults when unset.
//   current1, current2, current3  current through sensor 1..3 in A         (5, -2.5, 0)
//   temperature (or temperature1..3)  sensor temperature in degC           (25)
//   sensitivity       sensor output in mV/A at the power-up gain code      (10)
//   hwid              sensor hardware id, register 0x24                   (0x72, a TLE4972 A34)
//   vsens             sensor supply in V                                   (3.3)
//   fwversion         MCU firmware version                                 (46)
//   exteeprom         external EEPROM fitted, 1 or 0                       (1)
//   exteeprom_sensor  sensor short name in its first content               (TLE4972)
//   exteeprom_file    binary file (up to 256 bytes) as its first content   (none: a board image)
// Re-read at each Open and each readout start; the first content of the memories is taken at
// the first Open of the process only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FTD2XX_NET
{
    internal class BenchSettings
    {
        public double[] Current = { 5, -2.5, 0 };
        public double[] Temperature = { 25, 25, 25 };
        public double Sensitivity = 10;
        public ushort HwId = 0x72;
        public double Vsens = 3.3;
        public ushort FwVersion = 46;
        public bool ExtEepromPresent = true;
        public string ExtEepromSensor = "TLE4972";
        public string ExtEepromFile;

        public static BenchSettings Load()
        {
            BenchSettings b = new BenchSettings();
            string path = Environment.GetEnvironmentVariable("EVALKIT_SIMBOARD");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return b;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0];
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "current1": b.Current[0] = Number(value); break;
                    case "current2": b.Current[1] = Number(value); break;
                    case "current3": b.Current[2] = Number(value); break;
                    case "temperature": b.Temperature = new[] { Number(value), Number(value), Number(value) }; break;
                    case "temperature1": b.Temperature[0] = Number(value); break;
                    case "temperature2": b.Temperature[1] = Number(value); break;
                    case "temperature3": b.Temperature[2] = Number(value); break;
                    case "sensitivity": b.Sensitivity = Number(value); break;
                    case "hwid": b.HwId = (ushort)Number(value); break;
                    case "vsens": b.Vsens = Number(value); break;
                    case "fwversion": b.FwVersion = (ushort)Number(value); break;
                    case "exteeprom": b.ExtEepromPresent = Number(value) != 0; break;
                    case "exteeprom_sensor": b.ExtEepromSensor = value; break;
                    case "exteeprom_file": b.ExtEepromFile = value; break;
                }
            }
            return b;
        }

        private static double Number(string s)
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return Convert.ToUInt32(s.Substring(2), 16);
            return double.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The external EEPROM's first content: the file, or a board image in the layout the
        /// program's EEPROM dialog writes (texts zero-padded, numbers as integer part and reversed
        /// fraction digits, big-endian).
        /// </summary>
        public byte[] ExtEepromImage()
        {
            if (!string.IsNullOrEmpty(ExtEepromFile))
                return File.ReadAllBytes(ExtEepromFile);
            List<byte> img = new List<byte>();
            Text(img, "1.0", 4);
            Text(img, "Simulated evaluation board", 48);
            Text(img, "20260101", 8);
            Text(img, ExtEepromSensor, 7);
            Text(img, ExtEepromSensor + "-SIM", 25);
            Text(img, Vsens.ToString("0.0", CultureInfo.InvariantCulture), 4);
            Num(img, 15.233);                               // current rail transfer factor, uT/A
            for (int i = 0; i < 3; i++)
                Num(img, Sensitivity);                      // mV/A per sensor
            for (int i = 0; i < 9; i++)
                Num(img, i % 4 == 0 ? Sensitivity : 0);     // cross-coupling matrix S11..S33
            img.Add(0);                                     // output mapping
            img.AddRange(new byte[] { 1, 0, 0, 0 });        // unique id, little-endian
            return img.ToArray();
        }

        private static void Text(List<byte> img, string s, int length)
        {
            byte[] b = new byte[length];
            byte[] t = Encoding.ASCII.GetBytes(s);
            Array.Copy(t, b, Math.Min(t.Length, length));
            img.AddRange(b);
        }

        private static void Num(List<byte> img, double v)
        {
            string[] parts = v.ToString("0.####", CultureInfo.InvariantCulture).Split('.');
            int whole = int.Parse(parts[0]);
            char[] frac = (parts.Length > 1 ? parts[1] : "0").ToCharArray();
            Array.Reverse(frac);
            int f = int.Parse(new string(frac));
            img.AddRange(new[] { (byte)(whole >> 8), (byte)whole, (byte)(f >> 8), (byte)f });
        }
    }
}
