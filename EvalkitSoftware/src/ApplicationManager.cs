/*
 * Coordinates the evaluation kit's windows and programmers. On Init it sets up logging and the
 * memory restore record, then starts an optional log window and a first MainWindow, each on its
 * own thread, and enumerates FTDI devices. Detected boards become current-sensor programmers in
 * mAvailableProgrammer. When a window asks to connect one, it moves to mConnectedProgrammer,
 * paired with a window; disconnecting or unplugging moves it back or drops it. Device-change
 * notifications and GUI requests arrive on window threads and are serialized by mLockObject, and
 * after each change the combined name list is pushed to every open window.
 */
using HelperLibrary;
using ProgrammerModule;
using EvalkitSoftware.View;
using FTDIDeviceModule;
using MemoryModule;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EvalkitSoftware.Events;
using EvalkitSoftware.View.Dialogs;

namespace EvalkitSoftware
{
    class ApplicationManager : Singleton<ApplicationManager>
    {
        FTDIDeviceManager mDeviceManager;
        Logger mLog;
        /// <summary>
        /// Created only when LogWindowEnable is set; otherwise it stays null.
        /// </summary>
        LogWindow mlogWindow;
        /// <summary>
        /// Static lock shared by startup and by device-change and GUI events, which arrive from the
        /// separate thread of each window.
        /// </summary>
        private static object mLockObject = new object();

        /// <summary>
        /// Every MainWindow that should receive the programmer name list from
        /// RefreshProgrammerList.
        /// </summary>
        List<MainWindow> mMainWindows;
        /// <summary>
        /// Programmers detected on the bus but not bound to a window, matched against devices by
        /// LocationId.
        /// </summary>
        List<Programmer> mAvailableProgrammer;
        /// <summary>
        /// Pairs of a connected programmer and the window it was attached to.
        /// </summary>
        List<tProgrammerGui> mConnectedProgrammer;
        /// <summary>
        /// Loaded from the settings path when the record file exists, otherwise newly created, and
        /// handed to each new MainWindow.
        /// </summary>
        MemoryRestoreRecord mMemRec;

        /// <summary>
        /// The constructor is private, so the instance can only come through
        /// Singleton&lt;ApplicationManager&gt;.
        /// </summary>
        private ApplicationManager()
        {
        }

        /// <summary>
        /// Any exception during setup shows a critical error and returns before Startup, so no
        /// window is opened.
        /// </summary>
        protected override void Init()
        {
            try
            {
                mDeviceManager = Singleton<FTDIDeviceManager>.Instance;

                mLog = Singleton<Logger>.Instance;
                // CreateDirectory does nothing if the directory already exists.
                Directory.CreateDirectory(Properties.Settings.Default.LogPath);
                // The full path and the file name are joined without a separator, so LogPath must
                // end with one for the file to land inside the directory.
                mLog.LogFileName = Path.GetFullPath(Properties.Settings.Default.LogPath) + Properties.Settings.Default.LogFileName;
                mLog.LogEnable = true;

                // Create MainWindows
                mMainWindows = new List<MainWindow>();

                // Create ProgrammerList
                mAvailableProgrammer = new List<Programmer>();

                // Create connected programmer list
                mConnectedProgrammer = new List<tProgrammerGui>();

                // Create MemoryRestore Record
                if (File.Exists(Properties.Settings.Default.ApplicationSettingPath + Properties.Settings.Default.MemoryRestoreRecord))
                    mMemRec = MemoryRestoreRecord.LoadRecord(Properties.Settings.Default.ApplicationSettingPath + Properties.Settings.Default.MemoryRestoreRecord);
                else
                    mMemRec = new MemoryRestoreRecord();
            }
            catch (Exception e)
            {
                ShowCriticalError("Error starting up the application\n"+e.Message);
                return;
            }

            Startup();
        }

