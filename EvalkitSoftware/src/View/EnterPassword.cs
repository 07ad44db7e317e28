using System;
using System.Windows.Forms;

namespace EvalkitSoftware.View
{
    /// <summary>
    /// Asks for a password and hands it to the caller in Password; it checks nothing itself.
    /// </summary>
    public partial class EnterPassword : Form
    {
        public string Password = "";

        public EnterPassword()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Password = tbPassword.Text;
            Close();
        }
    }
}
