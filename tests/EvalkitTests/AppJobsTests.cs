/*
 * Drives the program's own ApplicationManager, Programmer, flashFirmware and dialog classes
 * against the simulated board, reaching their private members by reflection. xUnit builds a new
 * instance of this class for each test. Its constructor points EVALKIT_SIMBOARD at an empty bench
 * file, so the board takes its defaults at the next Open. Dispose closes any programmer the test
 * connected, deletes Firmware.bin and clears the variable. The board is one instance for the whole
 * process, so what a test writes into its memories, or a flash it completes, stays for the tests
 * that follow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using EvalkitSoftware;
using EvalkitSoftware.FW_Commands.Firmware;
using EvalkitSoftware.View;
using EvalkitSoftware.View.Dialogs;
using FTD2XX_NET;
using FTDIDeviceModule;
using HelperLibrary;
using MemoryModule;
using ProgrammerModule;
using SensorModule;
using Xunit;

namespace EvalkitTests
{
    /// <summary>
    /// The program's jobs around the board as its own classes run them (start, refresh, connect,
    /// flashing, About, sensitivity), against the simulated board.
    /// </summary>
    public class AppJobsTests : IDisposable
    {
        /// <summary>
        /// Every test uses this same file name; Bench rewrites its content.
        /// </summary>
        private readonly string mBench = Path.Combine(Path.GetTempPath(), "appjobs_bench.txt");
        /// <summary>
        /// The file the flasher reads. If it is absent, flashFirmware leaves the MCU in its
        /// bootloader with nothing written.
        /// </summary>
        private readonly string mFirmware = EvalkitSoftware.Properties.Settings.Default.ApplicationSettingPath + "Firmware.bin";
        /// <summary>
        /// Set by Connect and ConnectWindow, so Dispose can close the link even after a failed
        /// assertion.
        /// </summary>
        private Programmer mPrg;
        /// <summary>
        /// Passed by ref to flashFirmware.
        /// </summary>
        private Logger mLog = Singleton<Logger>.Instance;

        public AppJobsTests()
        {
            // The settings folder must exist before a test writes Firmware.bin into it.
            Directory.CreateDirectory(EvalkitSoftware.Properties.Settings.Default.ApplicationSettingPath);
            // An empty file leaves every bench value at its default, firmware version 46 among
            // them, until a test calls Bench itself.
            Bench("");
        }

        public void Dispose()
        {
            // Null when the test never connected.
            if (mPrg != null)
                mPrg.CloseConnection();
            File.Delete(mFirmware);
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", null);
        }

        private void Bench(string settings)
        {
            // The board rereads this file at each Open and each readout start, so settings written
            // before Connect take effect at the connect.
            File.WriteAllText(mBench, settings);
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", mBench);
        }

        /// <summary>ApplicationManager without its windows: only what EnumerateDevices uses.</summary>
        private static object NewApplicationManager()
        {
            // No constructor runs, so no windows are created. Each private instance field of a
            // generic type then gets a new empty instance from its parameterless constructor, and
            // the other fields stay null.
            object am = FormatterServices.GetUninitializedObject(typeof(ApplicationManager));
            foreach (FieldInfo f in typeof(ApplicationManager).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (f.FieldType.IsGenericType)
                    f.SetValue(am, Activator.CreateInstance(f.FieldType));
            // The device manager and logger are the process-wide singletons the program uses.
            Field("mDeviceManager").SetValue(am, Singleton<FTDIDeviceManager>.Instance);
            Field("mLog").SetValue(am, Singleton<Logger>.Instance);
            return am;
        }

        private static FieldInfo Field(string name)
        {
            return typeof(ApplicationManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private static void Enumerate(object am)
        {
            typeof(ApplicationManager).GetMethod("EnumerateDevices", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(am, null);
        }

        private Programmer Connect()
        {
            object am = NewApplicationManager();
            Enumerate(am);
            // Single throws unless exactly one programmer was listed.
            mPrg = ((List<Programmer>)Field("mAvailableProgrammer").GetValue(am)).Single();
            mPrg.OpenConnection();
            return mPrg;
        }

        private static void Invoke(object am, string method, params object[] args)
        {
            typeof(ApplicationManager).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(am, args);
        }

        /// <summary>A main window connected to the board as its connect button connects it.</summary>
        private MainWindow ConnectWindow(object am)
        {
            MainWindow window = new MainWindow(new MemoryRestoreRecord());
            ((List<MainWindow>)Field("mMainWindows").GetValue(am)).Add(window);
            Enumerate(am);
            mPrg = ((List<Programmer>)Field("mAvailableProgrammer").GetValue(am)).Single();
            // The board is named by its ToString text.
            Invoke(am, "ConnectGuiToProgrammer", window, mPrg.ToString());
            return window;
        }

        [Fact]
        public void StartAndRefresh_ListTheBoardOnce()
        {
            object am = NewApplicationManager();
            Enumerate(am);
            // The second call stands for a refresh, which must not add the board again.
            Enumerate(am);

            List<Programmer> available = (List<Programmer>)Field("mAvailableProgrammer").GetValue(am);
            Assert.Equal(new[] { "Current Toolbox" }, available.Select(p => p.ToString()));
            // Listing the board does not open it.
            Assert.False(available[0].IsOpen);
        }

        [Fact]
        public void Refresh_DropsAConnectedBoardOnlyWhenItsSerialNumberIsGone()
        {
            object am = NewApplicationManager();
            ConnectWindow(am);
            IList connected = (IList)Field("mConnectedProgrammer").GetValue(am);

            // A refresh while connected keeps the connection.
            Enumerate(am);
            Assert.Equal(1, connected.Count);

            // The board is unplugged while another, unrelated board stays open.
            Invoke(am, "RemoveDetachedDevices", new List<string> { "FT5XK2QA" });
            Assert.Equal(0, connected.Count);
            Assert.False(mPrg.IsOpen);

            // The window tells of the lost connection in a message box of its own.
            Func<Form> box = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "" && f is not MainWindow);
            ReadoutJobsTests.pumpUntil(() => box() != null, 5000);
            Form lost = box();
            Assert.NotNull(lost);
            // Closed through Invoke so it closes on the thread that owns it.
            lost.Invoke(new Action(lost.Close));
        }

        [Fact]
        public void Disconnect_TurnsOffTheSensorMenus()
        {
            object am = NewApplicationManager();
            MainWindow window = ConnectWindow(am);
            ((ComboBox)window.Controls.Find("cbSensor", true)[0]).SelectedItem = TLE4972.sSensorType;
            MenuStrip menu = (MenuStrip)window.Controls.Find("menuStrip1", true)[0];
            Assert.True(menu.Enabled);

            // Here the programmer is named with the ConnectedIndicator prefix ahead of its
            // ToString text.
            Invoke(am, "DisconnectGuiFromProgrammer", window, EvalkitSoftware.Properties.Settings.Default.ConnectedIndicator + mPrg.ToString());

            Assert.False(mPrg.IsOpen);
            // The menus and their function keys open the sensor dialogs, which need a device.
            Assert.False(menu.Enabled);
        }

        [Fact]
        public void Reconnect_FailedDirectFlash_GoesNoFurther()
        {
            // A 300-byte firmware file, so the window has something to flash.
            File.WriteAllBytes(mFirmware, new byte[300]);
            object am = NewApplicationManager();
            MainWindow window = ConnectWindow(am);
            string connected = EvalkitSoftware.Properties.Settings.Default.ConnectedIndicator + mPrg.ToString();
            ComboBox sensors = (ComboBox)window.Controls.Find("cbSensor", true)[0];

            // The link fails while the window first flashes; the user is asked to reconnect.
            mPrg.CloseConnection();
            // Polls every 50 ms for the "Info" box and closes it, so the modal box does not hold
            // up the test. The timer disposes itself at the first box it finds.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form info = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Info");
                if (info == null)
                    return;
                t.Dispose();
                info.Close();
            };
            t.Start();
            window.Show();
            Invoke(am, "DisconnectGuiFromProgrammer", window, connected);

            // On reconnect the MCU runs its application, so the direct flash fails.
            Invoke(am, "ConnectGuiToProgrammer", window, mPrg.ToString());
            Assert.True(mPrg.IsOpen);
            Assert.Equal(-1, sensors.SelectedIndex);
            window.Hide();
        }

        [Fact]
        public void ExeConfig_HoldsEverySettingAtItsDefault()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvalkitSoftware.exe");
            // Reads the config file next to the built program, not the defaults compiled into the
            // Settings class.
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.OpenExeConfiguration(exe).GetSection("applicationSettings/EvalkitSoftware.Properties.Settings");
            // XML-valued settings are compared by the root's text with all whitespace removed, so
            // only layout may differ.
            Func<string, string> xmlText = x => Regex.Replace(XDocument.Parse(x).Root.Value, @"\s", "");
            // Each property with a compiled default must have an element in the file with the same
            // value. Non-XML values must match exactly.
            foreach (PropertyInfo p in typeof(EvalkitSoftware.Properties.Settings).GetProperties())
            {
                DefaultSettingValueAttribute d = p.GetCustomAttribute<DefaultSettingValueAttribute>();
                if (d == null)
                    continue;
                SettingElement e = section.Settings.Get(p.Name);
                // The message names the setting that is missing.
                Assert.True(e != null, p.Name);
                if (e.SerializeAs == SettingsSerializeAs.Xml)
                    Assert.Equal(xmlText(d.Value), xmlText(e.Value.ValueXml.InnerXml));
                else
                    Assert.Equal(d.Value, e.Value.ValueXml.InnerText);
            }
        }

        [Fact]
        public void LogWindow_OpensWhenEnabledAndListsEachEntry()
        {
            object am = NewApplicationManager();
            // Enabled only for this call; finally resets it so other tests start no log window.
            EvalkitSoftware.Properties.Settings.Default["LogWindowEnable"] = true;
            try
            {
                typeof(ApplicationManager).GetMethod("StartLogWindow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(am, null);
            }
            finally { EvalkitSoftware.Properties.Settings.Default["LogWindowEnable"] = false; }
            LogWindow window = (LogWindow)Field("mlogWindow").GetValue(am);
            ListBox list = (ListBox)window.Controls.Find("lbLog", true)[0];
            mLog.Log("log window entry", Logger.LogLevel.INFORMATION);
            // Reads the list on the window's thread and looks for an entry ending in "] log window
            // entry", the logged text after a bracketed prefix.
            Func<bool> listed = () => (bool)window.Invoke(new Func<bool>(() => list.Items.Cast<string>().Any(i => i.EndsWith("] log window entry"))));
            ReadoutJobsTests.pumpUntil(listed, 5000);
            Assert.True(listed());
            window.Invoke(new Action(window.Close));
        }

        [Fact]
        public void Connect_ExpectedVersion_FlashesNothingAndAboutShowsIt()
        {
            // A firmware file is present, yet at the default version 46 nothing may be written.
            File.WriteAllBytes(mFirmware, new byte[300]);
            Programmer prg = Connect();

            new flashFirmware(ref prg, ref mLog).startFlashProcedure();

            // The board stays in its application, and no block reached the bootloader.
            Assert.False(SimulatedBoard.Instance.InBootloader);
            Assert.Empty(SimulatedBoard.Instance.ReceivedBlocks);
            Assert.Equal("46", configClass.fwVersion);
            using (About about = new About())
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "Firmware version: 46");
        }

        [Fact]
        public void Connect_OtherVersion_FlashesTheFileInBlocksOrLeavesTheBootloaderWithoutIt()
        {
            // Any version other than 46 makes the flasher enter the bootloader.
            Bench("fwversion=45");
            Programmer prg = Connect();
            flashFirmware flasher = new flashFirmware(ref prg, ref mLog);

            // No firmware file: the MCU is left in its bootloader with nothing written.
            flasher.startFlashProcedure();
            Assert.True(SimulatedBoard.Instance.InBootloader);
            Assert.Empty(SimulatedBoard.Instance.ReceivedBlocks);

            // 600 bytes with values 0..255 repeating. In blocks of 256 they give 256, 256 and 600
            // − 512 = 88.
            byte[] image = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(mFirmware, image);
            flasher.startFlashProcedure();

            List<byte[]> blocks = SimulatedBoard.Instance.ReceivedBlocks;
            Assert.Equal(new[] { 256, 256, 88 }, blocks.Select(b => b.Length));
            // The blocks joined back in order must equal the file, with no padding added.
            Assert.Equal(image, blocks.SelectMany(b => b));
            // The bootloader was left after the blocks. From now on the board reports version 46
            // whatever the bench says, for every later test too.
            Assert.False(SimulatedBoard.Instance.InBootloader);
            // Reads the version back from the board, which now gives 46.
            flasher.updateFWVersion();
            Assert.Equal("46", configClass.fwVersion);
        }

        [Fact]
        public void SensitivitySettings_ConfirmedSetsEverySensorInMvPerA()
        {
            // These values are static and shared with other tests, so they are saved here and
            // restored below.
            float[] before = { configClass.mvPerAmpSensor1, configClass.mvPerAmpSensor2, configClass.mvPerAmpSensor3 };
            configClass.mvPerAmpSensor1 = configClass.mvPerAmpSensor2 = 0;
            // Two sensors are left at 0 and one is set to 25 before OK is confirmed.
            configClass.mvPerAmpSensor3 = 25;
            using (SensitivitySettings d = new SensitivitySettings())
                typeof(SensitivitySettings).GetMethod("bOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, EventArgs.Empty });
            float[] after = { configClass.mvPerAmpSensor1, configClass.mvPerAmpSensor2, configClass.mvPerAmpSensor3 };
            configClass.mvPerAmpSensor1 = before[0];
            configClass.mvPerAmpSensor2 = before[1];
            configClass.mvPerAmpSensor3 = before[2];

            // The sensors left at 0 come out at 10 mV/A, and the one at 25 keeps its value.
            Assert.Equal(new[] { 10f, 10f, 25f }, after);
        }
    }
}
