using System.Windows.Forms;
using SensorModule;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Program name and the firmware version read from the board when it was connected.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            lProgram.Text = Application.ProductName;
            lFwVersion.Text = "Firmware version: " + (configClass.fwVersion ?? "-");
        }
    }
}
