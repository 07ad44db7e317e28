/*
 * Runs the main window of the evaluation kit: it connects to a programmer, flashes its firmware,
 * checks for an external EEPROM and then builds a panel for the chosen current sensor. An outside
 * owner subscribes to GuiProgrammerChangedEventHandler and calls ConnectToProgrammer,
 * DisconnectProgrammer and ChangeProgrammerList, possibly from worker threads; each of these
 * re-posts itself onto the UI thread with BeginInvoke. ConnectToProgrammer leads to StartFirmware,
 * which fills and shows cbSensor. Showing cbSensor fires cbSensor_VisibleChanged, which flashes
 * firmware, probes the EEPROM and may preselect a sensor. Selecting a sensor runs CreateAndSetGui,
 * which creates mDevice and the device panel and enables the menu. Menu items and function keys
 * then open modal dialogs that share mProgrammer and mDevice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.IO;

using HelperLibrary;
using EvalkitSoftware;
using EvalkitSoftware.Events;
using ProgrammerModule;
using SensorModule;
using System.Drawing;
using EvalkitSoftware.View.Dialogs;
using EvalkitSoftware.View.DevicePanels;
using MemoryModule;
using EvalkitSoftware.FW_Commands;
using Microsoft.Win32;
using System.Security;

namespace EvalkitSoftware.View
{
    // The main window class for the EvalkitSoftware
    internal class MainWindow : System.Windows.Forms.Form
    {
        #region Variables, Consts and Definitions

        // Basic Variables
        // Programmer
        private Programmer mProgrammer;

        // Logger Class
        private Logger mLog;

        // Device Array and Variables
        private currentSensor mDevice;    // Device Class 

        // Terminating Variables
        private System.Threading.AutoResetEvent mMainWindowsRefreshThreadStop
            = new AutoResetEvent(false);

        // WorkerThread Delegated Function declarations
        private delegate void dChangeChannelList(object[] ChannelList);
        /// <summary>
        /// Each delegate matches a method that calls itself again through BeginInvoke when it runs
        /// off the UI thread, so the object[] passed with it must list the arguments in the
        /// method's parameter order.
        /// </summary>
        private delegate void dChangeProgrammerList(string[] programmerNames);
        private delegate void dChangeSensorList(string[] sensorNames);
        /// <summary>
        /// Despite its name, this delegate carries ConfigureGuiForDevice for any UserControl, not
        /// only one sensor family.
        /// </summary>
        private delegate void dConfigureGuiForTLE499x(UserControl TabPage);
        private delegate void dConnectToProgrammer(ref Programmer programmer);
        private delegate void dDisconnectProgrammer(bool Closing, bool ConnectionLost);
        private delegate void dDisplayCriticalError(string Message);
        private delegate void dResetGui();
        private delegate void dSetColor(Control c, Color col);
        private delegate void dSetTextbox(TextBox tb, string txt);
        private delegate void dTRunProgessWindow();

        // Thread Communication between workerthread and GUI
        private Thread mRefreshThreadMainWindows;

        #endregion

        // Colors
        private readonly System.Drawing.Color ErrorColor = System.Drawing.Color.FromArgb(227, 0, 52);
        /// <summary>
        /// Same RGB as the background the designer gives lbMainTitle, tbSensor, tbProtocol and
        /// tbDesignStep.
        /// </summary>
        private readonly System.Drawing.Color TintColor = System.Drawing.Color.FromArgb(200,216,230);

        #region Delegates
        /// <summary>
        /// Subscribers receive a programmer name and a flag: true asks to connect and false asks to
        /// disconnect, while a null name with true asks for a list refresh.
        /// </summary>
        public delegate void dGuiProgrammerChangedEvent(object sender, GuiProgrammerChangedEventArgs e);
        /// <summary>
        /// Only bConnectProg_Click checks this event for null, so the other raise sites need a
        /// subscriber to be attached before the user can reach them.
        /// </summary>
        public event dGuiProgrammerChangedEvent GuiProgrammerChangedEventHandler;

        #endregion

        #region MainWindows
        // Active device panel
        private IMainPanel MainPanel;

        // string for the "no selection"
        private const string none = "<<none>>";

        /// <summary>
        /// The record passed in is only stored; the constructor configures static state and menu
        /// visibility before any programmer is known.
        /// </summary>
        public MainWindow(MemoryRestoreRecord memRec)
        {
            // The designer controls must exist before SetTooltipText and the property assignments
            // below use them.
            InitializeComponent();
            this.Icon = EvalkitSoftware.Properties.Resources.cs_icon;

            // Tooltipps
            SetTooltipText();

            // The process-wide logger; the same instance is later passed by ref to devices and
            // flashers and copied into configClass.mLog.
            mLog = Singleton<Logger>.Instance;

            // Creates the settings folder up front so later code that reads or writes settings
            // finds it.
            CheckDirectories();

            this.mMemRec = memRec;
            tmiMemory.Visible = true;
            // The sensitivity item stays hidden; the SensitivitySettings dialog is reached from
            // showSensSettings after EEPROM detection instead.
            sensitivitySettingsToolStripMenuItem.Visible = false;


            // Stays false until cbSensor_VisibleChanged or showSensSettings records the result of
            // the EEPROM probe.
            SensorModule.configClass.extEEPROMPresent = false;

            return;
        }
        /// <summary>
        /// Zeros the six static Aout and Vref calibration values in configClass for indices S1 to
        /// S3.
        /// </summary>
        private void initCalibrationData()
        {
            SensorModule.configClass.calibAoutS1 = 0;
            SensorModule.configClass.calibAoutS2 = 0;
            SensorModule.configClass.calibAoutS3 = 0;

            SensorModule.configClass.calibVrefS1 = 0;
            SensorModule.configClass.calibVrefS2 = 0;
            SensorModule.configClass.calibVrefS3 = 0;
        }
        /// <summary>
        /// May be called from any thread; BeginInvoke queues the box so a worker caller is not
        /// blocked while the user reads it.
        /// </summary>
        public void DisplayCriticalError(string Message)
        {
            // Open ErrorMessage even if this was called from a non GUI thread
            if (InvokeRequired)
            {
                BeginInvoke(new dDisplayCriticalError(DisplayCriticalError), new object[] { Message });
                return;
            }
            // Open ErrorMessage
            MessageBox.Show(this, Message, "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Programmer has been connected
        public void ConnectToProgrammer(ref Programmer programmer)
        {
            // When re-posted, the programmer is placed into the object[] argument array and the UI
            // thread receives it from there.
            if (InvokeRequired)
            {
            	BeginInvoke(new dConnectToProgrammer(ConnectToProgrammer), new object[] {programmer});
            	return;
            }
            mLog.Log("GUI Connected to Programmer", Logger.LogLevel.INFORMATION);
            
            // Every later device, dialog and flash operation in this window goes through this
            // field.
            mProgrammer = programmer;
          
            // Display Programmer Name in Title
            this.Text = mProgrammer.ToString();
            // Resets the connection and shows the sensor selector, which in turn starts firmware
            // flashing through cbSensor_VisibleChanged.
            StartFirmware();
        }

        // Programmer has been disconnected
        public void DisconnectProgrammer(bool Closing, bool ConnectionLost)
        {
            // Tears down the connection on the UI thread and then either closes the form or
            // returns it to the unconnected layout.
            if (InvokeRequired)
            {
            	BeginInvoke(new dDisconnectProgrammer(DisconnectProgrammer), new object[] {Closing, ConnectionLost});
            	return;
            }
            // delete programmer object
            {
                // Save Name for Error Message;
                string ErrorStr = "Connection lost to " + mProgrammer.ToString();

                // The error text was built first because mProgrammer is cleared further down.
                mLog.Log("GUI Disconnected to Programmer", Logger.LogLevel.INFORMATION);

                // Shutdown Worker Thread
                try
                {
                    
                    // Stop Main Window Refresh thread
                    TerminateRefreshThreadMainWindow();
                    
                    // Close Connection to programmer
                    mProgrammer.CloseConnection();

                }
                catch (Exception ex)
                {
                    // Failures while stopping the thread or closing the port are only logged, so
                    // the GUI state below is still reset.
                    mLog.Log("Disconnecting programmer, ignoring error: " + ex.Message, Logger.LogLevel.INFORMATION);
                }
                // Clearing these references and disabling the menu strip also turns off the F1–F12
                // shortcuts in ProcessCmdKey, leaving only F11.
                mProgrammer = null;
                mDevice = null;
                menuStrip1.Enabled = false;
                if (ConnectionLost)
                { 
                    // The message box runs on its own thread so this UI-thread handler returns at
                    // once without waiting for the user to confirm.
                    Thread ErrorThread = new Thread(delegate()
                    {
                        MessageBox.Show(ErrorStr);
                    });
                    ErrorThread.Start();
                }
            }
            // clear internal state variables
            this.Text = "EvalkitSoftware";
            // Display End Message if Close by User
            if (Closing || SupressedClosing)
            {
                // Close runs again here with mProgrammer now null, so MainWindow_FormClosing skips
                // its cancel branch on this pass.
                Close();
            }
            else
            {
                // Reset Gui
                ResetGui();
            }
        }

        // Changes Programmerslist
        public void ChangeProgrammerList(string[] programmerNames)
        {
            // Replaces the whole list and re-enables bRefresh, which bConnectProg_Click disabled
            // when the refresh was requested.
            if (InvokeRequired)
            { 
                BeginInvoke(new dChangeProgrammerList(ChangeProgrammerList), new object[] {programmerNames});
                return;
            }
            // Change List
            lbProgrammer.Items.Clear();
            // Clearing first means an entry selected earlier is gone; the connect buttons follow
            // through lbProgrammer_SelectedIndexChanged.
            lbProgrammer.Items.AddRange(programmerNames);
            // Enable Refresh Button
            bRefresh.Enabled = true;
        }
        /// <summary>
        /// Fills the sensor selector with device names from the DeviceList setting; clearing drops
        /// any current selection.
        /// </summary>
        private void ChangeChannelList(object[] ChannelList)
        {
            // Update List if called from non-GUI thread
            if (InvokeRequired)
            {
            	BeginInvoke(new dChangeChannelList(ChangeChannelList), new object[] { ChannelList });
            	return;
            }
            // Update List
            cbSensor.Items.Clear();
            cbSensor.Items.AddRange(ChannelList);
        }

        // GUI Properties
        // Delegated functions
        private void SetBackColor(Control c, Color col)
        {
            // Set Backcolor even if this was called from a non GUI thread
            if (InvokeRequired)
            {
                // Queues the change for the UI thread and returns; the color is applied later, not
                // before this call returns.
                BeginInvoke(new dSetColor(SetBackColor), new object[] { c, col });
                return;
            }
            c.BackColor = col;
        }

        /// <summary>
        /// Same marshalling pattern as SetBackColor, for the text of any TextBox.
        /// </summary>
        private void SetTextbox(TextBox tb, string txt)
        {
            // Set Text if this was called from a non GUI Thread
            if (InvokeRequired)
            {
                BeginInvoke(new dSetTextbox(SetTextbox), new object[] { tb, txt });
                return;
            }
            tb.Text = txt;
        }
        // Set Tooltiptext
        private void SetTooltipText()
        {
            // The tooltip texts describe the intended role of each sidebar control.
            toolTipMainWindows.SetToolTip(bConnectProg, "Connect to the selected programmer");
            toolTipMainWindows.SetToolTip(bDiscProgrammer, "Disconnect from the selected programmer");
            toolTipMainWindows.SetToolTip(bRefresh, "Refreshes the available programmers list");
            toolTipMainWindows.SetToolTip(lbProgrammer, "List of available programmers");
            toolTipMainWindows.SetToolTip(tbSensor, "Connected sensor type");
            toolTipMainWindows.SetToolTip(cbSensor, "Selects the channel of the two sensor mounts");
            toolTipMainWindows.SetToolTip(tbProtocol, "Current output protocol of the sensors");
            toolTipMainWindows.SetToolTip(tbDesignStep, "Last error from the programmer");
        }

        #endregion

        private void tRunProgressWindow()
        {
        }

        private void ConfigProgrammer()
        {
            // Configuration failures are caught below: the error is shown, a disconnect request
            // with false is raised, and the GUI is reset.
            try
            {
                Thread showWindow = new Thread(new ThreadStart(tRunProgressWindow));
                showWindow.Start();
                ConfigureProgrammer();
                mLog.Log("Configuration finished", Logger.LogLevel.INFORMATION);
                
            }
            catch (Exception ex)
            {
                // Couldn't configure device correctly
                DisplayCriticalError("Can't configure device: " + ex.Message);
                // Notify Programmer that GUI didn't accept it
                GuiProgrammerChangedEventHandler(this, new GuiProgrammerChangedEventArgs(mProgrammer.ToString(), false));
                ResetGui();
                return;
            }

        }
        /// <summary>
        /// Loads the daughterboard configuration from DaughterBoardConfigPath into the programmer.
        /// </summary>
        private void ConfigureProgrammer()
        {
            mLog.Log("Configuring Firmware", Logger.LogLevel.INFORMATION);
            
            // Now configure the daughterboard    
            mProgrammer.ConfigureProgrammerForDevice(Path.GetFullPath(EvalkitSoftware.Properties.Settings.Default.DaughterBoardConfigPath));
        }
        /// <summary>
        /// Path.GetFullPath resolves a relative setting against the current working directory, so
        /// the folder depends on where the process was started.
        /// </summary>
        private void CheckDirectories()
        {
            // Check if application settings folder exits, create if not 
            if (!Directory.Exists(Path.GetFullPath(EvalkitSoftware.Properties.Settings.Default.ApplicationSettingPath)))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(Path.GetFullPath(EvalkitSoftware.Properties.Settings.Default.ApplicationSettingPath));
            }
        }
        /// <summary>
        /// Places a device panel into the main layout on the UI thread and sets the sidebar labels
        /// for it.
        /// </summary>
        private void ConfigureGuiForDevice(UserControl MainPanel)
        {
            if (InvokeRequired)
            {
            	BeginInvoke(new dConfigureGuiForTLE499x(ConfigureGuiForDevice), new object[] {MainPanel});
            	return;
            }
            // Anchoring on all four sides lets the panel stretch with its table cell.
            MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            // Column 1, row 0 of tlpMain; column 0 holds the sidebar added by the designer.
            tlpMain.Controls.Add(MainPanel, 1, 0);
            
            // Forces a layout pass so the new panel is sized before SetNewMainPanel configures it.
            tlpMain.PerformLayout();

            // Config Labels
            tbSensor.Text = "Current Sensor";
            tbProtocol.Text = "Analog Interface ";


        }

        /// <summary>
        /// Removes the current device panel and returns the sidebar to its connect-only state.
        /// </summary>
        private void ResetGuiSensor()
        {
            // Reset Gui for with sensor
            tlpMain.Controls.Remove((UserControl)this.MainPanel);

            cbSensor.Items.Clear();
            cbSensor.Enabled = true;
            // Hiding cbSensor raises VisibleChanged with Visible false, which
            // cbSensor_VisibleChanged ignores except for the cursor.
            SetSensorSelectVisible(false);

            // General
            tbProtocol.Text = "";
            tbDesignStep.Visible = false;
            lbDesignStep.Visible = false;
        }
        /// <summary>
        /// Shows or hides the protocol label and text box together.
        /// </summary>
        private void SetSensorGuiElementsVisible(bool Visible)
        {
            // Visible Labels
            lProtocol.Visible = Visible;
            tbProtocol.Visible = Visible;
        }
        /// <summary>
        /// Can be called from any thread; the reset always runs on the UI thread.
        /// </summary>
        private void ResetGui()
        {
            if (InvokeRequired)
            {
                    BeginInvoke(new dResetGui(ResetGui));
                    return;
            }
            // ## Clean Status Box ##
            tbSensor.Text = "";
            // Remove channels
            ResetGuiSensor();
        }
           
        /// <summary>
        /// Stops the refresh thread if one is stored: Set signals the stop event, Join waits for
        /// the thread to end, and Reset clears the event for the next thread.
        /// </summary>
        private void TerminateRefreshThreadMainWindow()
        {
            // Stop and Terminate Thread, if running
            if (mRefreshThreadMainWindows != null)
            {
                mLog.Log("Terminating RefreshThread of Mainwindows", Logger.LogLevel.INFORMATION);
                // Set Event Object, which will terminate Thread
                mMainWindowsRefreshThreadStop.Set();
                // Wait for Termination of Thread
                mRefreshThreadMainWindows.Join();
                // Reset stop event
                mMainWindowsRefreshThreadStop.Reset();
                // Clearing the field makes further calls no-ops, so several teardown paths can
                // call this safely in sequence.
                mRefreshThreadMainWindows = null;
            }
        }
        #region BasisSensorfunctions
        /// <summary>
        /// Enables or disables the connect and disconnect buttons together.
        /// </summary>
        private void EnableConButtons(bool Enable)
        {
            bConnectProg.Enabled = Enable;
            bDiscProgrammer.Enabled = Enable;
        }
        /// <summary>
        /// Only acts when firmware has started: it restarts the port by closing and reopening it
        /// and then clears the sensor GUI without sending device commands.
        /// </summary>
        private void ResetProgrammer()
        {
            if (mProgrammer.FirmwareStarted)
            {
                TerminateRefreshThreadMainWindow();
                // Restart Communication
                mProgrammer.CloseConnection();
                mProgrammer.OpenConnection();
                // Do not Start device on startup
                // The Idea is to avoid sending commands in case another programm wants to allow programmer interaction
                ResetGuiSensor();
            }
        }
        /// <summary>
        /// Making cbSensor visible is what starts the firmware flashing sequence in
        /// cbSensor_VisibleChanged.
        /// </summary>
        private void SetSensorSelectVisible(bool Visible)
        {
            lSensor.Visible = Visible;
            cbSensor.Visible = Visible;

        }
        #endregion

        #region SensorControl
        /// <summary>
        /// The panel must already be in tlpMain (through ConfigureGuiForDevice) before
        /// ConfigForDevices is called on it.
        /// </summary>
        private void SetNewMainPanel(IMainPanel NewMainPanel)
        {
            MainPanel = NewMainPanel;
            MainPanel.ConfigForDevices();
        }
        /// <summary>
        /// Rebuilds the device and its panel for the sensor type selected in cbSensor; any other
        /// entry only removes the old panel.
        /// </summary>
        private void CreateAndSetGui()
        {
            if (MainPanel != null)
            {
                // Remove Old Panel
                MainPanel.ResetGuiDeviceSettings();
                this.tlpMain.Controls.Remove((UserControl)MainPanel);
            }

            // Selection is matched against each sensor class's sSensorType string, so the
            // DeviceList setting must use exactly those texts.
            if (cbSensor.SelectedItem.ToString() == SensorModule.TLE4971.sSensorType)
            {
                // Initialize GUI
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Device Settup
                if (mDevice != null)
                {
                    // The previous device object is dropped before a new one is built for the same
                    // programmer.
                    mDevice = null;
                }

                // Device Settup
                TLE4971.MemConfigSearchPath = Path.GetFullPath(EvalkitSoftware.Properties.Settings.Default.DaughterBoardConfigPath);
                // The static MemConfigSearchPath is set before construction so the new device can
                // find its memory configuration files.
                mDevice = new TLE4971(ref mProgrammer, ref mLog);
                // If init fails, the cursor is restored and a message is shown, while the menu
                // strip keeps its earlier state.
                if (mDevice.init())
                {
                    // Other modules read the programmer and logger through these static fields
                    // rather than receiving them directly.
                    configClass.mPrg = mProgrammer;
                    configClass.mLog = mLog;
                    // The panel gets the device and the menu strip by ref, so it can change the
                    // menus of this window.
                    DevicePanels.MainPanel lMainPanel = new DevicePanels.MainPanel(mDevice, ref menuStrip1);
                    ConfigureGuiForDevice(lMainPanel);

                    SetNewMainPanel(lMainPanel);
                    // Enabling the menu strip also enables the function-key shortcuts in
                    // ProcessCmdKey.
                    menuStrip1.Enabled = true; 

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    // Design-step fields are shown only for TLE4972 and are hidden again for
                    // TLE4971.
                    tbDesignStep.Visible = false;
                    lbDesignStep.Visible = false;
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    MessageBox.Show("Init Error", "Init Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if(cbSensor.SelectedItem.ToString() == SensorModule.TLE4972.sSensorType)
            {
                // Unlike the TLE4971 branch, no wait cursor is set here, and a failed init shows
                // no message.
                if (mDevice != null)
                {                   
                    mDevice = null;
                }

                // Device Settup
                TLE4972.MemConfigSearchPath = Path.GetFullPath(EvalkitSoftware.Properties.Settings.Default.DaughterBoardConfigPath);
                // Built the same way as TLE4971, sharing mProgrammer and mLog by ref.
                mDevice = new TLE4972(ref mProgrammer, ref mLog);
                if (mDevice.init())
                {
                    configClass.mPrg = mProgrammer;
                    configClass.mLog = mLog;
                    DevicePanels.MainPanel lMainPanel = new DevicePanels.MainPanel(mDevice, ref menuStrip1);

                    ConfigureGuiForDevice(lMainPanel);

                    SetNewMainPanel(lMainPanel);
                    menuStrip1.Enabled = true;

                    ((TLE4972)mDevice).initMemory();

                    // Shows the version string that the device reported during init.
                    tbDesignStep.Text = mDevice.mSensorVersion;
                    tbDesignStep.Visible = true;
                    lbDesignStep.Visible = true;
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion

        /// <summary>
        /// Before the window closes, tries to return the programmer firmware to its bootloader,
        /// then handles a user close while connected.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mProgrammer != null)
            {
                try
                {

                    // Any exception from this command is swallowed so closing continues even if
                    // the programmer is gone.
                    DeviceFunction resetToBootloader = new FW_Commands.Firmware.resetToBootloader();
                    mProgrammer.AccessFunction(ref resetToBootloader);
                }
                catch
                {

                }
            }
            // For a user close while connected, the close is cancelled and a disconnect is
            // requested; the event runs synchronously before the exit call below.
            if ((mProgrammer != null) && (e.CloseReason == CloseReason.UserClosing))
            {
                e.Cancel = true; // Signal Runtime to not terminate the Programm
                SupressedClosing = true; // Do not start with close Preparation
                // Close Programmer

                GuiProgrammerChangedEventHandler(this, new GuiProgrammerChangedEventArgs(mProgrammer.ToString(), false));
            }
            // Environment.Exit ends the process with code 1 on every path through this handler
            // once the steps above have run.
            Environment.Exit(1);
            
        }

        /// <summary>
        /// Called after a connection: it resets the link, loads the sensor list and shows the
        /// selector; any exception leads to a disconnect request.
        /// </summary>
        private void StartFirmware()
        {
            try
            {
                
                if (mProgrammer != null)
                {
                    ResetProgrammer();
                    // Changing sensor List
                    string[] deviceNames = new string[EvalkitSoftware.Properties.Settings.Default.DeviceList.Count];
                    EvalkitSoftware.Properties.Settings.Default.DeviceList.CopyTo(deviceNames, 0);
                    ChangeChannelList(deviceNames);

                    SetSensorSelectVisible(true);
                }
            }
            catch (Exception ex)
            {
                mLog.Log("Starting Firmware failed: " + ex.Message, Logger.LogLevel.ERROR);
                DisplayCriticalError("Starting Firmware failed: " + ex.Message);
                if (mProgrammer != null)
                {
                    // The disconnect request is raised only when a programmer is still stored,
                    // since its name is needed for the event.
                    GuiProgrammerChangedEventHandler(this, new GuiProgrammerChangedEventArgs(mProgrammer.ToString(), false));
                }
                ResetGui();
            }
        }
        /// <summary>
        /// Returns the result of the normal flash routine; false leads cbSensor_VisibleChanged to
        /// ask for a replug.
        /// </summary>
        private Boolean sendFWToProgrammer()
        {
            FW_Commands.Firmware.flashFirmware flasher = new EvalkitSoftware.FW_Commands.Firmware.flashFirmware(ref mProgrammer, ref mLog);
           
            if (flasher.flashTheFlash())
                return true;
            return false;
        }
        /// <summary>
        /// Any exception from the direct flash path gives false; completing without one gives true.
        /// </summary>
        private Boolean directFlash()
        {
            try
            {
                FW_Commands.Firmware.flashFirmware flasher = new EvalkitSoftware.FW_Commands.Firmware.flashFirmware(ref mProgrammer, ref mLog);
                flasher.directFlash();
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        

        #region GUI Events
        /// <summary>
        /// Entries whose text starts with the ConnectedIndicator setting count as connected, so
        /// exactly one of connect and disconnect is enabled; with no selection both are disabled.
        /// </summary>
        private void lbProgrammer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbProgrammer.SelectedItem != null)
            {
                if (((string)lbProgrammer.SelectedItem).StartsWith(EvalkitSoftware.Properties.Settings.Default.ConnectedIndicator))
                {
                    // Programmer is connected
                    bConnectProg.Enabled = false;
                    bDiscProgrammer.Enabled = true;
                }
                else
                {
                    // Programmer is not connected
                    bConnectProg.Enabled = true;
                    bDiscProgrammer.Enabled = false;
                }
            }
            else
            {
                EnableConButtons(false);
            }
        }

        /// <summary>
        /// Shown modally with this form as owner.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dialogs.About d = new Dialogs.About();
            d.ShowDialog(this);
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        // Connect/Disconnect Programmer + Refresh List
        private void bConnectProg_Click(object sender, EventArgs e)
        {
            // Is this refresh?
            if (sender == bRefresh)
            {
                // Disable/Enable
                bRefresh.Enabled = false;
                // Notify RefreshList
                GuiProgrammerChangedEventHandler(this, new GuiProgrammerChangedEventArgs(null, true));
            }
            else
            {
                // Verify that a programmer has been selected
                if ((GuiProgrammerChangedEventHandler != null) && (lbProgrammer.SelectedItem != null))
                {
                    // Connect or Disconnect?
                    if (sender == bConnectProg)
                    {
                        // Connect
                        GuiProgrammerChangedEventHandler(this,
                            new GuiProgrammerChangedEventArgs((string)lbProgrammer.SelectedItem, true));
                        // Both buttons stay disabled until the selection changes again and
                        // lbProgrammer_SelectedIndexChanged re-evaluates them.
                        EnableConButtons(false);
                    }
                    else if (sender == bDiscProgrammer)
                    {
                        // Disconnect
                        GuiProgrammerChangedEventHandler(this,
                            new GuiProgrammerChangedEventArgs((string)lbProgrammer.SelectedItem, false));
                        // The same disabling applies to disconnect until the owner refreshes the
                        // list or the selection changes.
                        EnableConButtons(false);
                    }

                }

            }
        }
        
        
        // Combo Boxes
        // change sensor if sensor box has been changes
        private void cbSensors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for user picks and also for the SelectedIndex assignments in
            // cbSensor_VisibleChanged and showSensSettings, each rebuilding the device.
            CreateAndSetGui();
        }

        // MENU
        // settings button
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stop refreshing Thread
            TerminateRefreshThreadMainWindow();
            // Needs a device panel already set; it stops the refresh thread and then reconfigures
            // the current panel.
            MainPanel.ConfigForDevices();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through MainWindow_FormClosing like any other close.
            Close();
        }

        

        /// <summary>
        /// Flashing state machine: if the normal flash fails, directFlashNeeded is set and the user
        /// is asked to replug; the next time the selector appears, directFlash is used and the flag
        /// is cleared. For example, first show gives flashed=false and directFlashNeeded=true, and
        /// the next show gives flashed=true and directFlashNeeded=false.
        /// </summary>
        private void cbSensor_VisibleChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            if(cbSensor.Visible)
            {
                // fw send
                if (!directFlashNeeded)
                {
                    if (sendFWToProgrammer())
                    {
                        flashed = true;
                    }
                    else
                    {
                        flashed = false;
                        directFlashNeeded = true;
                        MessageBox.Show("Please disconnect the board and try again!", "Info", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    }
                }           
                else
                {
                    flashed = directFlash();
                    directFlashNeeded = false;
                }
            

                // update FWVersion in register - if the xmc is replugged the data will get lost
                if (flashed)
                {
                    // A fresh flasher writes the firmware version into the programmer's register
                    // after every successful flash, because a replug loses it.
                    FW_Commands.Firmware.flashFirmware flasher = new EvalkitSoftware.FW_Commands.Firmware.flashFirmware(ref mProgrammer, ref mLog);
                    flasher.updateFWVersion();

                    mLog.Log("Finished with FW", Logger.LogLevel.INFORMATION);
                    mLog.Log("Check ext eep presence", Logger.LogLevel.INFORMATION);
                    // Check stuff like ext eep
                    if (checkIfExtEEPROMIsPresent())
                    {
                        SensorModule.configClass.extEEPROMPresent = true;
                        mLog.Log("EEPROM Detected", Logger.LogLevel.INFORMATION);
                        eXTEEPROMToolStripMenuItem.Visible = true;

                        // The EEPROM dialog class is used here only to read the sensor name,
                        // without being shown.
                        extEEPROM extEEPROM = new extEEPROM(ref mProgrammer);

                        // TLI4971
                        if (extEEPROM.getSensorShortName() == "TLI4971")
                        {
                            // Index 0 and 1 assume the DeviceList order; setting the index fires
                            // SelectedIndexChanged and builds the device, and disabling the box
                            // locks the choice.
                            cbSensor.SelectedIndex = 0;
                            cbSensor.Enabled = false;
                        }
                        else if (extEEPROM.getSensorShortName() == "TLE4972")
                        {
                            cbSensor.SelectedIndex = 1;
                            cbSensor.Enabled = false;
                        }
                        else if (extEEPROM.getSensorShortName().Contains("PROG"))
                        {
                            // Names containing PROG open the sensitivity dialog with the EEPROM
                            // marked present; any other name leaves the selector unchanged.
                            showSensSettings(true);
                        }
                    }
                    else
                        showSensSettings(false);
                    
                }
            }
        }

        /// <summary>
        /// Records the EEPROM state, opens the SensitivitySettings dialog modally and then selects
        /// the first sensor entry.
        /// </summary>
        private void showSensSettings(bool eepDetected)
        {
            if (!eepDetected)
            {
                // With no EEPROM, the static flag is cleared, a warning is logged, its menu item
                // is hidden and the cursor is restored.
                SensorModule.configClass.extEEPROMPresent = false;

                
                mLog.Log("EEPROM NOT Detected", Logger.LogLevel.WARNING);
                eXTEEPROMToolStripMenuItem.Visible = false;

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            else
            {
                SensorModule.configClass.extEEPROMPresent = true;
            }

            // Parameterless constructor here, unlike the menu handler, which passes the device.
            SensitivitySettings sensitivitySettingsForm = new Dialogs.SensitivitySettings();
            sensitivitySettingsForm.ShowDialog();

            // Selecting index 0 after the dialog closes triggers CreateAndSetGui for the first
            // device; re-enabling lets the user change it.
            cbSensor.SelectedIndex = 0;
            cbSensor.Enabled = true;
        }

        #endregion
        /// <summary>
        /// Aborts the given thread when one is passed.
        /// </summary>
        private void closeLoadingScreen(Thread th)
        {
            if (th != null)
            {
                th.Abort();
                th = null;
            }
        }

        /// <summary>
        /// Sends the presence command and reads the first returned byte: 1 means present, while 0
        /// or any other value means absent; DataIn needs at least one element.
        /// </summary>
        private bool checkIfExtEEPROMIsPresent()
        {
            DeviceFunction checkIfEEPROMPresent = new SensorModule.Functions.Program_Ext_EEPROM.checkIfEEPROMPresent();
            mProgrammer.AccessFunction(ref checkIfEEPROMPresent);

            if (checkIfEEPROMPresent.DataIn[0] == 1)
                return true;
            else if (checkIfEEPROMPresent.DataIn[0] == 0)
                return false;

            return false;
        }

        /// <summary>
        /// Application.Run starts a message loop for LoadingForm on the calling thread and blocks
        /// it until that form closes.
        /// </summary>
        private void loadWindow()
        {
            System.Windows.Forms.Application.Run(new LoadingForm());
        }

        /// <summary>
        /// The menu handlers below open a modal dialog on the shared device and call resetSensor
        /// once the dialog closes.
        /// </summary>
        private void temperatureReadoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tempReading temperatureReadout = new tempReading(ref mDevice);
            temperatureReadout.ShowDialog();

            // Runs only after ShowDialog returns, so the sensor is reset once per dialog session.
            mDevice.resetSensor();
        }

        private void oCDCalculationToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dialogs.OCD_Calculation ocdCalculation = new OCD_Calculation(ref mDevice);
            ocdCalculation.ShowDialog();

            mDevice.resetSensor();
        }

        private void eXTEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This dialog receives only the programmer, so no sensor reset follows.
            Dialogs.extEEPROM eepromRWDevice = new extEEPROM(ref mProgrammer);
            eepromRWDevice.ShowDialog();
        }

        private void tmiDisplayEep_Click(object sender, EventArgs e)
        {
            // Owned by this form; the device is passed by ref like in the other dialogs.
            EEPMap eepDis = new EEPMap(ref this.mDevice);
            eepDis.ShowDialog(this);

            mDevice.resetSensor();
        }

        private void programByFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            programByFeature programByFeature = new programByFeature(ref mDevice);
            programByFeature.ShowDialog();

            mDevice.resetSensor();
        }

        private void simplifiedEEPROMMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            simplifiedEEPROM simplifiedEEPROMMap = new simplifiedEEPROM(ref mDevice, ref mLog, ref mProgrammer);
            simplifiedEEPROMMap.ShowDialog();

            mDevice.resetSensor();
        }

        private void sensitivitySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This overload passes the device, unlike the call in showSensSettings.
            SensitivitySettings sensitivitySettingsForm = new SensitivitySettings(ref mDevice);
            sensitivitySettingsForm.ShowDialog();

            mDevice.resetSensor();
        }

        // key codes
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape starts a close, but key processing still continues to the base call at the
            // end.
            if (keyData == Keys.Escape)
            {
                Close();

            }
            // shortcuts only if a device and therefore menustrip is enabled
            if (menuStrip1.Enabled)
            {
                // These shortcuts repeat the menu actions and work only while the menu strip is
                // enabled, meaning a device panel exists.
                if (keyData == Keys.F1)
                {
                    // program by feature
                    programByFeature programByFeatureWindow = new programByFeature(ref mDevice);
                    programByFeatureWindow.ShowDialog();

                    mDevice.resetSensor();
                }

                if (keyData == Keys.F2)
                {
                    // simplified eep map
                    simplifiedEEPROM simplifiedEEPROMMapWindow = new simplifiedEEPROM(ref mDevice, ref mLog, ref mProgrammer);
                    simplifiedEEPROMMapWindow.ShowDialog();

                    mDevice.resetSensor();
                }

                if (keyData == Keys.F3)
                {
                    // display EEP
                    EEPMap eepMapWIndow = new EEPMap(ref this.mDevice);
                    eepMapWIndow.ShowDialog(this);

                    mDevice.resetSensor();
                }

                if (keyData == Keys.F4)
                {
                    //OCD
                    Dialogs.OCD_Calculation ocdCalculationWindow = new OCD_Calculation(ref mDevice);
                    ocdCalculationWindow.ShowDialog();

                    mDevice.resetSensor();
                }

                // As in the menu handler, the EEPROM dialog is followed by no sensor reset.
                if (keyData == Keys.F5)
                {
                    // EXT EEPROM
                    Dialogs.extEEPROM extEEPROMWindow = new extEEPROM(ref mProgrammer);
                    extEEPROMWindow.ShowDialog();
                }
                if (keyData == Keys.F6)
                {
                    //Temperature Readout
                    tempReading temperatureReadoutWindow = new tempReading(ref mDevice);
                    temperatureReadoutWindow.ShowDialog();

                    mDevice.resetSensor();
                }

                if (keyData == Keys.F7)
                {
                    // Current Rail Transfer Factor
                    transferFactorEstimation transferFactorEstimationWindow = new transferFactorEstimation(ref this.mDevice);
                    transferFactorEstimationWindow.ShowDialog();

                    mDevice.resetSensor();
                }

                // F12 is checked inside the enabled branch, so About via keyboard needs a device
                // too.
                if (keyData == Keys.F12)
                {
                    // About
                    Dialogs.About d = new Dialogs.About();
                    d.ShowDialog(this);
                }

                if (keyData == Keys.F8)
                {
                    // Register Readout
                    registersReadout registersReadoutWindow = new registersReadout(ref mDevice);
                    registersReadoutWindow.ShowDialog();

                    mDevice.resetSensor();
                }


            }
            else
            {
                // With no device and at least one programmer listed, F11 selects the first entry,
                // which updates the buttons, and requests a connection to it.
                if (keyData == Keys.F11 && lbProgrammer.Items.Count > 0)
                {
                    // select first entry of programmers and try to connect
                    lbProgrammer.SelectedIndex = 0;
                    // Notify Connection
                    GuiProgrammerChangedEventHandler(this,
                         new GuiProgrammerChangedEventArgs((string)lbProgrammer.SelectedItem, true));
                    EnableConButtons(false);
                }
            }
            // Handled keys are still passed to the base class, so its return value decides whether
            // the key counts as processed.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cirremtRailTransferFactorFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Current Rail Transfer Factor
            transferFactorEstimation transferFactorEstimationWindow = new transferFactorEstimation(ref this.mDevice);
            transferFactorEstimationWindow.ShowDialog();

            // The sensor is reset after the transfer-factor dialog closes, the same as for the F7
            // shortcut.
            mDevice.resetSensor();
        }

        private void registerReadoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            registersReadout regReadout = new registersReadout(ref mDevice);
            regReadout.ShowDialog();

            mDevice.resetSensor();
        }

        /// <summary>
        /// No sensor reset follows this dialog, unlike the other device dialogs.
        /// </summary>
        private void calibrateToolboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolboxCalibration calibrateToolbox = new toolboxCalibration(ref mDevice);
            calibrateToolbox.ShowDialog();
        }
        
        /// <summary>
        /// Stops the refresh thread first, then closes the port only when disposing with firmware
        /// started, then releases designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Shut Down Refresh Thread if running
            TerminateRefreshThreadMainWindow();

            // In case a programmer has been connected, close it and free the Port
            if (disposing && (mProgrammer != null) && (mProgrammer.FirmwareStarted == true))
            {
                // Close Programmer Connection
                mProgrammer.CloseConnection();
            }

            if (disposing)
            {
                // Dispose all resources
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Basic Dispose
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: tlpAll stacks the menu, the title bar, a 12-pixel spacer and tlpMain,
        /// whose column 0 holds the sidebar and column 1 receives device panels. The three connect
        /// buttons share one click handler, cbSensor starts hidden with a single None item, and the
        /// menu strip starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbPelrebex = new System.Windows.Forms.PictureBox();
            this.lbMainTitle = new System.Windows.Forms.Label();
            this.toolTipMainWindows = new System.Windows.Forms.ToolTip(this.components);
            this.tlpAll = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSideBar = new System.Windows.Forms.TableLayoutPanel();
            this.lProgrammer = new System.Windows.Forms.Label();
            this.lSensorType = new System.Windows.Forms.Label();
            this.lbProgrammer = new System.Windows.Forms.ListBox();
            this.lSensor = new System.Windows.Forms.Label();
            this.cbSensor = new System.Windows.Forms.ComboBox();
            this.lProtocol = new System.Windows.Forms.Label();
            this.tbProtocol = new System.Windows.Forms.TextBox();
            this.tbDesignStep = new System.Windows.Forms.TextBox();
            this.lbDesignStep = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.bRefresh = new System.Windows.Forms.Button();
            this.bConnectProg = new System.Windows.Forms.Button();
            this.bDiscProgrammer = new System.Windows.Forms.Button();
            this.tbSensor = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensitivitySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.temperatureReadoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerReadoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedEEPROMMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDisplayEep = new System.Windows.Forms.ToolStripMenuItem();
            this.programByFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oCDCalculationToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cirremtRailTransferFactorFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateToolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPelrebex)).BeginInit();
            this.tlpAll.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpSideBar.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pbPelrebex, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMainTitle, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1178, 78);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // pbPelrebex
            // 
            this.pbPelrebex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPelrebex.Image = global::EvalkitSoftware.Properties.Resources.Logo_Pelrebex;
            this.pbPelrebex.Location = new System.Drawing.Point(1024, 0);
            this.pbPelrebex.Margin = new System.Windows.Forms.Padding(0);
            this.pbPelrebex.Name = "pbPelrebex";
            this.pbPelrebex.Size = new System.Drawing.Size(154, 78);
            this.pbPelrebex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPelrebex.TabIndex = 13;
            this.pbPelrebex.TabStop = false;
            // 
            // lbMainTitle
            // 
            this.lbMainTitle.AutoSize = true;
            this.lbMainTitle.BackColor = System.Drawing.Color.FromArgb(200,216,230);
            this.lbMainTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMainTitle.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainTitle.Location = new System.Drawing.Point(0, 0);
            this.lbMainTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbMainTitle.Name = "lbMainTitle";
            this.lbMainTitle.Size = new System.Drawing.Size(1024, 78);
            this.lbMainTitle.TabIndex = 14;
            this.lbMainTitle.Text = "Evalkit Software for Current Sensor";
            this.lbMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpAll
            // 
            this.tlpAll.AutoScroll = true;
            this.tlpAll.AutoSize = true;
            this.tlpAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpAll.ColumnCount = 1;
            this.tlpAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAll.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tlpAll.Controls.Add(this.tlpMain, 0, 3);
            this.tlpAll.Controls.Add(this.menuStrip1, 0, 0);
            this.tlpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAll.Location = new System.Drawing.Point(0, 0);
            this.tlpAll.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAll.Name = "tlpAll";
            this.tlpAll.RowCount = 4;
            this.tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAll.Size = new System.Drawing.Size(1178, 860);
            this.tlpAll.TabIndex = 16;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.tlpSideBar, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 114);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1178, 743);
            this.tlpMain.TabIndex = 17;
            // 
            // tlpSideBar
            // 
            this.tlpSideBar.AutoSize = true;
            this.tlpSideBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSideBar.ColumnCount = 2;
            this.tlpSideBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSideBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSideBar.Controls.Add(this.lProgrammer, 0, 0);
            this.tlpSideBar.Controls.Add(this.lSensorType, 0, 3);
            this.tlpSideBar.Controls.Add(this.lbProgrammer, 0, 1);
            this.tlpSideBar.Controls.Add(this.lSensor, 0, 5);
            this.tlpSideBar.Controls.Add(this.cbSensor, 0, 6);
            this.tlpSideBar.Controls.Add(this.lProtocol, 0, 7);
            this.tlpSideBar.Controls.Add(this.tbProtocol, 0, 8);
            this.tlpSideBar.Controls.Add(this.tbDesignStep, 0, 10);
            this.tlpSideBar.Controls.Add(this.lbDesignStep, 0, 9);
            this.tlpSideBar.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tlpSideBar.Controls.Add(this.tbSensor, 0, 4);
            this.tlpSideBar.Controls.Add(this.tableLayoutPanel2, 0, 13);
            this.tlpSideBar.Controls.Add(this.tableLayoutPanel4, 0, 14);
            this.tlpSideBar.Controls.Add(this.tableLayoutPanel5, 0, 17);
            this.tlpSideBar.Controls.Add(this.tableLayoutPanel6, 0, 18);
            this.tlpSideBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSideBar.Location = new System.Drawing.Point(0, 0);
            this.tlpSideBar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSideBar.Name = "tlpSideBar";
            this.tlpSideBar.RowCount = 21;
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSideBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpSideBar.Size = new System.Drawing.Size(150, 743);
            this.tlpSideBar.TabIndex = 9;
            // 
            // lProgrammer
            // 
            this.lProgrammer.AutoSize = true;
            this.lProgrammer.Location = new System.Drawing.Point(3, 0);
            this.lProgrammer.Name = "lProgrammer";
            this.lProgrammer.Size = new System.Drawing.Size(65, 14);
            this.lProgrammer.TabIndex = 1;
            this.lProgrammer.Text = "Programmer";
            // 
            // lSensorType
            // 
            this.lSensorType.AutoSize = true;
            this.lSensorType.Location = new System.Drawing.Point(3, 91);
            this.lSensorType.Name = "lSensorType";
            this.lSensorType.Size = new System.Drawing.Size(63, 14);
            this.lSensorType.TabIndex = 2;
            this.lSensorType.Text = "Sensortype";
            // 
            // lbProgrammer
            // 
            this.lbProgrammer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProgrammer.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgrammer.FormattingEnabled = true;
            this.lbProgrammer.HorizontalScrollbar = true;
            this.lbProgrammer.Location = new System.Drawing.Point(3, 17);
            this.lbProgrammer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbProgrammer.Name = "lbProgrammer";
            this.lbProgrammer.Size = new System.Drawing.Size(144, 43);
            this.lbProgrammer.TabIndex = 0;
            this.lbProgrammer.SelectedIndexChanged += new System.EventHandler(this.lbProgrammer_SelectedIndexChanged);
            // 
            // lSensor
            // 
            this.lSensor.AutoSize = true;
            this.lSensor.Location = new System.Drawing.Point(3, 131);
            this.lSensor.Name = "lSensor";
            this.lSensor.Size = new System.Drawing.Size(42, 14);
            this.lSensor.TabIndex = 4;
            this.lSensor.Text = "Sensor";
            this.lSensor.Visible = false;
            // 
            // cbSensor
            // 
            this.cbSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensor.FormattingEnabled = true;
            this.cbSensor.Items.AddRange(new object[] {
            "None"});
            this.cbSensor.Location = new System.Drawing.Point(3, 148);
            this.cbSensor.Name = "cbSensor";
            this.cbSensor.Size = new System.Drawing.Size(144, 22);
            this.cbSensor.TabIndex = 5;
            this.cbSensor.Visible = false;
            this.cbSensor.SelectedIndexChanged += new System.EventHandler(this.cbSensors_SelectedIndexChanged);
            this.cbSensor.VisibleChanged += new System.EventHandler(this.cbSensor_VisibleChanged);
            // 
            // lProtocol
            // 
            this.lProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lProtocol.AutoSize = true;
            this.lProtocol.Location = new System.Drawing.Point(3, 173);
            this.lProtocol.Name = "lProtocol";
            this.lProtocol.Size = new System.Drawing.Size(144, 14);
            this.lProtocol.TabIndex = 6;
            this.lProtocol.Text = "Protocol";
            this.lProtocol.Visible = false;
            // 
            // tbProtocol
            // 
            this.tbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProtocol.BackColor = System.Drawing.Color.FromArgb(200,216,230);
            this.tbProtocol.Location = new System.Drawing.Point(3, 190);
            this.tbProtocol.Name = "tbProtocol";
            this.tbProtocol.ReadOnly = true;
            this.tbProtocol.Size = new System.Drawing.Size(144, 20);
            this.tbProtocol.TabIndex = 7;
            this.tbProtocol.Visible = false;
            // 
            // tbDesignStep
            // 
            this.tbDesignStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDesignStep.BackColor = System.Drawing.Color.FromArgb(200,216,230);
            this.tbDesignStep.Location = new System.Drawing.Point(3, 230);
            this.tbDesignStep.Name = "tbDesignStep";
            this.tbDesignStep.ReadOnly = true;
            this.tbDesignStep.Size = new System.Drawing.Size(144, 20);
            this.tbDesignStep.TabIndex = 8;
            this.tbDesignStep.Visible = false;
            // 
            // lbDesignStep
            // 
            this.lbDesignStep.AutoSize = true;
            this.lbDesignStep.Location = new System.Drawing.Point(3, 213);
            this.lbDesignStep.Name = "lbDesignStep";
            this.lbDesignStep.Size = new System.Drawing.Size(65, 14);
            this.lbDesignStep.TabIndex = 9;
            this.lbDesignStep.Text = "Design Step";
            this.lbDesignStep.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.bRefresh, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.bConnectProg, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.bDiscProgrammer, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 60);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(150, 31);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // bRefresh
            // 
            this.bRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.bRefresh.Enabled = false;
            this.bRefresh.Image = global::EvalkitSoftware.Properties.Resources.RepeatHS;
            this.bRefresh.Location = new System.Drawing.Point(100, 0);
            this.bRefresh.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(50, 28);
            this.bRefresh.TabIndex = 8;
            this.bRefresh.UseVisualStyleBackColor = false;
            this.bRefresh.Click += new System.EventHandler(this.bConnectProg_Click);
            // 
            // bConnectProg
            // 
            this.bConnectProg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bConnectProg.BackColor = System.Drawing.SystemColors.Control;
            this.bConnectProg.Enabled = false;
            this.bConnectProg.Image = global::EvalkitSoftware.Properties.Resources.connect_icon;
            this.bConnectProg.Location = new System.Drawing.Point(3, 0);
            this.bConnectProg.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.bConnectProg.Name = "bConnectProg";
            this.bConnectProg.Size = new System.Drawing.Size(47, 28);
            this.bConnectProg.TabIndex = 6;
            this.bConnectProg.UseVisualStyleBackColor = false;
            this.bConnectProg.Click += new System.EventHandler(this.bConnectProg_Click);
            // 
            // bDiscProgrammer
            // 
            this.bDiscProgrammer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bDiscProgrammer.BackColor = System.Drawing.SystemColors.Control;
            this.bDiscProgrammer.Enabled = false;
            this.bDiscProgrammer.Image = global::EvalkitSoftware.Properties.Resources.disconnect_icon;
            this.bDiscProgrammer.Location = new System.Drawing.Point(50, 0);
            this.bDiscProgrammer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bDiscProgrammer.Name = "bDiscProgrammer";
            this.bDiscProgrammer.Size = new System.Drawing.Size(50, 28);
            this.bDiscProgrammer.TabIndex = 7;
            this.bDiscProgrammer.UseVisualStyleBackColor = false;
            this.bDiscProgrammer.Click += new System.EventHandler(this.bConnectProg_Click);
            // 
            // tbSensor
            // 
            this.tbSensor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSensor.BackColor = System.Drawing.Color.FromArgb(200, 216, 230);
            this.tbSensor.Location = new System.Drawing.Point(3, 108);
            this.tbSensor.Name = "tbSensor";
            this.tbSensor.ReadOnly = true;
            this.tbSensor.Size = new System.Drawing.Size(144, 20);
            this.tbSensor.TabIndex = 12;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 256);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(144, 22);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 284);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(144, 25);
            this.tableLayoutPanel4.TabIndex = 14;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 361);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(144, 28);
            this.tableLayoutPanel5.TabIndex = 13;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 395);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(144, 28);
            this.tableLayoutPanel6.TabIndex = 13;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Enabled = false;
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.tmiMemory,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1178, 24);
            this.menuStrip1.TabIndex = 18;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sensitivitySettingsToolStripMenuItem,
            this.eXTEEPROMToolStripMenuItem,
            this.temperatureReadoutToolStripMenuItem,
            this.registerReadoutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.setupToolStripMenuItem.Text = "Options";
            this.setupToolStripMenuItem.ToolTipText = "Display all register values in hexadecimal or decimal numbers";
            // 
            // sensitivitySettingsToolStripMenuItem
            // 
            this.sensitivitySettingsToolStripMenuItem.Name = "sensitivitySettingsToolStripMenuItem";
            this.sensitivitySettingsToolStripMenuItem.Size = new System.Drawing.Size(204, 26);
            this.sensitivitySettingsToolStripMenuItem.Text = "Sensitivity Settings";
            this.sensitivitySettingsToolStripMenuItem.Click += new System.EventHandler(this.sensitivitySettingsToolStripMenuItem_Click);
            // 
            // eXTEEPROMToolStripMenuItem
            // 
            this.eXTEEPROMToolStripMenuItem.Name = "eXTEEPROMToolStripMenuItem";
            this.eXTEEPROMToolStripMenuItem.Size = new System.Drawing.Size(204, 26);
            this.eXTEEPROMToolStripMenuItem.Text = "EXT EEPROM (F5)";
            this.eXTEEPROMToolStripMenuItem.Click += new System.EventHandler(this.eXTEEPROMToolStripMenuItem_Click);
            // 
            // temperatureReadoutToolStripMenuItem
            // 
            this.temperatureReadoutToolStripMenuItem.Name = "temperatureReadoutToolStripMenuItem";
            this.temperatureReadoutToolStripMenuItem.Size = new System.Drawing.Size(204, 26);
            this.temperatureReadoutToolStripMenuItem.Text = "Temperature Readout (F6)";
            this.temperatureReadoutToolStripMenuItem.Click += new System.EventHandler(this.temperatureReadoutToolStripMenuItem_Click);
            // 
            // registerReadoutToolStripMenuItem
            // 
            this.registerReadoutToolStripMenuItem.Name = "registerReadoutToolStripMenuItem";
            this.registerReadoutToolStripMenuItem.Size = new System.Drawing.Size(204, 26);
            this.registerReadoutToolStripMenuItem.Text = "Register Readout (F8)";
            this.registerReadoutToolStripMenuItem.Click += new System.EventHandler(this.registerReadoutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(204, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tmiMemory
            // 
            this.tmiMemory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simplifiedEEPROMMapToolStripMenuItem,
            this.tmiDisplayEep,
            this.programByFeatureToolStripMenuItem});
            this.tmiMemory.Name = "tmiMemory";
            this.tmiMemory.Size = new System.Drawing.Size(57, 20);
            this.tmiMemory.Text = "Memory";
            // 
            // simplifiedEEPROMMapToolStripMenuItem
            // 
            this.simplifiedEEPROMMapToolStripMenuItem.Name = "simplifiedEEPROMMapToolStripMenuItem";
            this.simplifiedEEPROMMapToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.simplifiedEEPROMMapToolStripMenuItem.Text = "Basic Configuration (F2)";
            this.simplifiedEEPROMMapToolStripMenuItem.Click += new System.EventHandler(this.simplifiedEEPROMMapToolStripMenuItem_Click);
            // 
            // tmiDisplayEep
            // 
            this.tmiDisplayEep.Name = "tmiDisplayEep";
            this.tmiDisplayEep.Size = new System.Drawing.Size(205, 22);
            this.tmiDisplayEep.Text = "Eeprom Map (F3)";
            this.tmiDisplayEep.Click += new System.EventHandler(this.tmiDisplayEep_Click);
            // 
            // programByFeatureToolStripMenuItem
            // 
            this.programByFeatureToolStripMenuItem.Name = "programByFeatureToolStripMenuItem";
            this.programByFeatureToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.programByFeatureToolStripMenuItem.Text = "Calibration Parameters (F1)";
            this.programByFeatureToolStripMenuItem.Click += new System.EventHandler(this.programByFeatureToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oCDCalculationToolToolStripMenuItem,
            this.cirremtRailTransferFactorFToolStripMenuItem,
            this.calibrateToolboxToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // oCDCalculationToolToolStripMenuItem
            // 
            this.oCDCalculationToolToolStripMenuItem.Name = "oCDCalculationToolToolStripMenuItem";
            this.oCDCalculationToolToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.oCDCalculationToolToolStripMenuItem.Text = "OCD Calculation Tool (F4)";
            this.oCDCalculationToolToolStripMenuItem.Click += new System.EventHandler(this.oCDCalculationToolToolStripMenuItem_Click);
            // 
            // cirremtRailTransferFactorFToolStripMenuItem
            // 
            this.cirremtRailTransferFactorFToolStripMenuItem.Name = "cirremtRailTransferFactorFToolStripMenuItem";
            this.cirremtRailTransferFactorFToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.cirremtRailTransferFactorFToolStripMenuItem.Text = "Current Rail Transfer Factor (F7)";
            this.cirremtRailTransferFactorFToolStripMenuItem.Click += new System.EventHandler(this.cirremtRailTransferFactorFToolStripMenuItem_Click);
            // 
            // calibrateToolboxToolStripMenuItem
            // 
            this.calibrateToolboxToolStripMenuItem.Name = "calibrateToolboxToolStripMenuItem";
            this.calibrateToolboxToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.calibrateToolboxToolStripMenuItem.Text = "Calibrate Toolbox";
            this.calibrateToolboxToolStripMenuItem.Click += new System.EventHandler(this.calibrateToolboxToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.aboutToolStripMenuItem.Text = "About (F12)";
            this.aboutToolStripMenuItem.ToolTipText = "About this program";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 237, 237);
            this.ClientSize = new System.Drawing.Size(1178, 860);
            this.Controls.Add(this.tlpAll);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evalkit Software";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPelrebex)).EndInit();
            this.tlpAll.ResumeLayout(false);
            this.tlpAll.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpSideBar.ResumeLayout(false);
            this.tlpSideBar.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        // MemoryRestore
        private MemoryRestoreRecord mMemRec;
        /// <summary>
        /// Set when a user close was cancelled to disconnect first, so DisconnectProgrammer closes
        /// the form afterwards.
        /// </summary>
        private bool SupressedClosing = false;
        private System.Threading.Thread showWindow;
        public const uint cODAC_DataToSend = 6;
        public const double cConv_ODAC = 0.10846;
        public const double cSensitivityODAC = 111.06;

        /// <summary>
        /// Holds designer components such as the tooltip, so Dispose can release them together.
        /// </summary>
        private IContainer components;
        private PictureBox pbPelrebex;
        private ToolTip toolTipMainWindows;
        private TableLayoutPanel tlpAll;
        /// <summary>
        /// The device panel is added to and removed from column 1 of this table.
        /// </summary>
        private TableLayoutPanel tlpMain;
        /// <summary>
        /// Its Enabled state doubles as the device-ready flag read by ProcessCmdKey.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TableLayoutPanel tlpSideBar;
        private Label lProgrammer;
        private Label lSensorType;
        private ListBox lbProgrammer;
        private Label lSensor;
        /// <summary>
        /// Both its visibility and its selection drive work: showing it starts flashing, and
        /// selecting an entry builds the device.
        /// </summary>
        private ComboBox cbSensor;
        private Label lProtocol;
        private TextBox tbProtocol;
        private TextBox tbDesignStep;
        private Label lbDesignStep;
        private TableLayoutPanel tableLayoutPanel3;
        private Button bRefresh;
        private Button bDiscProgrammer;
        private Button bConnectProg;
        private TextBox tbSensor;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem tmiMemory;
        private ToolStripMenuItem tmiDisplayEep;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private ToolStripMenuItem programByFeatureToolStripMenuItem;
        private ToolStripMenuItem simplifiedEEPROMMapToolStripMenuItem;
        private ToolStripMenuItem sensitivitySettingsToolStripMenuItem;
        private ToolStripMenuItem eXTEEPROMToolStripMenuItem;
        private ToolStripMenuItem temperatureReadoutToolStripMenuItem;
        private Label lbMainTitle;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem oCDCalculationToolToolStripMenuItem;
        private ToolStripMenuItem cirremtRailTransferFactorFToolStripMenuItem;
        private ToolStripMenuItem registerReadoutToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripMenuItem calibrateToolboxToolStripMenuItem;
        /// <summary>
        /// True after a failed normal flash, so the next time the selector appears the direct flash
        /// path is used.
        /// </summary>
        private bool directFlashNeeded = false;
        /// <summary>
        /// Result of the last flash attempt; only when true are the firmware version update and the
        /// EEPROM probe run.
        /// </summary>
        private bool flashed = false;
    }
}
