/*
 * Registers the bundled wiaaut.dll with regsvr32, but only on Windows XP where its COM class is
 * absent from HKEY_CLASSES_ROOT. InstallWIA first asks NeedToInstallWIA, which combines an OS
 * version test with a registry lookup. It then resolves the DLL next to the running assembly and
 * launches regsvr32, adding the runas verb when the current user is not an administrator.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;

class WIAInstaller
{
    public static void InstallWIA()
    {
        string args = null;
        System.Diagnostics.ProcessStartInfo processStartInfo = null;
        if (NeedToInstallWIA())
        {
            // /s runs regsvr32 silently, so neither success nor failure shows a dialog.
            args = "/s \"" + GetWIAFullPath() + "\"";
            processStartInfo = new System.Diagnostics.ProcessStartInfo("regsvr32.exe", args);
            if (!WIAInstaller.HasAdminPrivilege())
                processStartInfo.Verb = "runas";
            // The process is started but not waited on, so InstallWIA returns before registration
            // finishes.
            System.Diagnostics.Process.Start(processStartInfo);
        }
    }

    private static string GetWIAFullPath()
    {
        string filePath = null;
        string fullFilePath = null;

        // Location is the assembly file itself, so ..\ climbs to its folder: C:\App\Tax.exe gives
        // C:\App\wiaaut.dll.
        filePath = Path.GetFullPath(
            Path.Combine(System.Reflection.Assembly.GetExecutingAssembly().Location, @"..\wiaaut.dll"));

        if (File.Exists(filePath))
            fullFilePath = filePath;
        else
            throw new ArgumentException("ProSeries is unable to locate file: " + 
                filePath + ". Make sure ProSeries is up-to-date.");

        return fullFilePath;
    }

    private static bool HasAdminPrivilege()
    {
        WindowsPrincipal principal = null;
        WindowsIdentity identity = null;

        identity = WindowsIdentity.GetCurrent();
        principal = new WindowsPrincipal(identity);
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    private static bool NeedToInstallWIA()
    {
        if (IsWindowsXP() && !HadWIAInstalled())
            return true;
        return false;
    }

    private static bool IsWindowsXP()
    {
        OperatingSystem os = null;

        os = Environment.OSVersion;
        // Version 5.1 on the NT platform is XP; 5.2 or 6.0 returns false.
        if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1)
            return true;
        return false;
    }

    private static bool HadWIAInstalled()
    {
        RegistryKey key = null;
        bool hadWIAInstallded = false;
        const string WIAClassID = @"CLSID\{850D1D11-70F3-4BE5-9A11-77AA6B2BB201}";

        try
        {
            // The key is opened read-only, and a null result means the class is not registered;
            // finally closes any key that was opened.
            key = Registry.ClassesRoot.OpenSubKey(WIAClassID, false);
            if (key == null)
                hadWIAInstallded = false;
            else
                hadWIAInstallded = true;
        }
        finally
        {
            if (key != null)
                key.Close();
        }

        return hadWIAInstallded;
    }
}
