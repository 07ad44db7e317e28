using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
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
        private static Programmer connect(string bench, out currentSensor sensor)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, bench);
            Environment.SetEnvironmentVariable("EVALKIT_SIMBOARD", file);
            List<FTDIDevice> devices = new List<FTDIDevice>();
            List<string> open = new List<string>();
            Singleton<FTDIDeviceManager>.Instance.SearchForFTDIDevices(ref devices, ref open, "0403");
            FTDIDevice device = devices[0];
            device.ReadTimeout = 2000;
            device.WriteTimeout = 2000;
            CurrentConfig config = new CurrentConfig();
            config.SetToDefaultValues();
            Programmer prg = new currentSensorProgrammer(ref device, config);
            prg.OpenConnection();
            Logger log = Singleton<Logger>.Instance;
            TLE4972.MemConfigSearchPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaughterBoard") + Path.DirectorySeparatorChar;
            sensor = new TLE4972(ref prg, ref log);
            Assert.True(sensor.init());
            // Registers other tests changed (gain, offset) go back to their power-up values.
            sensor.resetSensor();
            configClass.mPrg = prg;
            configClass.mLog = log;
            return prg;
        }

        /// <summary>
        /// The board reads the bench at each readout start, so the file stays named until here.
        /// </summary>
        private static void disconnect(Programmer prg)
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
        public void TempReading_Headless_CountsReadoutsUntilStopped()
        {
            Programmer prg = connect("temperature1=30\ntemperature2=45.5\ntemperature3=60\n", out currentSensor sensor);
            try
            {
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
                Thread.Sleep(300);
                Assert.Equal(count, tr.getNoReadouts());
                tr.Close();
            }
            finally { disconnect(prg); }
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
            Thread worker = new Thread(() => { panel.updateCurrent(new float[] { 1.5f, -2f, 0f }); panel.updateTB(frame); });
            worker.Start();
            worker.Join();
            Application.DoEvents();
            Assert.Equal("1.500", panel.Controls.Find("tbCurrentS1", true)[0].Text);
            Assert.Equal("-2.000", panel.Controls.Find("tbCurrentS2", true)[0].Text);
            Assert.Equal("1.700", panel.Controls.Find("tbVoutS1", true)[0].Text);
            Assert.Equal("1.650", panel.Controls.Find("tbVrefS1", true)[0].Text);
            CheckBox cb = (CheckBox)panel.Controls.Find("cbCrossTalk", true)[0];
            cb.Checked = true;
            Assert.True(configClass.crossTalk);
            cb.Checked = false;
            Assert.False(configClass.crossTalk);
            host.Close();
        }
    }
}
