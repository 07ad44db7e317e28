using System.Windows.Forms;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Shown while a longer operation runs.
    /// </summary>
    public partial class LoadingForm : Form
    {
        public LoadingForm()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
        }
    }
}
