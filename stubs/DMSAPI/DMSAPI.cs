/*
 * Stand-in for the document management (DMS) program and its COM API: the interfaces and the
 * DMSApplicationClass coclass, with only the members that the import engine calls. Indexed COM
 * properties appear as get_X(index) methods, as an imported type library gives them.
 *
 * The DMS database is the folder that the environment variable DMS_FOLDER names. Each directory
 * in it is a client's root folder, its name the folder's display name; a file ".dmsfolder" in a
 * folder holds its columns as Name=Value lines (Folder_ID, the record ID, given on first sight
 * when missing; Tax_ID; Import_ID; Password, which makes the folder password-protected; any
 * other). Documents are the folder's files, sub-folders its directories. A protected folder's
 * documents and sub-folders can be reached only after Unlock or UnlockEx with its password.
 * BrowseForClientsDocuments shows a small window listing the folder's documents.
 * The program is registered as installed by the registry value HKCU\Software\Lacerte\DMS
 * "Program" naming this file, whose version is 8.0.1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DMSAPI
{
    /// <summary>
    /// An application object, once initialized, builds new folder objects from the database's
    /// directories on every lookup. Each folder reads its column file when it is built and writes a
    /// record ID back if one is missing, so a lookup can change files on disk. Record IDs are one
    /// more than the highest Folder_ID found in any column file under the database. Sub-folders
    /// keep a reference to their root folder. That root's password column, together with the
    /// application's shared set of unlocked IDs, controls access to documents, sub-folders and
    /// browsing. A document list is a snapshot of the folder's files, excluding the column file. A
    /// document reads its bytes from disk until LoadFromVariant replaces its content and name, and
    /// Save writes those bytes, or an empty file if nothing was loaded.
    /// </summary>
    public interface IDMSApplication
    {
        void InitializeDMS(string databasePath);
        string DatabasePath { get; }
        bool IsDemo { get; }
        IDMSFolder get_RootFolderByID(int folderId);
        IDMSFolder FindRootFolder(string columnName, string columnValue);
        IDMSFolderIDList FindRootFolders(string columnName, string columnValue);
        /// <summary>Returns an array of IDMSDocument, or null when the user cancels.</summary>
        object BrowseForClientsDocuments(int folderRecordId, string filter, bool singleSelect);
    }

    public interface IDMSFolderIDList
    {
        int Count { get; }
        int GetFolderID(int index);
    }

    public interface IDMSFolder
    {
        int RecordID { get; }
        string DisplayName { get; }
        bool IsPasswordProtected { get; }
        bool Unlock(string password);
        bool UnlockEx(string password);
        int SubFolderCount { get; }
        IDMSFolder get_SubFolder(int index);
        IDMSFolder ForceSubFolder(string path);
        IDMSDocuments Documents { get; }
    }

    public interface IDMSDocuments
    {
        int DocumentCount { get; }
        IDMSDocument get_Document(int index);
        IDMSDocument AddDocument(string name);
    }

    public interface IDMSDocument
    {
        string Name { get; }
        /// <summary>The document's content as a byte array.</summary>
        object DataStream { get; }
        void LoadFromVariant(object content, string name);
        void Save();
    }

    public class DMSApplicationClass : IDMSApplication
    {
        internal const string ColumnsFile = ".dmsfolder";
        internal const string FolderIdColumn = "Folder_ID";

        private string m_DatabasePath;
        /// <summary>Record IDs of the root folders unlocked in this session.</summary>
        internal readonly HashSet<int> Unlocked = new HashSet<int>();

        public void InitializeDMS(string databasePath)
        {
            m_DatabasePath = string.IsNullOrEmpty(databasePath) ? Environment.GetEnvironmentVariable("DMS_FOLDER") : databasePath;
            if (string.IsNullOrEmpty(m_DatabasePath))
            {
                throw new InvalidOperationException("DMS_FOLDER is not set: the DMS has no database.");
            }
            Directory.CreateDirectory(m_DatabasePath);
        }

        public string DatabasePath
        {
            get { return m_DatabasePath; }
        }

        public bool IsDemo
        {
            get { return false; }
        }

        public IDMSFolder get_RootFolderByID(int folderId)
        {
            return RootFolders().FirstOrDefault(folder => folder.RecordID == folderId);
        }

        public IDMSFolder FindRootFolder(string columnName, string columnValue)
        {
            return RootFolders().FirstOrDefault(folder => folder.Column(columnName) == columnValue);
        }

        public IDMSFolderIDList FindRootFolders(string columnName, string columnValue)
        {
            return new FolderIDList(RootFolders().Where(folder => folder.Column(columnName) == columnValue).Select(folder => folder.RecordID).ToList());
        }

        public object BrowseForClientsDocuments(int folderRecordId, string filter, bool singleSelect)
        {
            DMSFolder folder = (DMSFolder)get_RootFolderByID(folderRecordId);
            if (folder == null)
            {
                throw new ArgumentException("No DMS folder has the record ID " + folderRecordId + ".");
            }
            folder.CheckUnlocked();
            Regex pattern = new Regex("^(" + string.Join("|", filter.Split(';').Select(p => Regex.Escape(p.Trim()).Replace(@"\*", ".*").Replace(@"\?", "."))) + ")$", RegexOptions.IgnoreCase);
            List<string> files = Directory.GetFiles(folder.FullPath, "*", SearchOption.AllDirectories)
                .Where(file => pattern.IsMatch(Path.GetFileName(file))).OrderBy(file => file).ToList();

            using (BrowseWindow window = new BrowseWindow(folder.DisplayName, files.Select(file => file.Substring(folder.FullPath.Length + 1)), singleSelect))
            {
                if (window.ShowDialog() != DialogResult.OK || window.Selected.Length == 0)
                {
                    return null;
                }
                return window.Selected.Select(index => (IDMSDocument)new DMSDocument(files[index])).ToArray();
            }
        }

        /// <summary>The database's root folders in name order; a folder seen first gets the next free record ID.</summary>
        private List<DMSFolder> RootFolders()
        {
            if (m_DatabasePath == null)
            {
                throw new InvalidOperationException("The DMS is not initialized.");
            }
            return Directory.GetDirectories(m_DatabasePath).OrderBy(path => path).Select(path => new DMSFolder(this, path, null)).ToList();
        }

        internal int NextFolderId()
        {
            return 1 + Directory.GetFiles(m_DatabasePath, ColumnsFile, SearchOption.AllDirectories)
                .SelectMany(File.ReadAllLines).Where(line => line.StartsWith(FolderIdColumn + "="))
                .Select(line => { int id; return int.TryParse(line.Substring(FolderIdColumn.Length + 1), out id) ? id : 0; })
                .DefaultIfEmpty(0).Max();
        }

        private class FolderIDList : IDMSFolderIDList
        {
            private readonly List<int> m_Ids;

            public FolderIDList(List<int> ids)
            {
                m_Ids = ids;
            }

            public int Count
            {
                get { return m_Ids.Count; }
            }

            public int GetFolderID(int index)
            {
                return m_Ids[index];
            }
        }
    }

    internal class DMSFolder : IDMSFolder
    {
        private readonly DMSApplicationClass m_App;
        private readonly DMSFolder m_Root;
        private readonly Dictionary<string, string> m_Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly string FullPath;

        public DMSFolder(DMSApplicationClass app, string fullPath, DMSFolder root)
        {
            m_App = app;
            m_Root = root ?? this;
            FullPath = fullPath;
            string columnsFile = Path.Combine(fullPath, DMSApplicationClass.ColumnsFile);
            if (File.Exists(columnsFile))
            {
                foreach (string line in File.ReadAllLines(columnsFile).Where(line => line.Contains("=")))
                {
                    m_Columns[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            if (Column(DMSApplicationClass.FolderIdColumn) == null)
            {
                m_Columns[DMSApplicationClass.FolderIdColumn] = app.NextFolderId().ToString();
                File.WriteAllLines(columnsFile, m_Columns.Select(column => column.Key + "=" + column.Value));
            }
        }

        internal string Column(string name)
        {
            string value;
            return m_Columns.TryGetValue(name, out value) ? value : null;
        }

        internal void CheckUnlocked()
        {
            if (m_Root.IsPasswordProtected && !m_App.Unlocked.Contains(m_Root.RecordID))
            {
                throw new UnauthorizedAccessException("The DMS folder " + m_Root.DisplayName + " is locked.");
            }
        }

        public int RecordID
        {
            get { return int.Parse(Column(DMSApplicationClass.FolderIdColumn)); }
        }

        public string DisplayName
        {
            get { return Path.GetFileName(FullPath); }
        }

        public bool IsPasswordProtected
        {
            get { return !string.IsNullOrEmpty(m_Root.Column("Password")); }
        }

        public bool Unlock(string password)
        {
            if (IsPasswordProtected && password != m_Root.Column("Password"))
            {
                return false;
            }
            m_App.Unlocked.Add(m_Root.RecordID);
            return true;
        }

        public bool UnlockEx(string password)
        {
            return Unlock(password);
        }

        private string[] SubFolderPaths()
        {
            CheckUnlocked();
            return Directory.GetDirectories(FullPath).OrderBy(path => path).ToArray();
        }

        public int SubFolderCount
        {
            get { return SubFolderPaths().Length; }
        }

        public IDMSFolder get_SubFolder(int index)
        {
            return new DMSFolder(m_App, SubFolderPaths()[index], m_Root);
        }

        /// <summary>The sub-folder at a backslash-separated path of names, made where missing.</summary>
        public IDMSFolder ForceSubFolder(string path)
        {
            CheckUnlocked();
            DMSFolder folder = this;
            foreach (string name in path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                folder = new DMSFolder(m_App, Directory.CreateDirectory(Path.Combine(folder.FullPath, name)).FullName, m_Root);
            }
            return folder;
        }

        public IDMSDocuments Documents
        {
            get
            {
                CheckUnlocked();
                return new DMSDocuments(FullPath);
            }
        }
    }

    internal class DMSDocuments : IDMSDocuments
    {
        private readonly string m_FolderPath;
        private readonly string[] m_Files;

        public DMSDocuments(string folderPath)
        {
            m_FolderPath = folderPath;
            m_Files = Directory.GetFiles(folderPath).Where(file => Path.GetFileName(file) != DMSApplicationClass.ColumnsFile).OrderBy(file => file).ToArray();
        }

        public int DocumentCount
        {
            get { return m_Files.Length; }
        }

        public IDMSDocument get_Document(int index)
        {
            return new DMSDocument(m_Files[index]);
        }

        public IDMSDocument AddDocument(string name)
        {
            return new DMSDocument(Path.Combine(m_FolderPath, name));
        }
    }

    internal class DMSDocument : IDMSDocument
    {
        private string m_FullPath;
        private byte[] m_Content;

        public DMSDocument(string fullPath)
        {
            m_FullPath = fullPath;
        }

        public string Name
        {
            get { return Path.GetFileName(m_FullPath); }
        }

        public object DataStream
        {
            get { return m_Content ?? File.ReadAllBytes(m_FullPath); }
        }

        public void LoadFromVariant(object content, string name)
        {
            m_Content = (byte[])content;
            m_FullPath = Path.Combine(Path.GetDirectoryName(m_FullPath), name);
        }

        public void Save()
        {
            File.WriteAllBytes(m_FullPath, m_Content ?? new byte[0]);
        }
    }

    /// <summary>The DMS's document picker: the folder's documents, OK and Cancel.</summary>
    internal class BrowseWindow : Form
    {
        private readonly ListBox m_Documents = new ListBox();

        public BrowseWindow(string folderName, IEnumerable<string> documents, bool singleSelect)
        {
            Name = "DMSBrowseWindow";
            Text = "DMS - " + folderName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 260);
            m_Documents.SetBounds(12, 12, 396, 200);
            m_Documents.SelectionMode = singleSelect ? SelectionMode.One : SelectionMode.MultiExtended;
            m_Documents.Items.AddRange(documents.ToArray());
            m_Documents.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Controls.Add(m_Documents);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(252, 224, 75, 25);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(333, 224, 75, 25);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int[] Selected
        {
            get { return m_Documents.SelectedIndices.Cast<int>().ToArray(); }
        }
    }
}
