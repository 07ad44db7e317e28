using System;
using System.Windows.Forms;
using SensorModule;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Sets the sensitivity of each sensor (mV/A) that the external EEPROM gives otherwise; the
    /// currents of every readout are computed with it.
    /// </summary>
    public partial class SensitivitySettings : Form
    {
        private const decimal cDefaultMvPerAmp = 10;
        private currentSensor mDevice;

        public SensitivitySettings()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            nudS1.Value = configClass.mvPerAmpSensor1 > 0 ? (decimal)configClass.mvPerAmpSensor1 : cDefaultMvPerAmp;
            nudS2.Value = configClass.mvPerAmpSensor2 > 0 ? (decimal)configClass.mvPerAmpSensor2 : cDefaultMvPerAmp;
            nudS3.Value = configClass.mvPerAmpSensor3 > 0 ? (decimal)configClass.mvPerAmpSensor3 : cDefaultMvPerAmp;
        }

        public SensitivitySettings(ref currentSensor sensor) : this()
        {
            mDevice = sensor;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            configClass.mvPerAmpSensor1 = (float)nudS1.Value;
            configClass.mvPerAmpSensor2 = (float)nudS2.Value;
            configClass.mvPerAmpSensor3 = (float)nudS3.Value;
            Close();
        }
    }
}
