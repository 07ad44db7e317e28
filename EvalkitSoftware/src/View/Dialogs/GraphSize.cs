using System;
using System.Windows.Forms;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Asks for the graph size in pixels; cancelled, the defaults stay.
    /// </summary>
    public partial class GraphSize : Form
    {
        public int mGraphWidth = 600;
        public int mGraphHeight = 400;

        public GraphSize()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            nudWidth.Value = mGraphWidth;
            nudHeight.Value = mGraphHeight;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            mGraphWidth = (int)nudWidth.Value;
            mGraphHeight = (int)nudHeight.Value;
            Close();
        }
    }
}
