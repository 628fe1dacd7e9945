/*
 * Reports whether Excel can be automated: the interop assembly must load from this assembly's
 * folder and an Excel application object must start; any failure gives false. Only a COM object
 * is released through Marshal (a managed replacement of the interop assembly has none).
 */
#region

using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

#endregion

namespace Intuit.Applications.TIP.Utilities
{
    public sealed class ExcelHelper
    {
        public static bool IsInstalled()
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string path = Path.GetDirectoryName(assembly.Location);
                path = Path.Combine(path, "Microsoft.Office.Interop.Excel.dll");
                assembly = Assembly.LoadFile(path);

                // The instance is quit and its COM reference released immediately after creation.
                var excelApp = new ApplicationClass();
                excelApp.Quit();
                if (Marshal.IsComObject(excelApp))
                {
                    Marshal.FinalReleaseComObject(excelApp);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
