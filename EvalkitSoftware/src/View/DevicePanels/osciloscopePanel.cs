/*
 * Holds the triggered readout's settings and shows the per-sensor averages. The constructor fixes
 * each chart's X axis to one capture and picks default selections. The getters hand the current
 * choices to the caller as UInt16 values. Changing the capture time rewrites
 * configClass.samplingRate. EnableBoxes and updateAverages can be called from any thread.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SensorModule;

namespace EvalkitSoftware.View.DevicePanels
{
    /// <summary>
    /// Trigger settings of the triggered readout (threshold, sensor, edge, capture time) and the
    /// average current of each sensor over the last capture. The charts get one capture of 10000
    /// samples on their X axis.
    /// </summary>
    public partial class osciloscopePanel : UserControl
    {
        private const int cSamplesPerCapture = 10000;
        // Capture time of each entry of cbCaptureTime, in ms.
        private readonly int[] cCaptureTimesMs = { 100, 1000, 10000 };

        private delegate void dEnableBoxes(bool enable);
        private delegate void dUpdateAverages(float s1, float s2, float s3);

        public osciloscopePanel(ref Chart sensor1, ref Chart sensor2, ref Chart sensor3)
        {
            InitializeComponent();
            foreach (Chart c in new Chart[] { sensor1, sensor2, sensor3 })
            {
                c.ChartAreas[0].AxisX.Minimum = 0;
                c.ChartAreas[0].AxisX.Maximum = cSamplesPerCapture;
            }
            cbSensor.SelectedIndex = 0;
            cbEdge.SelectedIndex = 0;
            // Setting SelectedIndex raises cbCaptureTime_SelectedIndexChanged, which is wired in
            // InitializeComponent, so construction already sets configClass.samplingRate to 10000
            // samples/s.
            cbCaptureTime.SelectedIndex = 1;
        }

        public void EnableBoxes(bool enable)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once, so the calling
                // worker never waits for the UI.
                BeginInvoke(new dEnableBoxes(EnableBoxes), new object[] { enable });
                return;
            }
            nudThreshold.Enabled = enable;
            cbSensor.Enabled = enable;
            cbEdge.Enabled = enable;
            cbCaptureTime.Enabled = enable;
        }

        public void updateAverages(float s1, float s2, float s3)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dUpdateAverages(updateAverages), new object[] { s1, s2, s3 });
                return;
            }
            tbAverageS1.Text = s1.ToString("0.000");
            tbAverageS2.Text = s2.ToString("0.000");
            tbAverageS3.Text = s3.ToString("0.000");
        }

        public UInt16 getThreshold()
        {
            // nudThreshold is limited to 0..3300 mV, which fits a UInt16.
            return (UInt16)nudThreshold.Value;
        }

        public UInt16 getSelectedSensor()
        {
            return (UInt16)cbSensor.SelectedIndex;
        }

        public UInt16 getEdgeSelected()
        {
            return (UInt16)cbEdge.SelectedIndex;
        }

        public UInt16 getCaptureTime()
        {
            // Returns the combo index 0..2, not milliseconds; cCaptureTimesMs maps an index to its
            // time.
            return (UInt16)cbCaptureTime.SelectedIndex;
        }

        public void updateSamplingRate()
        {
            // For example, "100 ms" gives 10000 * 1000 / 100 = 100000 samples/s, and "10 s" gives
            // 1000.
            configClass.samplingRate = (cSamplesPerCapture * 1000 / cCaptureTimesMs[cbCaptureTime.SelectedIndex]).ToString() + " samples/s";
        }

        private void cbCaptureTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSamplingRate();
        }
    }
}
