/*
 * Drives the readout and measurement views against the simulated board, plus a few calculations
 * that need no board. connect writes the bench settings to a temporary file, names it in
 * EVALKIT_SIMBOARD, opens the first FTDI device found, builds and initialises a TLE4972, and
 * publishes the programmer and logger in configClass for views that take them from there. Every
 * connected test calls disconnect in a finally block, and MemoryJobsTests reuses connect and
 * disconnect. Shown views are hosted in a Form, and pumpUntil pumps messages so worker threads'
 * updates reach the controls. answerSaveDialog answers a save dialog by timer before the click
 * that opens it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EvalkitSoftware;
using EvalkitSoftware.View;
using EvalkitSoftware.View.DevicePanels;
using EvalkitSoftware.View.Dialogs;
using FTDIDeviceModule;
using HelperLibrary;
using ProgrammerModule;
using SensorModule;
using Xunit;

namespace EvalkitTests
{
    /// <summary>
    /// The readout and measurement views against the simulated board, connected as the program
    /// connects it; bench values come from a settings file named by EVALKIT_SIMBOARD.
    /// </summary>
    public class ReadoutJobsTests
    {
        internal static Programmer connect(string bench, out currentSensor sensor)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, bench);
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", file);
            List<FTDIDevice> devices = new List<FTDIDevice>();
            List<string> open = new List<string>();
            // devices[0] below throws if the search found no device.
            Singleton<FTDIDeviceManager>.Instance.SearchForFTDIDevices(ref devices, ref open, "0403");
            FTDIDevice device = devices[0];
            device.ReadTimeout = 2000;
            device.WriteTimeout = 2000;
            CurrentConfig config = new CurrentConfig();
            config.SetToDefaultValues();
            Programmer prg = new currentSensorProgrammer(ref device, config);
            prg.OpenConnection();
            Logger log = Singleton<Logger>.Instance;
            // Set on the TLE4972 class before the sensor is constructed, pointing at the
            // DaughterBoard folder beside the test binaries.
            TLE4972.MemConfigSearchPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaughterBoard") + Path.DirectorySeparatorChar;
            sensor = new TLE4972(ref prg, ref log);
            Assert.True(sensor.init());
            // Registers other tests changed (gain, offset) go back to their power-up values.
            sensor.resetSensor();
            // Static, so each connect overwrites what an earlier test left there.
            configClass.mPrg = prg;
            configClass.mLog = log;
            return prg;
        }

        /// <summary>
        /// The board reads the bench at each readout start, so the file stays named until here.
        /// </summary>
        internal static void disconnect(Programmer prg)
        {
            prg.CloseConnection();
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", null);
        }

        [Fact]
        public void TransferFactor_FromMeasuredOutputOfAppliedCurrent()
        {
            Programmer prg = connect("current1=12.5\ncurrent2=-7\n", out currentSensor sensor);
            try
            {
                // 10 mV/A at the power-up gain code: 125 mV and -70 mV within one ADC step.
                TextBox tb = new TextBox();
                // Each call returns the output in mV and writes it to tb with four decimals, so tb
                // ends up holding sensor 2's value. The ±0.8 mV windows are one ADC step, 3.3 /
                // 4095 × 1000 = 0.806 mV.
                double out1 = new getDataFromSensor(ref sensor).getValueFromSensor(tb, 0, "mV");
                double out2 = new getDataFromSensor(ref sensor).getValueFromSensor(tb, 1, "mV");
                Assert.InRange(out1, 124.2, 125.8);
                Assert.InRange(out2, -70.8, -69.2);
                Assert.Equal(out2.ToString("0.0000"), tb.Text);
                Assert.InRange(transferFactorEstimation.calculateTransferFactor(out1, 12.5, 50), 198.7, 201.3);
            }
            finally { disconnect(prg); }
        }

        [Fact]
        public void TransferFactor_ReadoutKeepsFramesOfShortChunks()
        {
            currentSensor sensor = null;
            // Frame parsing needs no sensor, so a null one is enough here.
            getDataFromSensor reader = new getDataFromSensor(ref sensor);
            byte[] frame = { 0xAA, 0x3E, 0x00, 0x88, 0, 0, 0x88, 0, 0, 0x88, 0, 0xD6 };

            // One whole frame, then one split over two chunks.
            reader.ProcessRxData(frame);
            // The same 12 bytes as 5 and then 7. Two frames in frameList show that the partial
            // chunk was held until the rest arrived.
            reader.ProcessRxData(frame.Take(5).ToArray());
            reader.ProcessRxData(frame.Skip(5).ToArray());

            List<contReadFrame> frames = (List<contReadFrame>)typeof(getDataFromSensor).GetField("frameList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reader);
            Assert.Equal(2, frames.Count);
            // frames[1] is the split frame; it parses to the same 1.700 V as the whole one.
            Assert.Equal(1.700, frames[1].getVadcSensor1V(), 3);
        }

        [Fact]
        public void TempReading_Headless_CountsReadoutsUntilStopped()
        {
            Programmer prg = connect("temperature1=30\ntemperature2=45.5\ntemperature3=60\n", out currentSensor sensor);
            try
            {
                // Readouts start on construction; the loop waits at most 5 s for three of them.
                tempReading tr = new tempReading(ref sensor);
                DateTime end = DateTime.Now.AddSeconds(5);
                while (tr.getNoReadouts() < 3 && DateTime.Now < end)
                    Thread.Sleep(10);
                tr.stopReadout();
                int count = tr.getNoReadouts();
                Assert.True(count >= 3);
                Assert.Equal(30f, tr.getLastTemperature(0));
                Assert.Equal(45.5f, tr.getLastTemperature(1));
                Assert.Equal(60f, tr.getLastTemperature(2));
                // With no new readouts after 300 ms the count stays equal, which shows stopReadout
                // stopped the worker.
                Thread.Sleep(300);
                Assert.Equal(count, tr.getNoReadouts());
                tr.Close();
            }
            finally { disconnect(prg); }
        }

        [Fact]
        public void TempReading_Shown_ChartsTemperaturesBelowZero()
        {
            Programmer prg = connect("temperature1=40\ntemperature2=-10.3\ntemperature3=120\n", out currentSensor sensor);
            tempReading tr = new tempReading(ref sensor);
            try
            {
                tr.Show();
                Chart chart = (Chart)tr.Controls.Find("cTemperature", true)[0];
                // Series 1 belongs to the second sensor, whose -10.3 degC is the first point
                // checked.
                pumpUntil(() => chart.Series[1].Points.Count > 0, 5000);
                Assert.Equal(-10.3, chart.Series[1].Points[0].YValues[0], 1);
                // Up to 150 degC in steps of 30, from the step under the coldest sensor.
                Axis y = chart.ChartAreas[0].AxisY;
                Assert.Equal(new[] { -30.0, 150.0, 30.0 }, new[] { y.Minimum, y.Maximum, y.Interval });
            }
            finally
            {
                tr.Close();
                disconnect(prg);
            }
        }

        [Fact]
        public void ToolboxCalibration_BurntOffsetsAreReadBack()
        {
            Programmer prg = connect("", out currentSensor sensor);
            try
            {
                configClass.outputMap = 0;
                // The multiplexer's 1.65 V reads 2048 counts where 2047.5 are expected.
                Assert.True(toolboxCalibration.calibrate(sensor, 1.65));
                // Zeroed so the values checked after readBoardCalibrationData must come from the
                // board. The expected -0.5 is 2047.5 - 2048.
                configClass.calibAoutS1 = 0;
                configClass.calibVrefS3 = 0;
                Assert.True(sensor.readBoardCalibrationData());
                Assert.Equal(-0.5, configClass.calibAoutS1, 3);
                Assert.Equal(-0.5, configClass.calibVrefS3, 3);
            }
            finally
            {
                configClass.calibAoutS1 = configClass.calibVrefS1 = configClass.calibAoutS2 = 0;
                configClass.calibVrefS2 = configClass.calibAoutS3 = configClass.calibVrefS3 = 0;
                // Burns zero offsets back, so the -0.5 burnt above does not stay on the board for
                // tests that connect later.
                sensor.burnBoardCalibrationData();
                disconnect(prg);
            }
        }

        [Fact]
        public void OCD_CodeForCurrentAndSensitivity()
        {
            // One ODAC step is 0.10846 * 111.06 = 12.046 mV of output.
            Assert.Equal(20, OCD_Calculation.calculateODAC(20, 12.046));
            Assert.Equal(83, OCD_Calculation.calculateODAC(-100, 10));
            // 20 ODAC steps × 12.046 mV / 10 mV/A = 24.09 A.
            Assert.Equal(24.09, OCD_Calculation.thresholdCurrent(20, 10), 2);
        }

        [Fact]
        public void ContinousPanel_ShowsWorkerValuesAndSetsCrossTalk()
        {
            configClass.mvPerAmpSensor1 = configClass.mvPerAmpSensor2 = configClass.mvPerAmpSensor3 = 10;
            Form host = new Form();
            continousPanel panel = new continousPanel();
            host.Controls.Add(panel);
            host.Show();
            // Aout 2110 / Vref 2048 counts on sensor 1.
            contReadFrame frame = new contReadFrame(new byte[] { 0xAA, 0x3E, 0x00, 0x88, 0, 0, 0x88, 0, 0, 0x88, 0, 0 });
            // Both updates come from a thread other than the UI thread. DoEvents after Join runs
            // whatever the panel posted to the UI thread before the boxes are read.
            Thread worker = new Thread(() => { panel.updateCurrent(new float[] { 1.5f, -2f, 0f }); panel.updateTB(frame); });
            worker.Start();
            worker.Join();
            Application.DoEvents();
            Assert.Equal("1.500", panel.Controls.Find("tbCurrentS1", true)[0].Text);
            Assert.Equal("-2.000", panel.Controls.Find("tbCurrentS2", true)[0].Text);
            // 2110 × 3.3 / 4095 = 1.700 V and 2048 × 3.3 / 4095 = 1.650 V.
            Assert.Equal("1.700", panel.Controls.Find("tbVoutS1", true)[0].Text);
            Assert.Equal("1.650", panel.Controls.Find("tbVrefS1", true)[0].Text);
            CheckBox cb = (CheckBox)panel.Controls.Find("cbCrossTalk", true)[0];
            cb.Checked = true;
            Assert.True(configClass.crossTalk);
            cb.Checked = false;
            Assert.False(configClass.crossTalk);
            host.Close();
        }

        /// <summary>
        /// Answers the program's save dialog with the given file, as a user would type and click.
        /// </summary>
        private static void answerSaveDialog(string file)
        {
            // A WinForms timer ticks while the program's modal dialog runs its message loop. It
            // polls every 50 ms for the dialog by its title and stops after answering one.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Where do you want to save the file?");
                if (d == null)
                    return;
                t.Dispose();
                // The file name box is the plain ComboBox with an editable drop-down. The Save
                // button is matched with its & mnemonic removed.
                allControls(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                allControls(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            };
            t.Start();
        }

        private static IEnumerable<Control> allControls(Control c)
        {
            // Depth first: each control is returned before its children.
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in allControls(k))
                    yield return x;
            }
        }

        /// <summary>
        /// Shows a readout panel for the sensor in host, every sensor at mvPerAmp, and returns a
        /// lookup of the panel's controls by name.
        /// </summary>
        private static Func<string, Control> showMainPanel(Form host, currentSensor sensor, float mvPerAmp)
        {
            configClass.outputMap = 0;      // the mode the board's calibration sector is marked for
            configClass.crossTalk = false;
            configClass.mvPerAmpSensor1 = configClass.mvPerAmpSensor2 = configClass.mvPerAmpSensor3 = mvPerAmp;
            MenuStrip ms = new MenuStrip();
            MainPanel panel = new MainPanel(sensor, ref ms);
            host.Controls.Add(panel);
            host.Show();
            // The lookup throws if no control has that name.
            return n => panel.Controls.Find(n, true)[0];
        }

        /// <summary>
        /// Returns when done is true or the time runs out; it never fails by itself, so the asserts
        /// after it report a timeout.
        /// </summary>
        internal static void pumpUntil(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void RegistersReadout_Headless_ReadsAndLogsChosenRegisterOfThreeSensors()
        {
            Programmer prg = connect("", out currentSensor sensor);
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            registersReadout form = null;
            MethodInfo closing = typeof(registersReadout).GetMethod("registersReadout_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                // Register 5 holds 100, 200 and 300 on the three sensors, so each text box shows
                // which sensor it reads.
                sensor.setRegister(0, 5, 100);
                sensor.setRegister(1, 5, 200);
                sensor.setRegister(2, 5, 300);
                // Not shown: its worker's updates arrive through the messages pumped below.
                form = new registersReadout(ref sensor);
                Func<string, Control> get = n => form.Controls.Find(n, true)[0];
                get("tbRegister").Text = "5";
                pumpUntil(() => get("tbSensor3").Text == "300", 5000);
                Assert.Equal("100", get("tbSensor1").Text);
                Assert.Equal("200", get("tbSensor2").Text);
                // The timer has to run before the click, because the click opens the save dialog
                // modally.
                answerSaveDialog(log);
                typeof(registersReadout).GetMethod("bStartLog_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("Stop", get("bStartLog").Text);
                Thread.Sleep(100);
                // The form is never shown, so its closing handler is called directly to stop the
                // worker and the log. The chart is read before Dispose.
                closing.Invoke(form, new object[] { form, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                double charted = ((Chart)get("cRegisters")).Series[2].Points.Last().YValues[0];
                form.Dispose();
                Assert.Equal(300, charted);
                string sep = EvalkitSoftware.Properties.Settings.Default.Seperator;
                // Each logged row is the three values with two decimals, each followed by the
                // separator; more than two such rows must be in the file.
                string row = string.Join(sep, new[] { 100, 200, 300 }.Select(v => v.ToString("0.00"))) + sep;
                string[] lines = File.ReadAllLines(log);
                Assert.Contains("Measurement Mode: Registers" + sep, lines);
                Assert.True(lines.Count(l => l == row) > 2);
            }
            finally
            {
                if (form != null && !form.IsDisposed)
                {
                    // Reached only when an assertion failed before the form was disposed, so the
                    // worker still has to be stopped.
                    closing.Invoke(form, new object[] { form, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                    form.Dispose();
                }
                File.Delete(log);
                disconnect(prg);
            }
        }

        [Fact]
        public void FileLogging_NoFileChosen_WritesNothing()
        {
            // Logging checked but no file chosen yet, or the save dialog cancelled.
            fileLogging logger = new fileLogging("Normal readout", null);
            // A null file must make writeData a no-op rather than throw.
            Assert.Null(Record.Exception(() => { logger.writeData("1.700"); logger.writeData(Environment.NewLine); }));
        }

        [Fact]
        public void ContinuousReadout_ShowsChartsAndLogsBenchCurrents()
        {
            Programmer prg = connect("current1=12.5\ncurrent2=-7\ncurrent3=3\nsensitivity=25\n", out currentSensor sensor);
            string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Form host = new Form();
            Button start = null;
            try
            {
                Func<string, Control> get = showMainPanel(host, sensor, 25);
                ((ComboBox)get("cbModeSelection")).SelectedItem = "Continous Readout";
                // Answered ahead of time, because checking cbLogData opens the save dialog.
                answerSaveDialog(log);
                ((CheckBox)get("cbLogData")).Checked = true;
                start = (Button)get("bStart");
                start.PerformClick();
                Assert.Equal("Stop", start.Text);
                pumpUntil(() => get("tbCurrentS3").Text != "" && ((Chart)get("cSensor3")).Series[0].Points.Count > 0, 5000);
                start.PerformClick();
                // A condition that is never true makes this pump messages for 100 ms, so the stop
                // takes effect.
                pumpUntil(() => false, 100);
                Assert.Equal("Start", start.Text);
                // One ADC step of Aout minus Vref, in A, plus the display's rounding.
                double step = 3.3 / 4095 * 1000 / 25 + 0.0005;
                double[] amps = { 12.5, -7, 3 };
                for (int i = 0; i < 3; i++)
                {
                    Assert.InRange(double.Parse(get("tbCurrentS" + (i + 1)).Text), amps[i] - step, amps[i] + step);
                    Assert.InRange(((Chart)get("cSensor" + (i + 1))).Series[0].Points.Last().YValues[0], amps[i] - step, amps[i] + step);
                }
                ((CheckBox)get("cbLogData")).Checked = false;
                string sep = EvalkitSoftware.Properties.Settings.Default.Seperator;
                // The data rows run from the line after the "AOUT Sensor 1" header up to the first
                // empty line.
                string[] rows = File.ReadAllLines(log).SkipWhile(l => !l.StartsWith("AOUT Sensor 1")).Skip(1).TakeWhile(l => l != "").ToArray();
                Assert.True(rows.Length >= 1000);
                Assert.InRange(double.Parse(rows.Last().Split(new[] { sep }, StringSplitOptions.None)[7]), -7 - step - 0.005, -7 + step + 0.005);
            }
            finally
            {
                // Stops a readout left running by a failed assertion before the host is closed.
                if (start != null && start.Text == "Stop")
                    start.PerformClick();
                host.Close();
                File.Delete(log);
                disconnect(prg);
            }
        }

        [Fact]
        public void TriggeredReadout_CancelledCaptureIsNotMixedIntoTheNext()
        {
            Programmer prg = connect("current1=5\n", out currentSensor sensor);
            Form host = new Form();
            Button start = null;
            try
            {
                Func<string, Control> get = showMainPanel(host, sensor, 10);
                // The mode list does not offer the triggered mode today; the panel handles it.
                ComboBox mode = (ComboBox)get("cbModeSelection");
                // Items.Add makes "Triggered" selectable, so SelectedItem can pick it.
                mode.Items.Add("Triggered");
                mode.SelectedItem = "Triggered";
                start = (Button)get("bStart");
                start.PerformClick();
                Assert.Equal("Waiting", start.Text);
                // The board's capture of 5 A arrives, and the user cancels before it is shown.
                Thread.Sleep(50);
                start.PerformClick();
                Assert.Equal("Trigger", start.Text);
                // The bench file is rewritten so the next capture is -3 A. An average mixed with
                // the cancelled 5 A capture would fall outside the window.
                File.WriteAllText(Environment.GetEnvironmentVariable("EVALKIT_SIMBOARD"), "current1=-3\n");
                start.PerformClick();
                TextBox average = (TextBox)get("tbAverageS1");
                // 3.3 / 4095 × 1000 / 10 = 0.0806 A per step, plus 0.0005 for the display's
                // rounding.
                double step = 3.3 / 4095 * 1000 / 10 + 0.0005;
                pumpUntil(() => average.Text != "" && Math.Abs(double.Parse(average.Text) + 3) <= step, 10000);
                Assert.InRange(double.Parse(average.Text), -3 - step, -3 + step);
            }
            finally
            {
                // Cancels a capture still waiting after a failed assertion.
                if (start != null && start.Text == "Waiting")
                    start.PerformClick();
                host.Close();
                disconnect(prg);
            }
        }
    }
}
