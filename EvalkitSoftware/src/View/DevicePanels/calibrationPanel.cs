using System.Windows.Forms;
using SensorModule;

namespace EvalkitSoftware.View.DevicePanels
{
    /// <summary>
    /// Panel of the single code word calibration mode, which the mode list does not offer.
    /// </summary>
    public partial class calibrationPanel : UserControl
    {
        private currentSensor mDevice;

        public calibrationPanel(ref currentSensor sensor)
        {
            InitializeComponent();
            mDevice = sensor;
        }
    }
}
