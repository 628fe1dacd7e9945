/*
 * Scans paper into a PDF through the scanner objects in WIADependencies: the first scanner's
 * feeder gives one image per page until it is empty, and the pages become one PDF. A scan that
 * cannot be done is reported as a WIAUtilitiesException carrying the WIA error code, which the
 * engine turns into a ScanResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTI.Util
{
    public class WIAUtilitiesException : Exception
    {
        public int ErrorCode { get; private set; }

        public WIAUtilitiesException(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }

    public class WIAUtilities
    {
        /// <summary>WIA_S_NO_DEVICE_AVAILABLE</summary>
        public const int NoDeviceAvailable = unchecked((int)0x80210015);
        /// <summary>WIA_ERROR_PAPER_EMPTY</summary>
        public const int PaperEmpty = unchecked((int)0x80210003);

        private WIADependencies m_Dependencies;

        public WIAUtilities(WIADependencies dependencies)
        {
            Utilities.NullCheck(dependencies, "dependencies");
            m_Dependencies = dependencies;
        }

        public void Scan(string pdfFileName)
        {
            if (m_Dependencies.WIADeviceManager.DeviceInfos.Count == 0)
            {
                throw new WIAUtilitiesException(NoDeviceAvailable, "No scanner was found. Please connect a scanner and try again.");
            }
            List<string> pages = new List<string>();
            try
            {
                WIA.Item feeder = m_Dependencies.WIADeviceManager.DeviceInfos[1].Connect().Items[1];
                while (true)
                {
                    WIA.ImageFile image;
                    try
                    {
                        image = (WIA.ImageFile)m_Dependencies.WIACommonDialog.ShowTransfer(feeder, WIA.FormatID.wiaFormatTIFF, false);
                    }
                    catch (COMException exception)
                    {
                        if (exception.ErrorCode == PaperEmpty && pages.Count > 0)
                        {
                            break;
                        }
                        throw;
                    }
                    string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + image.FileExtension);
                    image.SaveFile(page);
                    pages.Add(page);
                }
                PdfUtilities.CreatePdfFromImages(pages.ToArray(), pdfFileName);
            }
            catch (COMException exception)
            {
                throw new WIAUtilitiesException(exception.ErrorCode, exception.Message);
            }
            finally
            {
                foreach (string page in pages)
                {
                    File.Delete(page);
                }
            }
        }
    }
}
