/*
 * The scanner objects the engine scans through: the WIA common dialog and device manager. The
 * service layer creates them once with CreateWIADependencies; tests and hosts may hand in others.
 */
namespace Intuit.Applications.PTI.Util
{
    public class WIADependencies
    {
        public WIA.CommonDialog WIACommonDialog { get; set; }

        public WIA.DeviceManager WIADeviceManager { get; set; }

        public static WIADependencies CreateWIADependencies()
        {
            WIADependencies dependencies = new WIADependencies();
            dependencies.WIACommonDialog = new WIA.CommonDialogClass();
            dependencies.WIADeviceManager = new WIA.DeviceManagerClass();
            return dependencies;
        }
    }
}
