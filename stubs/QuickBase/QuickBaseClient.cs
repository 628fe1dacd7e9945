/*
 * Stand-in for the client library of the online metrics database service. It keeps no connection:
 * AddRecord appends the record as one line to a local table file <dbid>.txt in the folder that the
 * environment variable QUICKBASE_FOLDER names. Without that setting the client cannot sign in and
 * its constructor throws, as a failed sign-in would.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

public class QuickBaseClient
{
    private readonly string _Folder;

    public QuickBaseClient(string user, string password)
    {
        _Folder = Environment.GetEnvironmentVariable("QUICKBASE_FOLDER");
        if (string.IsNullOrEmpty(_Folder))
        {
            throw new InvalidOperationException("QUICKBASE_FOLDER is not set: no metrics database to sign in to.");
        }
        Directory.CreateDirectory(_Folder);
    }

    /// <summary>Appends key=value pairs, tab-separated, in the list's (sorted) order.</summary>
    public void AddRecord(string dbid, SortedList record)
    {
        var line = new StringBuilder();
        foreach (DictionaryEntry entry in record)
        {
            if (line.Length > 0)
            {
                line.Append('\t');
            }
            line.Append(entry.Key).Append('=').Append(Convert.ToString(entry.Value).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
        }
        lock (typeof(QuickBaseClient))
        {
            File.AppendAllText(Path.Combine(_Folder, dbid + ".txt"), line + Environment.NewLine);
        }
    }
}
