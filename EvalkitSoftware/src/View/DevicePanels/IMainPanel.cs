/*
 * Members a device panel provides: device configuration, a value refresh that takes an
 * AutoResetEvent by reference, and a reset of GUI settings.
 */
namespace EvalkitSoftware.View.DevicePanels
{
    interface IMainPanel
    {
        void ConfigForDevices();

        void tRefreshValues(ref System.Threading.AutoResetEvent Stop);

        void ResetGuiDeviceSettings();
    }
}
