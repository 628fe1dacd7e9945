/*
 * Stand-in for the scanner and its automation library (Windows Image Acquisition, namespace WIA):
 * the objects the import engine uses, as an imported type library gives them (interfaces, ...Class
 * coclasses, 1-based collections). The device manager lists one scanner when the environment
 * variable WIA_SCANNER_FOLDER names an existing folder, and none otherwise. The scanner's feeder
 * "scans" the image files of that folder in name order, one page each; when no page is left, a
 * transfer fails with WIA_ERROR_PAPER_EMPTY, as an empty feeder does.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace WIA
{
    public static class FormatID
    {
        public const string wiaFormatTIFF = "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}";
    }

    public interface CommonDialog
    {
        /// <summary>Transfers one image from the item; returns an ImageFile.</summary>
        object ShowTransfer(Item Item, string FormatID, bool CancelError);
    }

    public interface DeviceManager
    {
        DeviceInfos DeviceInfos { get; }
    }

    public interface DeviceInfos
    {
        int Count { get; }
        DeviceInfo this[int index] { get; }
    }

    public interface DeviceInfo
    {
        Device Connect();
    }

    public interface Device
    {
        Items Items { get; }
    }

    public interface Items
    {
        int Count { get; }
        Item this[int index] { get; }
    }

    public interface Item
    {
        object Transfer(string FormatID);
    }

    public interface ImageFile
    {
        string FileExtension { get; }
        void SaveFile(string Filename);
    }

    public class CommonDialogClass : CommonDialog
    {
        public object ShowTransfer(Item Item, string FormatID, bool CancelError)
        {
            return Item.Transfer(FormatID);
        }
    }

    public class DeviceManagerClass : DeviceManager
    {
        public DeviceInfos DeviceInfos
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WIA_SCANNER_FOLDER");
                return new FolderScanners(string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? new string[0] : new[] { folder });
            }
        }

        private class FolderScanners : DeviceInfos
        {
            private readonly string[] m_Folders;

            public FolderScanners(string[] folders)
            {
                m_Folders = folders;
            }

            public int Count
            {
                get { return m_Folders.Length; }
            }

            public DeviceInfo this[int index]
            {
                get { return new FolderScanner(m_Folders[index - 1]); }
            }
        }

        private class FolderScanner : DeviceInfo, Device, Items
        {
            private readonly string m_Folder;

            public FolderScanner(string folder)
            {
                m_Folder = folder;
            }

            public Device Connect()
            {
                return this;
            }

            public Items Items
            {
                get { return this; }
            }

            public int Count
            {
                get { return 1; }
            }

            public Item this[int index]
            {
                get { return new Feeder(m_Folder); }
            }
        }

        /// <summary>The scanner's feeder, loaded with the folder's images when the item is taken.</summary>
        private class Feeder : Item
        {
            /// <summary>WIA_ERROR_PAPER_EMPTY</summary>
            private const int PaperEmpty = unchecked((int)0x80210003);
            private static readonly string[] ImageExtensions = { ".tif", ".tiff", ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
            private readonly string[] m_Pages;
            private int m_Next;

            public Feeder(string folder)
            {
                m_Pages = Directory.GetFiles(folder).Where(file => ImageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant())).OrderBy(file => file).ToArray();
            }

            public object Transfer(string FormatID)
            {
                if (m_Next >= m_Pages.Length)
                {
                    throw new COMException("There are no documents in the document feeder.", PaperEmpty);
                }
                return new Page(m_Pages[m_Next++]);
            }
        }

        private class Page : ImageFile
        {
            private readonly byte[] m_Data;

            public Page(string file)
            {
                m_Data = File.ReadAllBytes(file);
                FileExtension = Path.GetExtension(file).TrimStart('.');
            }

            public string FileExtension { get; private set; }

            public void SaveFile(string Filename)
            {
                if (File.Exists(Filename))
                {
                    throw new COMException("The file exists.", unchecked((int)0x80070050));
                }
                File.WriteAllBytes(Filename, m_Data);
            }
        }
    }
}