        /// <summary>
        /// Runs on the window thread that received the notification. It waits DeviceChangeWaitTime
        /// while holding the lock, then re-enumerates and republishes, so GUI requests queue behind
        /// it.
        /// </summary>
        private void MessageFilter_DevicesChanged(object sender, EventArgs e)
        {
            lock (mLockObject)
            {
                Thread.Sleep(Properties.Settings.Default.DeviceChangeWaitTime);
                EnumerateDevices();
                RefreshProgrammerList();
            }
        }

        private void RunLogWindow()
        {
            Application.Run(mlogWindow);
        }

        /// <summary>
        /// Subscribes a MessageFilter on this window's handle before entering the message loop,
        /// which blocks this thread until the window closes.
        /// </summary>
        private void RunMainWindow(MainWindow window)
        {
            MessageFilter mf = new MessageFilter(window.Handle);
            mf.DevicesChanged += MessageFilter_DevicesChanged;

            Application.Run(window);
        }

        private void StartLogWindow()
        {
            // Start logging window
            if (EvalkitSoftware.Properties.Settings.Default.LogWindowEnable)
            {
                Application.SetCompatibleTextRenderingDefault(false);
                Application.EnableVisualStyles();

                mlogWindow = new LogWindow();
                // The log window runs its own message loop on a separate thread.
                Thread logThread = new Thread(new ThreadStart(RunLogWindow));
                logThread.Start();
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Returns only after the window object exists. The worker sets the AutoResetEvent right
        /// after constructing it, before blocking in RunMainWindow, so window is non-null when it
        /// is added to mMainWindows.
        /// </summary>
        private Thread StartMainWindow()
        {
            // Create MainWindow on its own thread: under Mono the menus of a window work only on
            // the thread that created it.
            MainWindow window = null;
            AutoResetEvent created = new AutoResetEvent(false);
            Thread myThread = new Thread(() => { window = new MainWindow(mMemRec); created.Set(); RunMainWindow(window); });
            // Windows Forms needs a single-threaded apartment on the thread that owns the window.
            myThread.SetApartmentState(ApartmentState.STA);
            myThread.Start();
            created.WaitOne();
            // Added right away so RefreshProgrammerList reaches it.
            mMainWindows.Add(window);

            // Register Event
            window.GuiProgrammerChangedEventHandler += GuiProgrammerChangedEventHandler;
            return myThread;
        }
        /// <summary>
        /// Finds the available programmer whose ToString equals the requested name. If none is
        /// connected yet, it is attached to the requesting window. Otherwise a fresh MainWindow is
        /// started and the programmer is attached there, so each further programmer gets its own
        /// window.
        /// </summary>
        private void ConnectGuiToProgrammer(MainWindow sender, string PrgCon)
        {
            foreach (Programmer prg in mAvailableProgrammer)
                if (prg.ToString().Equals(PrgCon))
                {
                    // Connect avaible programmer, to   GUI
                    Programmer prgCon = prg;
                    if (mConnectedProgrammer.Count == 0)
                    {
                        if (!prg.IsOpen) prg.OpenConnection();
                        sender.ConnectToProgrammer(ref prgCon);
                    }
                    else
                    {
                        StartMainWindow();
                        if (!prg.IsOpen) prg.OpenConnection();
                        mMainWindows[mMainWindows.Count - 1].ConnectToProgrammer(ref prgCon);
                    }

                    // Remove programmer from available and put it into connectedList
                    mAvailableProgrammer.Remove(prg);
                    // Records the last window in mMainWindows; in the else branch that is the
                    // window just started.
                    mConnectedProgrammer.Add(new tProgrammerGui(prgCon, mMainWindows[mMainWindows.Count - 1]));

                    RefreshProgrammerList();
                    // Leaving the loop is required because mAvailableProgrammer was just modified,
                    // and continuing the foreach would throw.
                    break;
                }
        }

        /// <summary>
        /// Matches with Contains, so a name carrying the ConnectedIndicator prefix added by
        /// RefreshProgrammerList still finds its programmer.
        /// </summary>
        private void DisconnectGuiFromProgrammer(MainWindow sender, string prgDisc)
        {
            foreach (tProgrammerGui prg in mConnectedProgrammer)
                if (prgDisc.ToString().Contains(prg.Prg.ToString()))
                {
                    // Disconnect programmer from GUI
                    prg.Window.DisconnectProgrammer(mConnectedProgrammer.Count != 1, false);
                    if (mConnectedProgrammer.Count != 1) mMainWindows.Remove(prg.Window);

                    // Remove programmer from connected list and put it back into available list
                    mAvailableProgrammer.Add(prg.Prg);
                    // tProgrammerGui is a struct, so Remove locates the entry by comparing both of
                    // its fields.
                    mConnectedProgrammer.Remove(prg);

                    // Re-enumerating before republishing drops a board that was unplugged
                    // meanwhile from the available list.
                    EnumerateDevices();
                    RefreshProgrammerList();
                    // Exits at once because mConnectedProgrammer was modified inside its own
                    // foreach.
                    break;
                }
        }

        /// <summary>
        /// Serializes GUI requests with device-change handling. A null programmer name only asks
        /// for a fresh list; otherwise e.Connect chooses between connecting and disconnecting the
        /// named programmer for the sending window. Exceptions are logged as critical errors and
        /// not rethrown.
        /// </summary>
        private void GuiProgrammerChangedEventHandler(object sender, GuiProgrammerChangedEventArgs e)
        {
            lock (mLockObject)
            {
                try
                {
                    // Update List
                    if (e.Programmer == null)
                    {
                        EnumerateDevices();
                        RefreshProgrammerList();
                        return;
                    }

                    // Connect enen programmer to gui
                    if (e.Connect) ConnectGuiToProgrammer((MainWindow)sender, e.Programmer);
                    else //Disconnect one programmer
                        DisconnectGuiFromProgrammer((MainWindow)sender, e.Programmer);
                }
                catch (Exception ex)
                {
                    mLog.Log(ex.Message, Logger.LogLevel.CRITICAL_ERROR);
                }
            }
        }

        /// <summary>
        /// Available names come first, then connected ones prefixed with ConnectedIndicator. For
        /// example, free programmer A and connected B give [A, indicator+B]. The same array goes to
        /// every window.
        /// </summary>
        private void RefreshProgrammerList()
        {
            List<string> prgConNames = new List<string>();

            foreach (Programmer prg in mAvailableProgrammer)
                prgConNames.Add(prg.ToString());
            foreach (tProgrammerGui prG in mConnectedProgrammer)
                prgConNames.Add(Properties.Settings.Default.ConnectedIndicator + prG.Prg.ToString());

            foreach (MainWindow window in mMainWindows)
                window.ChangeProgrammerList(prgConNames.ToArray());
        }

        private void StartFtdiChipProg(ref FTDIDevice spd)
        {
            Application.Run(new ProgramFtdiChipPgsisi(ref spd));
        }

        /// <summary>
        /// Returns true on failure and false on success. It reads the current-sensor configuration
        /// from the settings path, sets both serial timeouts and probes the device by opening and
        /// closing a connection. The programmer is added only when that probe succeeds; on error
        /// the message is shown and logged.
        /// </summary>
        bool CreateCurrentSensorProgrammer(FTDIDevice spd)
        {
            bool failed = true;

            try
            {
                //load the config
                Configuration config = new CurrentConfig();
                ConfigurationSerializer.GetConfiguration(ref config, Properties.Settings.Default.ApplicationSettingPath + Properties.Settings.Default.Pgsisi2ConfigFileName);
                spd.ReadTimeout = Properties.Settings.Default.SerialPortTimout;
                spd.WriteTimeout = Properties.Settings.Default.SerialPortTimout;

                currentSensorProgrammer prg = new currentSensorProgrammer(ref spd, (CurrentConfig)config);
                mLog.Log("OpenConnection", Logger.LogLevel.INFORMATION);
                prg.OpenConnection();
                prg.CloseConnection();
                mAvailableProgrammer.Add(prg);
                failed = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Connection failing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                mLog.Log(e.Message, Logger.LogLevel.CRITICAL_ERROR);
            }

            return failed;
        }

        /// <summary>
        /// Searches for FTDI devices of the configured VendorID, filling a device list and a list
        /// of serial-number strings. It then adds programmers for new boards and drops those no
        /// longer present.
        /// </summary>
        private void EnumerateDevices()
        {
            List<FTDIDevice> Devices = new List<FTDIDevice>();
            List<string> SerialConDevices = new List<string>();

            mDeviceManager.SearchForFTDIDevices(ref Devices, ref SerialConDevices, Properties.Settings.Default.VendorID);

            // New boards are added before the removals, which compare against the same fresh
            // lists.
            AddNewProgrammer(Devices);

            RemoveDetachedDevice(Devices);
            RemoveDetachedDevices(SerialConDevices);
        }

        private void AddNewProgrammer(List<FTDIDevice> notConDevices)
        {
            // A device is skipped when a programmer with its LocationID already exists. The
            // product check is a case-insensitive substring test, so the setting may hold several
            // IDs; for example, a setting "ab12;cd34" accepts device ID "CD34".
            foreach (FTDIDevice Device in notConDevices)
            {
                //Add Missing Current Sensor Programmer
                if (!mAvailableProgrammer.Exists((p) => p.LocationId == Device.LocationID)
                    && Properties.Settings.Default.ProduktIDCurrentBoard.ToUpper().Contains(Device.ProductId.ToUpper()))
                    CreateCurrentSensorProgrammer(Device);
            }
        }

        /// <summary>
        /// Drops available programmers whose LocationId matches no enumerated device. The index
        /// advances only when an entry is kept, because removal shifts later entries down.
        /// </summary>
        void RemoveDetachedDevice(List<FTDIDevice> notConDevices)
        {
            for (int i = 0; i < mAvailableProgrammer.Count;)
            {
                if (!notConDevices.Exists((Device) => { return mAvailableProgrammer[i].LocationId == Device.LocationID; }))
                    mAvailableProgrammer.Remove(mAvailableProgrammer[i]);
                else ++i;
            }
        }

        /// <summary>
        /// Connected programmers whose serial number is missing from SerialConDevices are
        /// disconnected with the second flag set and then unpaired. The window leaves mMainWindows
        /// only if another programmer was still connected, which is checked before the removal.
        /// </summary>
        void RemoveDetachedDevices(List<string> SerialConDevices)
        {
            for (int i = 0; i < mConnectedProgrammer.Count;)
            {
                if (!SerialConDevices.Exists((SN) => { return SN == mConnectedProgrammer[i].Prg.SerialNumber; }))
                {
                    mConnectedProgrammer[i].Window.DisconnectProgrammer(mConnectedProgrammer.Count != 1, true);
                    if (mConnectedProgrammer.Count != 1) mMainWindows.Remove(mConnectedProgrammer[i].Window);
                    mConnectedProgrammer.Remove(mConnectedProgrammer[i]);
                }
                else
                    ++i;
            }
        }

        private void ShowCriticalError(string Message)
        {
            MessageBox.Show(Message, "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Value type pairing a programmer with its window; copies share the same two references.
        /// </summary>
        private struct tProgrammerGui
        {
            public tProgrammerGui(Programmer prg, MainWindow window)
            {
                Prg = prg;
                Window = window;
            }

            public Programmer Prg;
            public MainWindow Window;
        }

        /// <summary>
        /// Opens the windows first so the device list has a window to reach. Enumeration then runs
        /// under the shared lock, because the new window's thread can already deliver device-change
        /// events.
        /// </summary>
        private void Startup()
        {
            try
            {
                StartLogWindow();
                // Create MainWindow
                StartMainWindow();

                // Check USB interface and detect new programmer
                lock (mLockObject)
                {
                    EnumerateDevices();
                    RefreshProgrammerList();
                }
            }
            catch (Exception e)
            {
                mLog.Log(e.Message, Logger.LogLevel.CRITICAL_ERROR);
                ShowCriticalError("Error starting up the application\n" + e.Message);
                return;
            }
            mLog.Log("App Manager: Startup Done", Logger.LogLevel.INFORMATION);
        }
    }
}
