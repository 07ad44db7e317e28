using System;
using System.Windows.Forms;
using HelperLibrary;

namespace EvalkitSoftware.View
{
    /// <summary>
    /// Lists every entry the Logger raises. The Logger calls from the logging thread, so entries
    /// are handed to this window's thread.
    /// </summary>
    public partial class LogWindow : Form
    {
        private delegate void dAddEntry(string entry);

        public LogWindow()
        {
            InitializeComponent();
            Icon = Properties.Resources.cs_icon;
            Singleton<Logger>.Instance.logEventHandler += Logger_logEventHandler;
        }

        private void Logger_logEventHandler(object sender, LoggerEventArgs e)
        {
            AddEntry("[" + DateTime.Now.ToLongTimeString() + "] [" + e.LogLvl + "] " + e.LogText);
        }

        private void AddEntry(string entry)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dAddEntry(AddEntry), new object[] { entry });
                return;
            }
            lbLog.Items.Add(entry);
        }

        private void LogWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            Singleton<Logger>.Instance.logEventHandler -= Logger_logEventHandler;
        }
    }
}
