/*
 * Shows a fixed help text on the cross coupling matrix S: the constructor fills the label once
 * InitializeComponent has built it, and the OK button closes the form.
 */
using System;
using System.Windows.Forms;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// Help for the S11..S33 matrix fields of the PCB EEPROM dialog (extEEPROM).
    /// </summary>
    public partial class crossCouplingHelp : Form
    {
        public crossCouplingHelp()
        {
            // Must come first, because lbHelp is created here and setting its text before this
            // call would hit a null field.
            InitializeComponent();
            this.Icon = Resources.cs_icon;
            // Line breaks are \r\n pairs, and the equations are indented with spaces only.
            lbHelp.Text =
                "Cross coupling matrix S (S11 ... S33), in mV/A\r\n\r\n" +
                "With three current rails close together, each sensor also sees the field of the " +
                "other two rails. Its output voltage is then\r\n\r\n" +
                "    Vs - Vr - Voff = S * I\r\n\r\n" +
                "and the currents are recovered as\r\n\r\n" +
                "    I = S^-1 * (Vs - Vr - Voff)\r\n\r\n" +
                "Vs: output voltage of each sensor, Vr: its reference voltage, Voff: its offset, " +
                "I: the three rail currents.\r\n\r\n" +
                "Sij is the output of sensor i in mV per A flowing in rail j. The diagonal " +
                "(S11, S22, S33) is each sensor's own sensitivity; the other entries are the " +
                "coupling between rails and are 0 for a board without cross talk.\r\n\r\n" +
                "Example: S11 = S22 = S33 = 10 and all other entries 0 give three independent " +
                "sensors of 10 mV/A.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Enter also reaches this handler, since btnClose is the form's AcceptButton.
            Close();
        }
    }
}
