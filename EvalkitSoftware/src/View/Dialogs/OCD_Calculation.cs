using System;
using System.Windows.Forms;
using SensorModule;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Over-current detection threshold: the ODAC code (MainWindow.cODAC_DataToSend bits) that sets
    /// the comparator for a current at a sensitivity. One ODAC step is cConv_ODAC * cSensitivityODAC
    /// mV of sensor output, so code = I * sensitivity / (cConv_ODAC * cSensitivityODAC).
    /// </summary>
    public partial class OCD_Calculation : Form
    {
        private currentSensor mDevice;

        public OCD_Calculation(ref currentSensor device)
        {
            InitializeComponent();
            Icon = Resources.cs_icon;
            mDevice = device;
            if (configClass.mvPerAmpSensor1 > 0)
                tbSensitivity.Text = configClass.mvPerAmpSensor1.ToString("0.###");
        }

        /// <summary>
        /// Rounded ODAC code for currentA at sensitivitymVperA. Example: 20 A at 12.046 mV/A give
        /// 240.92 mV, code 20.
        /// </summary>
        public static long calculateODAC(double currentA, double sensitivitymVperA)
        {
            return (long)Math.Round(Math.Abs(currentA) * sensitivitymVperA / (MainWindow.cConv_ODAC * MainWindow.cSensitivityODAC));
        }

        /// <summary>
        /// The current at which the comparator of an ODAC code trips.
        /// </summary>
        public static double thresholdCurrent(long code, double sensitivitymVperA)
        {
            return code * MainWindow.cConv_ODAC * MainWindow.cSensitivityODAC / sensitivitymVperA;
        }

        private void bCalculate_Click(object sender, EventArgs e)
        {
            double current = configClass.convertTextToFloat(tbCurrent);
            double sensitivity = configClass.convertTextToFloat(tbSensitivity);
            if (current == 0 || sensitivity <= 0)
            {
                MessageBox.Show("Enter the threshold current [A] (not 0) and the sensitivity [mV/A] (above 0).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long code = calculateODAC(current, sensitivity);
            long maxCode = (1L << (int)MainWindow.cODAC_DataToSend) - 1;
            if (code > maxCode)
            {
                MessageBox.Show("The threshold is above the ODAC range (code " + code + " > " + maxCode + ", " + thresholdCurrent(maxCode, sensitivity).ToString("0.00") + " A at most).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tbODAC.Text = code.ToString() + " (0x" + code.ToString("X2") + ")";
            tbThreshold.Text = thresholdCurrent(code, sensitivity).ToString("0.00");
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
