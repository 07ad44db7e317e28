/*
 * Entry point that enables visual styles, then requests the ApplicationManager singleton; that
 * request is the only further work on the main thread.
 */
using System;
using System.Windows.Forms;

using ProgrammerModule;
using System.Resources;
using HelperLibrary;

namespace EvalkitSoftware
{
    class EvalkitSoftwareStarter
    {
        /// <summary>
        /// Das Anwendungshandle.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
           Application.EnableVisualStyles();

            ApplicationManager appMgr = Singleton<ApplicationManager>.Instance;
        }
    }
}
