using System;
using System.Windows.Forms;
using HelperLibrary;
using ProgrammerModule;
using SensorModule;
using EvalkitSoftware.Properties;
using EvalkitSoftware.View.SettingsPanels;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// "Basic Configuration (F2)": the basic EEPROM settings of each sensor, shown by the
    /// basicSettings panel it hosts.
    /// </summary>
    public partial class simplifiedEEPROM : Form
    {
        private currentSensor mDevice;
        private Logger mLog;
        private Programmer mProgrammer;
        private basicSettings mSettings;

        public simplifiedEEPROM(ref currentSensor device, ref Logger log, ref Programmer programmer)
        {
            InitializeComponent();
            this.Icon = Resources.cs_icon;
            mDevice = device;
            mLog = log;
            mProgrammer = programmer;

            mSettings = new basicSettings(ref mDevice);
            mSettings.Dock = DockStyle.Fill;
            this.Controls.Add(mSettings);
        }

        /// <summary>
        /// Built and disposed unshown by the readouts and the calibration: with readOnly set it
        /// only reads each sensor's output mode into configClass.outputModeEEPS1..3 and lets a
        /// failed read throw to the caller. Without it, it is the dialog above.
        /// </summary>
        public simplifiedEEPROM(ref currentSensor device, bool readOnly)
        {
            InitializeComponent();
            mDevice = device;
            if (readOnly)
            {
                basicSettings.readAllSensors(mDevice);
            }
            else
            {
                mSettings = new basicSettings(ref mDevice);
                mSettings.Dock = DockStyle.Fill;
                this.Controls.Add(mSettings);
            }
        }

        /// <summary>
        /// Escape closes the dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
