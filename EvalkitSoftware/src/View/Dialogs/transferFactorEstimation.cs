using System;
using System.Windows.Forms;
using SensorModule;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Estimates the current rail's transfer factor [uT/A], the external EEPROM's "PCB Sensing
    /// Structure Transfer Factor", from a known current through the rail, the sensor's magnetic
    /// sensitivity [mV/mT] and the measured output Vout - Vref [mV].
    /// </summary>
    public partial class transferFactorEstimation : Form
    {
        private currentSensor mDevice;

        public transferFactorEstimation(ref currentSensor device)
        {
            InitializeComponent();
            Icon = Resources.cs_icon;
            mDevice = device;
            cbSensor.SelectedIndex = 0;
        }

        /// <summary>
        /// B [uT] = output [mV] / sensitivity [mV/mT] * 1000, divided by the current. Example:
        /// 100 mV at 50 mV/mT and 10 A give 200 uT/A.
        /// </summary>
        public static double calculateTransferFactor(double outputmV, double currentA, double sensitivitymVpermT)
        {
            return outputmV / sensitivitymVpermT * 1000 / currentA;
        }

        private void bMeasure_Click(object sender, EventArgs e)
        {
            double current = configClass.convertTextToFloat(tbCurrent);
            double sensitivity = configClass.convertTextToFloat(tbSensitivity);
            if (current == 0 || sensitivity <= 0)
            {
                MessageBox.Show("Enter the applied current [A] (not 0) and the sensor's sensitivity [mV/mT] (above 0).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ushort sensor = (ushort)cbSensor.SelectedIndex;
            double output;
            try
            {
                output = new getDataFromSensor(ref mDevice).getValueFromSensor(tbOutput, sensor, "mV");
            }
            catch (Exception)
            {
                MessageBox.Show("No answer from the board. Check the connection and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A fully differential output (mode 1) swings twice, as in contReadFrame.
            uint[] modes = { configClass.outputModeEEPS1, configClass.outputModeEEPS2, configClass.outputModeEEPS3 };
            if (modes[sensor] == 1)
                output /= 2;
            tbTransferFactor.Text = calculateTransferFactor(output, current, sensitivity).ToString("0.00");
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
