/*
 * Drives the sensor memory views against the simulated board without showing them: the simplified
 * EEPROM view, programByFeature, the PCB EEPROM dialog, the EEPROM map and the double code word
 * calibration panel. xUnit builds a new instance for each test, so each test gets its own
 * connection from ReadoutJobsTests.connect with an empty bench, and Dispose closes it afterwards.
 * Tests write sensor EEPROM blocks with Burn, build a view, and assert on its getters or on the
 * static configClass fields it fills. Private handlers and fields are reached by reflection. Modal
 * message boxes are closed by a WinForms timer that fires while the burn waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvalkitSoftware.View.Dialogs;
using FTDIDeviceModule;
using HelperLibrary;
using MemoryModule;
using ProgrammerModule;
using SensorModule;
using Xunit;

namespace EvalkitTests
{
    /// <summary>
    /// The sensor memory views driven without showing them, on the simulated board: a
    /// TLE4972 (A34) connected as MainWindow connects it.
    /// </summary>
    public class MemoryJobsTests : IDisposable
    {
        private Programmer mPrg;
        private currentSensor mSensor;

        /// <summary>
        /// connect always builds a TLE4972, so the cast holds; initMemory runs before any test
        /// reads or burns memory through mSensor.
        /// </summary>
        public MemoryJobsTests()
        {
            mPrg = ReadoutJobsTests.connect("", out mSensor);
            ((TLE4972)mSensor).initMemory();
        }

        /// <summary>
        /// Closes the link and clears EVALKIT_SIMBOARD, so the next test's constructor connects
        /// from scratch.
        /// </summary>
        public void Dispose()
        {
            ReadoutJobsTests.disconnect(mPrg);
        }

        /// <summary>
        /// nameValues alternates block name and int value: Burn(0, "OUT_MODE", 1) sets OUT_MODE of
        /// sensor 0 to 1. The whole image is read first, so blocks not named keep their burnt
        /// values. An odd count indexes past the end, and a value that is not a boxed int fails the
        /// cast.
        /// </summary>
        private void Burn(byte sensor, params object[] nameValues)
        {
            Memory mem = mSensor.readEEPROM(sensor);
            for (int i = 0; i < nameValues.Length; i += 2)
                mem.FindBlock((string)nameValues[i]).Value = (int)nameValues[i + 1];
            Assert.True(mSensor.burnEEPROM(sensor, mem));
        }

        [Fact]
        public void HeadlessBasicConfigurationReadsEachOutputMode()
        {
            Burn(0, "OUT_MODE", 1);
            Burn(1, "OUT_MODE", 3);
            Burn(2, "OUT_MODE", 2);

            // Building the view and disposing it at once is enough for it to read all three
            // sensors' modes into configClass.outputModeEEPS1..3. Modes 1, 3 and 2 map to
            // fullyDifferential, singleEnded and semidifUnid.
            new simplifiedEEPROM(ref mSensor, true).Dispose();

            Assert.Equal((uint)configClass.outputModeEEPEnum.fullyDifferential, configClass.outputModeEEPS1);
            Assert.Equal((uint)configClass.outputModeEEPEnum.singleEnded, configClass.outputModeEEPS2);
            Assert.Equal((uint)configClass.outputModeEEPEnum.semidifUnid, configClass.outputModeEEPS3);
        }

        [Fact]
        public void CalibrationParametersJoinSplitAndSignedBlocks()
        {
            // g_base 1234 = 1, 6, 18 in the 1+5+5 split; negative values as two's complement.
            Burn(1, "G_BASE_10", 1, "G_BASE_9_5", 6, "G_BASE_4_0", 18, "O_BASE", 0xFB, "G_TC_TL", 0x7FF, "G_TC_TQ", 300, "G_TC_TT", 0x400);
            // These registers are written directly rather than burnt. getGain returns 0x23A as
            // written, and 0xA8 is sign bit 0x80 with magnitude 0x28 = 40, which gives the -40
            // below.
            mSensor.setRegister(1, 0x20, 0x23A);
            mSensor.setRegister(1, 0x21, 0xA8);

            programByFeature pbf = new programByFeature(ref mSensor);
            Assert.Equal(1234, pbf.getG_base(1));
            // 0xFB is 251, and as eight-bit two's complement 251 - 256 = -5. G_TC_TL 0x7FF and
            // G_TC_TT 0x400 read as eleven-bit values: 2047 - 2048 = -1 and 1024 - 2048 = -1024.
            // 300 stays positive.
            Assert.Equal(-5, pbf.getOBase(1));
            Assert.Equal(-1, pbf.getG_TC_TL(1));
            Assert.Equal(300, pbf.getG_TC_TQ(1));
            Assert.Equal(-1024, pbf.getG_TC_TT(1));
            Assert.Equal(0x23A, pbf.getGain(1));
            // Sign and magnitude, read from the sensor of the getter before.
            Assert.Equal(-40, pbf.getOffsetCodeWord());
            pbf.Dispose();
        }

        [Fact]
        public void PcbEepromPresetBurnsAndReadsBack()
        {
            configClass.extEEPROMPresent = true;
            Programmer prg = mPrg;
            extEEPROM dialog = new extEEPROM(ref prg);
            // The private preset handler fills the dialog's fields as if its TLE4972 button were
            // clicked.
            typeof(extEEPROM).GetMethod("btnTLE4972Std_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { null, EventArgs.Empty });
            // Index 1 is the second sensor: it reads back below as mvPerAmpSensor2 = 2.5, while
            // sensor 1 keeps the preset's 1.333.
            dialog.setSensitivitySensor(1, 2.5f);
            dialog.burnExtEEPROM();
            dialog.Dispose();

            // Cleared before the reread, so 1.333 can only have come from the board EEPROM through
            // the new dialog's constructor.
            configClass.mvPerAmpSensor1 = 0;
            extEEPROM reread = new extEEPROM(ref prg);
            Assert.Equal("TLE4972", reread.getSensorShortName());
            Assert.Equal(1.333f, configClass.mvPerAmpSensor1);
            Assert.Equal(2.5f, configClass.mvPerAmpSensor2);
            Assert.Equal(1.333, configClass.s11);
            Assert.Equal(0, configClass.outputMap);
            reread.Dispose();
        }

        private static TextBox Box(extEEPROM dialog, string name)
        {
            // Reads a private control field by name; a wrong name leaves GetField null and throws
            // here.
            return (TextBox)typeof(extEEPROM).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        private static void Click(extEEPROM dialog, string handler)
        {
            // Exceptions thrown by the handler surface wrapped in TargetInvocationException.
            typeof(extEEPROM).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Burns with the dialog's message boxes closed as a user would close them.</summary>
        private static void BurnClosingMessages(extEEPROM dialog)
        {
            // A WinForms timer ticks on the UI thread through the message loop that runs while the
            // burn waits on a modal form. Every 200 ms it closes every open form except the dialog
            // itself. ToList takes a snapshot because closing forms changes Application.OpenForms
            // during the loop.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is extEEPROM)) f.Close(); };
            closer.Start();
            dialog.burnExtEEPROM();
            closer.Dispose();
        }

        [Fact]
        public void PcbEepromBurnKeepsLayoutForSmallSensitivityAndEmptyField()
        {
            configClass.extEEPROMPresent = true;
            Programmer prg = mPrg;
            extEEPROM dialog = new extEEPROM(ref prg);
            Click(dialog, "btnTLE4972Std_Click");
            dialog.setSensitivitySensor(0, 0.5f);
            // An empty field burns and reads back as 0 (s12 below), without shifting the other
            // fields: s33 keeps the preset's 1.333.
            Box(dialog, "tbS12").Text = "";
            Box(dialog, "tbUniqueCode").Text = "7";
            // A sensitivity of 0.5 plus an empty field makes the burn show a message, so it is
            // burnt through the closer.
            BurnClosingMessages(dialog);
            dialog.Dispose();

            extEEPROM reread = new extEEPROM(ref prg);
            Assert.Equal(0.5f, configClass.mvPerAmpSensor1);
            Assert.Equal(0, configClass.s12);
            Assert.Equal(1.333, configClass.s33);
            Assert.Equal("7", Box(reread, "tbUniqueCode").Text);
            reread.Dispose();
        }

        [Fact]
        public void PcbEepromReadBackBurnsAgainUnchanged()
        {
            configClass.extEEPROMPresent = true;
            Programmer prg = mPrg;
            extEEPROM dialog = new extEEPROM(ref prg);
            Click(dialog, "btnTLE4972Std_Click");
            Box(dialog, "tbS12").Text = "1000";
            dialog.burnExtEEPROM();
            dialog.Dispose();

            extEEPROM reread = new extEEPROM(ref prg);
            // The dialog rebuilt from the board burns its own read-back values. The third dialog
            // shows those values unchanged, 1000 included.
            BurnClosingMessages(reread);
            reread.Dispose();

            extEEPROM third = new extEEPROM(ref prg);
            Assert.Equal(1.333f, configClass.mvPerAmpSensor1);
            Assert.Equal(1.333, configClass.s11);
            Assert.Equal(1000, configClass.s12);
            third.Dispose();
        }

        [Fact]
        public void PcbEepromOpensWithEmptyFieldsWhenTheLinkFails()
        {
            configClass.extEEPROMPresent = true;
            // Nonzero beforehand, to show that the constructor resets it to 0 when the read over
            // the closed link fails.
            configClass.mvPerAmpSensor1 = 5;
            Programmer prg = mPrg;
            prg.CloseConnection();
            extEEPROM dialog = new extEEPROM(ref prg);
            Assert.Equal(0f, configClass.mvPerAmpSensor1);
            Assert.Equal("0", Box(dialog, "tbUniqueCode").Text);
            dialog.Dispose();
        }

        [Fact]
        public void PcbEepromTli4971PresetCountsTheUniqueIdOnPast16Bits()
        {
            Programmer prg = mPrg;
            extEEPROM dialog = new extEEPROM(ref prg);
            Box(dialog, "tbUniqueCode").Text = "65535";
            Click(dialog, "btn_4971_std_Click");
            // The TLI4971 preset advances the unique code by one on each click: 65535 becomes
            // 65536 and then 65537, with no wrap at 16 bits.
            Assert.Equal("65536", Box(dialog, "tbUniqueCode").Text);
            Click(dialog, "btn_4971_std_Click");
            Assert.Equal("65537", Box(dialog, "tbUniqueCode").Text);
            dialog.Dispose();
        }

        [Fact]
        public void EepromMapRefusesLockedBlocksAndClampsOthers()
        {
            // EEPMap is looked up by name in the application assembly, and its constructor is
            // matched on a by-ref currentSensor parameter.
            Type mapType = typeof(extEEPROM).Assembly.GetType("EvalkitSoftware.View.EEPMap");
            object map = mapType.GetConstructor(new[] { typeof(currentSensor).MakeByRefType() }).Invoke(new object[] { mSensor });
            MethodInfo setBlock = mapType.GetMethod("SetBlock", BindingFlags.NonPublic | BindingFlags.Instance);

            object[] args = { 7u, "OUT_MODE" };
            // SetBlock's first parameter is by ref, so Invoke writes the result back into args[0].
            // Here 7 for OUT_MODE comes back as 3.
            setBlock.Invoke(map, args);
            Assert.Equal(3u, args[0]);

            // G_TC_TL is refused: the LoggedException thrown inside SetBlock arrives wrapped by
            // reflection.
            TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => setBlock.Invoke(map, new object[] { 1u, "G_TC_TL" }));
            Assert.IsType<LoggedException>(refused.InnerException);
            ((IDisposable)map).Dispose();
        }

        [Fact]
        public void DoubleCodeWordCalibrationBurnsNewBasesThatReadBack()
        {
            // Start: g_base 256 (the power-up gain code), o_base -5; 10 mV/A at gain code 256.
            mSensor.resetSensor();
            // G_BASE split 0, 8, 0 is 8 × 32 = 256; O_BASE 0xFB is -5.
            Burn(0, "OUT_MODE", 0, "G_BASE_10", 0, "G_BASE_9_5", 8, "G_BASE_4_0", 0, "O_BASE", 0xFB);
            string bench = Path.GetTempFileName();
            File.WriteAllText(bench, "current1=10\n");
            // Replaces the bench file that connect named, so this test can change the applied
            // current between stages; Dispose clears the variable again.
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", bench);
            var dwc = new EvalkitSoftware.View.SettingsPanels.doubleWordCalibration(ref mSensor);
            Func<string, FieldInfo> field = n => dwc.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> click = n => dwc.GetType().GetMethod(n, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dwc, new object[] { null, EventArgs.Empty });
            ((TextBox)field("tbTargetTransfer").GetValue(dwc)).Text = "8";
            ((TextBox)field("tbTetCurrent").GetValue(dwc)).Text = "10";

            click("btnVout_Click");
            // The Vout stage has measured at 10 A; the offset stage must see 0 A.
            File.WriteAllText(bench, "current1=0\n");
            click("btnOffsetVoltage_Click");

            // 8 mV/A needs gain code 7680 / 8 - 512 = 448; the offset is already zero at code 0.
            ushort gBase = (ushort)field("newGBase").GetValue(dwc);
            short oBase = (short)field("newOBase").GetValue(dwc);
            // 448 ± 8 and -5 ± 1 leave room for ADC steps in the two measurements.
            Assert.InRange(gBase, 440, 456);
            Assert.InRange(oBase, -6, -4);
            Assert.True(((Button)field("btnBurn").GetValue(dwc)).Enabled);

            // The burn's message box is closed as a user would close it.
            var closer = new Timer { Interval = 200 };
            // This closer closes every open form, since the burn's message is the only form
            // expected to be open.
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            closer.Start();
            click("btnBurn_Click");
            closer.Dispose();
            dwc.Dispose();
            // The bench is released before reading back, and programByFeature then reads the newly
            // burnt bases of sensor 0.
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", null);
            File.Delete(bench);

            programByFeature pbf = new programByFeature(ref mSensor);
            Assert.Equal(gBase, pbf.getG_base(0));
            Assert.Equal(oBase, pbf.getOBase(0));
            pbf.Dispose();
        }

        [Fact]
        public void ManualCalibrationByEnterKeyThenBackToDefaultMode()
        {
            var dwc = new EvalkitSoftware.View.SettingsPanels.doubleWordCalibration(ref mSensor);
            Func<string, object> field = n => dwc.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dwc);
            MethodInfo cmdKey = dwc.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
            // Pressing Enter is simulated by calling ProcessCmdKey with an empty Message and
            // Keys.Return.
            Action enter = () => cmdKey.Invoke(dwc, new object[] { new Message(), Keys.Return });
            ((TextBox)field("tbTargetTransfer")).Text = "8";
            ((TextBox)field("tbTetCurrent")).Text = "10";
            ((CheckBox)field("cbManualEntry")).Checked = true;

            // The Vout stage by Enter: Itest at gain code 210 and 570, then 0 A at both.
            string[] entries = { "0.1", "0.2", "0", "0" };
            foreach (string v in entries)
            {
                // In manual entry only one of the two boxes is enabled at a time; each Enter
                // commits the enabled one and moves the stage on.
                TextBox box = ((TextBox)field("tbVout570")).Enabled ? (TextBox)field("tbVout570") : (TextBox)field("tbVout210");
                box.Text = v;
                enter();
                // The bench's 25 degC is the start temperature the drift check compares with.
                Assert.InRange((double)field("initialTemperature"), 24, 26);
            }
            // After the four entries the Vout stage is done and the offset stage is enabled.
            Assert.False(((Button)field("btnVout")).Enabled);
            Assert.True(((Button)field("btnOffsetVoltage")).Enabled);

            // Back to default mode a calibration starts again at Vout@Itest.
            ((CheckBox)field("cbManualEntry")).Checked = false;
            Assert.True(((Button)field("btnVout")).Enabled);
            Assert.False(((Button)field("btnOffsetVoltage")).Enabled);
            Assert.False(((Button)field("btnBurn")).Enabled);
            dwc.Dispose();
        }
    }
}
