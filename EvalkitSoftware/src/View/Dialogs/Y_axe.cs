using System;
using System.Windows.Forms;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Asks for the Y axis limits; cancelled, the given limits stay.
    /// </summary>
    public partial class Y_axe : Form
    {
        public float MinimumY_axe;
        public float MaximumY_axe;

        public Y_axe(float min, float max)
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            MinimumY_axe = min;
            MaximumY_axe = max;
            // Both limits must lie within ±100000, the controls' range, or setting Value throws.
            nudMinimum.Value = (decimal)min;
            nudMaximum.Value = (decimal)max;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Only OK overwrites the limits given to the constructor.
            MinimumY_axe = (float)nudMinimum.Value;
            MaximumY_axe = (float)nudMaximum.Value;
            Close();
        }
    }
}
