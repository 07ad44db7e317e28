/*
 * Drives a simulated evaluation board end to end: device search, opening a programmer connection,
 * then sensor commands and raw frames, checking what each layer returns. The constructor writes an
 * empty settings file and points EVALKIT_SIMBOARD at it before each test, since xUnit builds a new
 * instance per test. It also resets the static sensor and configClass settings. Tests that need
 * other settings call Bench again, then Connect, which finds the board, builds a
 * currentSensorProgrammer and opens it. Sensors are built on that Programmer and the shared
 * Logger, and Dispose closes every connection Connect opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FTDIDeviceModule;
using HelperLibrary;
using MemoryModule;
using ProgrammerModule;
using SensorModule;
using SensorModule.Functions.Program_Ext_EEPROM;
using Xunit;

namespace ModuleTests
{
    /// <summary>
    /// The board link as the program joins it: FTDIDeviceManager finds the board, a
    /// currentSensorProgrammer opens it, the sensors of SensorModule talk over it.
    /// </summary>
    public class BoardLinkTests : IDisposable
    {
        private readonly string mBench = Path.Combine(Path.GetTempPath(), "boardlink_bench.txt");
        /// <summary>
        /// Holds every programmer Connect opened, including ones a test has already closed, so
        /// Dispose can close them all.
        /// </summary>
        private readonly List<currentSensorProgrammer> mOpened = new List<currentSensorProgrammer>();
        /// <summary>
        /// Not readonly because the sensor constructors take it by ref, and a readonly field cannot
        /// be passed by ref outside a constructor.
        /// </summary>
        private Logger mLog = Singleton<Logger>.Instance;

        public BoardLinkTests()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaughterBoard") + Path.DirectorySeparatorChar;
            TLE4971.MemConfigSearchPath = dir;
            TLE4972.MemConfigSearchPath = dir;
            configClass.mLog = mLog;
            // configClass fields are static, so values set by one test, such as the calibration in
            // Tli4971BoardCalibrationSurvivesTheFlash, would otherwise carry into the next.
            configClass.outputMap = 0;
            configClass.calibAoutS1 = configClass.calibAoutS2 = configClass.calibAoutS3 = 0;
            configClass.calibVrefS1 = configClass.calibVrefS2 = configClass.calibVrefS3 = 0;
            // Each test starts from an empty bench; tests that need settings call Bench again
            // before Connect.
            Bench("");
        }

        public void Dispose()
        {
            foreach (currentSensorProgrammer prg in mOpened)
                prg.CloseConnection();
            // Removes the variable so it no longer names this test's bench file.
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", null);
        }

        private void Bench(string settings)
        {
            // The same temp file is overwritten on each call, so it only ever holds the last
            // settings written.
            File.WriteAllText(mBench, settings);
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", mBench);
        }

        /// <summary>As ApplicationManager.CreateCurrentSensorProgrammer, then connected.</summary>
        private Programmer Connect()
        {
            List<FTDIDevice> devices = new List<FTDIDevice>();
            List<string> open = new List<string>();
            // The third argument filters the search; devices receives boards that are free, and
            // open receives ones already in use.
            FTDIDeviceManager.Instance.SearchForFTDIDevices(ref devices, ref open, "0403");
            // Contains is called on the literal, so a ProductId matches when it is any substring
            // of "6015"; Single throws unless exactly one listed device matches.
            FTDIDevice spd = devices.Single(d => "6015".Contains(d.ProductId));
            Configuration config = new CurrentConfig();
            // When the XML file is missing, GetConfiguration writes one with defaults, so
            // whichever test runs first creates it and later tests reuse it.
            ConfigurationSerializer.GetConfiguration(ref config, Path.Combine(Path.GetTempPath(), "boardlink_pgsisi2.xml"));
            // Timeouts are set on the device before the programmer wraps it;
            // ReadTimesOutWhileTheMcuSitsInItsBootloader later shortens them through setTimeout.
            spd.ReadTimeout = 1000;
            spd.WriteTimeout = 1000;
            currentSensorProgrammer prg = new currentSensorProgrammer(ref spd, (CurrentConfig)config);
            prg.OpenConnection();
            // Registered only after OpenConnection returns, so a connection that fails to open is
            // not closed by Dispose.
            mOpened.Add(prg);
            return prg;
        }

        private static DeviceFunction Frame(params byte[] bytes)
        {
            // Wraps raw bytes in a sendData function so a test can pass any frame to
            // AccessFunction.
            return new sendData(bytes);
        }

        [Fact]
        public void SearchListsTheBoardFreeOrOpenByVendor()
        {
            List<FTDIDevice> devices = new List<FTDIDevice>();
            List<string> open = new List<string>();
            // A filter that no board matches yields an empty device list.
            FTDIDeviceManager.Instance.SearchForFTDIDevices(ref devices, ref open, "1234");
            Assert.Empty(devices);

            Programmer prg = Connect();
            // While connected, the board is expected in open and no longer in devices.
            FTDIDeviceManager.Instance.SearchForFTDIDevices(ref devices, ref open, "0403");
            Assert.Empty(devices);
            Assert.Single(open);

            prg.CloseConnection();
            open.Clear();
            // After CloseConnection the board must be back in devices and absent from open.
            FTDIDeviceManager.Instance.SearchForFTDIDevices(ref devices, ref open, "0403");
            Assert.Single(devices);
            Assert.Empty(open);
        }

        [Fact]
        public void Tle4972InitEepromRegistersAndTemperature()
        {
            // Each line is a key = value setting, written before Connect; here a temperature of 40
            // and an hwid.
            Bench("temperature = 40\nhwid = 0x72\n");
            Programmer prg = Connect();
            TLE4972 sensor = new TLE4972(ref prg, ref mLog);
            Assert.True(sensor.init());
            sensor.initMemory();
            Assert.Equal("A34", sensor.mSensorVersion);

            // Works on a copy built from the sensor's map, burns it to sensor 1 and reads sensor 1
            // back.
            Memory mem = new Memory(sensor.Eeprom);
            mem.FindBlock("USER_ID").Value = 0x5A;
            mem.FindBlock("CUSTOMER_DATA").Value = 0x1234;
            Assert.True(sensor.burnEEPROM(1, mem));
            Memory back = sensor.readEEPROM(1);
            Assert.Equal(0x5A, back.FindBlock("USER_ID").Value);
            // The test never sets CONFIG_CRC, yet the read-back must carry the same nonzero CRC
            // that mem holds after the burn.
            Assert.Equal(mem.FindBlock("CONFIG_CRC").Value, back.FindBlock("CONFIG_CRC").Value);
            Assert.NotEqual(0, back.FindBlock("CONFIG_CRC").Value);

            // Test mode is enabled on sensor 2 before its register 0x21 is written and read back.
            sensor.enableTestMode(2);
            sensor.setRegister(2, 0x21, 0xFFD8);
            Assert.Equal(0xFFD8, sensor.readRegister(2, 0x21));

            // readTemperature covers three channels; at a bench temperature of 40, each converts
            // to 40.
            Assert.Equal(new float[] { 40, 40, 40 }, sensor.convertTempToC(sensor.readTemperature()));
        }

        [Fact]
        public void Tli4971BoardCalibrationSurvivesTheFlash()
        {
            Programmer prg = Connect();
            TLE4971 sensor = new TLE4971(ref prg, ref mLog);
            Assert.True(sensor.init());

            // Distinct nonzero values are zeroed right after the burn, so the asserts can only
            // pass if readBoardCalibrationData restores them.
            configClass.calibAoutS1 = 1.5;
            configClass.calibVrefS2 = -2.25;
            sensor.burnBoardCalibrationData();
            configClass.calibAoutS1 = 0;
            configClass.calibVrefS2 = 0;

            Assert.True(sensor.readBoardCalibrationData());
            Assert.Equal(1.5, configClass.calibAoutS1);
            Assert.Equal(-2.25, configClass.calibVrefS2);
        }

        [Fact]
        public void ContinuousReadoutDecodesToTheBenchCurrents()
        {
            // Bench currents of 5, -2.5 and 0 with sensitivity 10; mvPerAmp is set to the same 10
            // so the decoded amps come back to the bench currents.
            Bench("current1 = 5\ncurrent2 = -2.5\ncurrent3 = 0\nsensitivity = 10\n");
            Programmer prg = Connect();
            TLE4971 sensor = new TLE4971(ref prg, ref mLog);
            Assert.True(sensor.init());
            sensor.resetSensor();       // code words of earlier tests back to their power-up values
            configClass.mvPerAmpSensor1 = configClass.mvPerAmpSensor2 = configClass.mvPerAmpSensor3 = 10;

            List<byte> received = new List<byte>();
            int chunks = 0;
            // Appends under a lock on the list and counts each delivery as one chunk.
            FTDIDevice.dDataReceived cb = data => { lock (received) { received.AddRange(data); chunks++; } };
            sensor.configureReadout(0, 0, 0, 0, 0);
            sensor.startReadout(true, cb);
            // About 300 ms of streaming, then stop; the further 50 ms wait checks that no bytes
            // arrive after stop returns.
            Thread.Sleep(300);
            sensor.startReadout(false, cb);
            int afterStop = received.Count;
            Thread.Sleep(50);

            Assert.Equal(afterStop, received.Count);
            // More than three deliveries, averaging more than one 12-byte frame each.
            Assert.True(chunks > 3 && received.Count / chunks > 12);
            // Frames as MainPanel.ProcessRxData takes them: 0xAA, ten bytes, their sum.
            List<contReadFrame> frames = new List<contReadFrame>();
            // Steps a whole frame at a time from the first byte, so the stream must begin on a
            // header and a trailing partial frame is ignored; the checksum is the low byte of the
            // ten data bytes' sum, e.g. a sum of 300 gives (byte)300 = 44.
            for (int i = 0; i + 12 <= received.Count; i += 12)
            {
                Assert.Equal(0xAA, received[i]);
                Assert.Equal((byte)received.Skip(i + 1).Take(10).Sum(b => b), received[i + 11]);
                frames.Add(new contReadFrame(received.GetRange(i, 12).ToArray()));
            }
            // 1000 to 4000 frames from the 300 ms window; each average may sit within 0.1 A of its
            // bench current.
            Assert.InRange(frames.Count, 1000, 4000);
            Assert.InRange(frames.Average(f => f.getCurrentSensor1Amps()), 4.9, 5.1);
            Assert.InRange(frames.Average(f => f.getCurrentSensor2Amps()), -2.6, -2.4);
            Assert.InRange(frames.Average(f => f.getCurrentSensor3Amps()), -0.1, 0.1);
        }

        [Fact]
        public void ExternalEepromIsFoundBurnedAndReadBack()
        {
            Programmer prg = Connect();
            // DataIn[0] is 1 while the bench has an external EEPROM.
            DeviceFunction f = new checkIfEEPROMPresent();
            prg.AccessFunction(ref f);
            Assert.Equal(1, f.DataIn[0]);

            byte[] block = Enumerable.Range(0x40, 16).Select(i => (byte)i).ToArray();
            // Burn and read each send a command function followed by a raw frame: 0xF0 plus the
            // sixteen bytes 0x40 to 0x4F for the burn, 0xF0 twice for the read.
            f = new burnEXTEeprom();
            prg.AccessFunction(ref f);
            f = Frame(new byte[] { 0xF0 }.Concat(block).ToArray());
            prg.AccessFunction(ref f);
            f = new readEXTEeprom();
            prg.AccessFunction(ref f);
            f = Frame(0xF0, 0xF0);
            prg.AccessFunction(ref f);
            // getEXTEEPROMRegValue returns the bytes read, which must equal the burned block.
            f = new getEXTEEPROMRegValue();
            prg.AccessFunction(ref f);
            Assert.Equal(block, f.DataIn.ToArray());

            prg.CloseConnection();
            // Reconnects after rewriting the bench with exteeprom = 0, after which the presence
            // check must return 0.
            Bench("exteeprom = 0\n");
            prg = Connect();
            f = new checkIfEEPROMPresent();
            prg.AccessFunction(ref f);
            Assert.Equal(0, f.DataIn[0]);
        }

        [Fact]
        public void ReadTimesOutWhileTheMcuSitsInItsBootloader()
        {
            Programmer prg = Connect();
            TLE4971 sensor = new TLE4971(ref prg, ref mLog);
            DeviceFunction f = Frame(0xAA, 0x19, 0, 0, 0);      // resetToBootloader
            prg.AccessFunction(ref f);
            ((currentSensorProgrammer)prg).setTimeout(200, 200);

            // Timeouts were cut to 200 ms so the expected failure comes quickly; readTemperature
            // must throw while the MCU is in its bootloader.
            Assert.ThrowsAny<Exception>(() => sensor.readTemperature());

            f = Frame(0x12);                                    // back to the application, acknowledged
            prg.AccessFunction(ref f, false);
            // After the 0x12 frame, readTemperature works again and returns three values.
            Assert.Equal(3, sensor.readTemperature().Length);
        }
    }
}
