using System.Collections.Generic;

/// <summary>
/// A static helper class with all the folder IDs
/// </summary>
internal class staticFolderIdDictionary
{
    /// <summary>
    /// A dictionary with firm names as keys and folder ids as values.
    /// </summary>
    internal static Dictionary<string, int> staticFolderIdDict;
}
