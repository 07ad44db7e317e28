using System;
using System.Windows.Forms;
using SensorModule;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Calibrates the board's ADC inputs. The multiplexer puts one known voltage on every Aout and
    /// Vref input; enableMux's voltage byte is that voltage in 10 mV steps (165 = 1.65 V). Each
    /// input's offset is the expected count minus the averaged count, the value contReadFrame adds
    /// to the raw reading, and the six offsets are burnt into the board's calibration sector.
    /// </summary>
    public partial class toolboxCalibration : Form
    {
        private currentSensor mDevice;

        public toolboxCalibration(ref currentSensor device)
        {
            InitializeComponent();
            Icon = Resources.cs_icon;
            mDevice = device;
        }

        /// <summary>
        /// Measures with the multiplexer on, stores the offsets in configClass and, when they pass
        /// checkToolboxCalibrationValues, burns them and reads them back. Returns the read-back
        /// result; on a rejected or empty measurement the previously burnt data is read again.
        /// </summary>
        public static bool calibrate(currentSensor device, double muxVoltage)
        {
            byte muxCode = (byte)Math.Round(muxVoltage * 100);
            double expected = muxCode / 100.0 * 4095 / 3.3;
            double[] measured;
            device.configureReadout(0, 0, 0, 0, 0);
            device.enableMux(true, muxCode);
            try
            {
                measured = new getDataFromSensor(ref device).getVrefFromSensor();
            }
            finally
            {
                device.enableMux(false, 0);
            }
            //Aout 1, Vref 1, Aout 2, Vref 2, Aout 3, Vref 3
            configClass.calibAoutS1 = expected - measured[0];
            configClass.calibVrefS1 = expected - measured[1];
            configClass.calibAoutS2 = expected - measured[2];
            configClass.calibVrefS2 = expected - measured[3];
            configClass.calibAoutS3 = expected - measured[4];
            configClass.calibVrefS3 = expected - measured[5];
            if (double.IsNaN(measured[0]) || !device.checkToolboxCalibrationValues())
            {
                device.readBoardCalibrationData();
                return false;
            }
            device.burnBoardCalibrationData();
            return device.readBoardCalibrationData();
        }

        private void bCalibrate_Click(object sender, EventArgs e)
        {
            double muxVoltage = configClass.convertTextToFloat(tbMuxVoltage);
            if (muxVoltage <= 0 || muxVoltage > 2.55)
            {
                MessageBox.Show("Enter the multiplexer voltage in volts (above 0, at most 2.55).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cursor = Cursors.WaitCursor;
            bool ok;
            try
            {
                ok = calibrate(mDevice, muxVoltage);
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("No answer from the board. Check the connection and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.Default;
            tbResult.Text = "Offsets in use [LSB]" + Environment.NewLine
                + "Aout 1: " + configClass.calibAoutS1.ToString("0.000") + "   Vref 1: " + configClass.calibVrefS1.ToString("0.000") + Environment.NewLine
                + "Aout 2: " + configClass.calibAoutS2.ToString("0.000") + "   Vref 2: " + configClass.calibVrefS2.ToString("0.000") + Environment.NewLine
                + "Aout 3: " + configClass.calibAoutS3.ToString("0.000") + "   Vref 3: " + configClass.calibVrefS3.ToString("0.000");
            if (ok)
            {
                MessageBox.Show("Toolbox calibration stored.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Calibration failed: offsets outside +-20 LSB or not stored. Check the multiplexer voltage.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
