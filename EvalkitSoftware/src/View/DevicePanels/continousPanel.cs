using System;
using System.Windows.Forms;
using SensorModule;

namespace EvalkitSoftware.View.DevicePanels
{
    /// <summary>
    /// Values of the continuous readout. updateCurrent and updateTB are called from the readout
    /// worker while the UI thread may be waiting for that worker, so they post with BeginInvoke.
    /// </summary>
    public partial class continousPanel : UserControl
    {
        private delegate void dUpdateCurrent(float[] current);
        private delegate void dUpdateTB(contReadFrame frame);

        public continousPanel()
        {
            InitializeComponent();
            cbCrossTalk.Checked = configClass.crossTalk;
        }

        /// <summary>
        /// Average current per sensor in A, index 0 to 2.
        /// </summary>
        public void updateCurrent(float[] current)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dUpdateCurrent(updateCurrent), new object[] { current });
                return;
            }
            tbCurrentS1.Text = current[0].ToString("0.000");
            tbCurrentS2.Text = current[1].ToString("0.000");
            tbCurrentS3.Text = current[2].ToString("0.000");
        }

        /// <summary>
        /// Vout and Vref of the latest frame in V.
        /// </summary>
        public void updateTB(contReadFrame frame)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dUpdateTB(updateTB), new object[] { frame });
                return;
            }
            tbVoutS1.Text = frame.getVadcSensor1V().ToString("0.000");
            tbVrefS1.Text = frame.getVrefSensor1V().ToString("0.000");
            tbVoutS2.Text = frame.getVadcSensor2V().ToString("0.000");
            tbVrefS2.Text = frame.getVrefSensor2V().ToString("0.000");
            tbVoutS3.Text = frame.getVadcSensor3V().ToString("0.000");
            tbVrefS3.Text = frame.getVrefSensor3V().ToString("0.000");
        }

        /// <summary>
        /// Frames decoded from now on correct the currents with the external EEPROM's S matrix.
        /// </summary>
        private void cbCrossTalk_CheckedChanged(object sender, EventArgs e)
        {
            configClass.crossTalk = cbCrossTalk.Checked;
        }
    }
}
