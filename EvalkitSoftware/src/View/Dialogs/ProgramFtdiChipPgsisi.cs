using System.Windows.Forms;
using FTDIDeviceModule;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Names the FTDI chip of a programmer board to be programmed.
    /// </summary>
    public partial class ProgramFtdiChipPgsisi : Form
    {
        private FTDIDevice mDevice;

        public ProgramFtdiChipPgsisi(ref FTDIDevice device)
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            mDevice = device;
            lDevice.Text = "FTDI chip: product ID " + mDevice.ProductId + ", location " + mDevice.LocationID;
        }
    }
}
