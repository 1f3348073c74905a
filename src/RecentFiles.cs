using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Recent file list functions.
/// </summary>
internal sealed class RecentFiles
{
    public RecentFiles()
    {
    }

    /// <summary>
    /// The maximum number of mru entries.
    /// </summary>
    public static uint MaxEntries = 20;

    /// <summary>
    /// Cached user's application registry key.
    /// </summary>
    private static RegistryKey cachedKey = null;

    /// <summary>
    /// Gets the current user's application registry key.
    /// </summary>
    /// <returns>Returns the user's application registry key.</returns>
    public static RegistryKey GetAppKey()
    {
        // After the first success the key is cached, and later calls reuse that writable handle.
        // If the open below returns null, the field is null again and the next call retries.
        if (cachedKey != null)
            return cachedKey;

        try
        {
            string subKeyName;
            int index;
            cachedKey = Application.UserAppDataRegistry;

            // Strips the trailing segment and the hive name. For example,
            // "HKEY_CURRENT_USER\Software\Co\App\1.0" becomes "Software\Co\App", so the list is
            // shared across versions.
            subKeyName = cachedKey.Name;
            index = subKeyName.LastIndexOf('\\');
            subKeyName = subKeyName.Substring(0, index);

            index = subKeyName.IndexOf('\\');
            subKeyName = subKeyName.Substring(index + 1);

            // The versioned key is closed once the shared key replaces it.
            RegistryKey versionKey = cachedKey;
            cachedKey = Registry.CurrentUser.OpenSubKey(subKeyName, true);
            versionKey.Close();
        }

        catch (System.Exception exception)
        {
            ShowError(exception);
        }

        return cachedKey;
    }

    /// <summary>
    /// Cleans up the MRU list by removing file paths whose drive is available
    /// but whose file no longer exists.
    /// </summary>
    public static void RemoveMissingEntries()
    {
        try
        {
            StringCollection mru = LoadList();
            StringCollection filesToDelete = new StringCollection();

            // Entries on an unreachable root, such as a disconnected drive, are kept. Only files
            // missing from a reachable root are dropped.
            foreach (string s1 in mru)
            {
                string root = Path.GetPathRoot(s1);
                if (Directory.Exists(root) && !File.Exists(s1))
                {
                    filesToDelete.Add(s1);
                }
            }

            // Removal happens in a second pass because a StringCollection cannot change while a
            // foreach walks it.
            foreach (string s2 in filesToDelete)
            {
                mru.Remove(s2);
            }

            SaveList(mru);
        }

        catch (Exception exception)
        {
            ShowError(exception);
        }
    }

    /// <summary>
    /// Adds the specified file path to the MRU list.
    /// </summary>
    /// <param name="path">The path to add to the MRU list.</param>
    public static void AddRecent(string path)
    {
        // Trimming makes paths that differ only by outer whitespace count as one entry. IndexOf is
        // case-sensitive, so paths differing only in case stay separate.
        path = path.Trim();

        StringCollection mru = LoadList();
        // LoadList has already shown its error; the list is left as it is.
        if (mru == null) return;
        int index = mru.IndexOf(path);

        // A new path goes to the front. A path already first causes no registry write at all.
        if (index == -1) // not found
        {
            mru.Insert(0, path);
            // Existing values are cleared before the reordered list is written back.
            ClearEntries();
            SaveList(mru);
        }

        else if (index != 0) // not the first entry in MRU list
        {
            mru.RemoveAt(index);
            mru.Insert(0, path);

            ClearEntries();
            SaveList(mru);
        }
    }

    /// <summary>
    /// Writes the contents of the specified string collection object to the MRU list in the registry.
    /// </summary>
    /// <param name="paths">The string collection object containing the MRU entries.</param>
    public static void SaveList(StringCollection paths)
    {
        try
        {
            RegistryKey usersAppKey = GetAppKey();
            // At most MaxEntries values are written. Names come from the index under the invariant
            // culture, so the digits do not depend on the user's locale.
            int count = Math.Min(paths.Count, (int)MaxEntries);

            for (int i = 0; i < count; i++)
            {
                string name = string.Format(CultureInfo.InvariantCulture, Strings.DecodeString(-90829802), i);
                usersAppKey.SetValue(name, paths[i], RegistryValueKind.String);
            }

            // Passing false to DeleteValue lets names that do not exist be skipped without an
            // exception.
            for (int i = count; i <= MaxEntries; i++)
            {
                string name = string.Format(CultureInfo.InvariantCulture, Strings.DecodeString(-90829802), i);
                usersAppKey.DeleteValue(name, false);
            }
        }

        catch (Exception exception)
        {
            ShowError(exception);
        }
    }

    /// <summary>
    /// Removes all MRU entries from the registry.
    /// </summary>
    public static void ClearEntries()
    {
        try
        {
            RegistryKey usersAppKey = GetAppKey();
            for (int i = 0; i < MaxEntries; i++)
            {
                string valueName = string.Format(CultureInfo.InvariantCulture, Strings.DecodeString(-90829802), i);
                string valueData = (string)usersAppKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);

                if(valueData != null)
                {
                    usersAppKey.DeleteValue(valueName, false);
                }
            }
        }

        catch(Exception exception)
        {
            ShowError (exception);
        }
    }

    /// <summary>
    /// Reads MRU entries from the registry.
    /// </summary>
    /// <returns>Returns the list of files in the MRU list.</returns>
    public static StringCollection LoadList()
    {
        try
        {
            RegistryKey usersAppKey = GetAppKey();
            StringCollection mru = new StringCollection();

            // Reads names in index order. Missing or blank values are skipped, so gaps close up in
            // the returned list.
            for (int i = 0; i < MaxEntries; i++)
            {
                string valueName = string.Format(CultureInfo.InvariantCulture, Strings.DecodeString(-90829802), i);
                string valueData = (string)usersAppKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);

                if (valueData != null && valueData.Trim() != string.Empty)
                {
                    mru.Add(valueData);
                }
            }

            return mru;
        }

        catch (Exception exception)
        {
            ShowError (exception);
            // On any error the user sees a message and this method returns null.
            return null;
        }
    }

    /// <summary>
    /// Adds the contents of the specified string collection object to the MRU toolstrip menu control.
    /// </summary>
    /// <param name="paths">The string collection object containing the paths of the files to open.</param>
    /// <param name="mru">The toolstrip menu control whose drop-down entries will include the controls created from the MRU entries.</param>
    /// <param name="clickHandler">The event delegate whose method will be executed when the new toolstrip label is clicked.</param>
    public static void PopulateMenu(StringCollection paths, ToolStripMenuItem mru, EventHandler clickHandler)
    {
        // Removes only items whose exact type is ToolStripLabel. Menu items, separators and
        // subclasses stay in place.
        if (mru != null && paths != null)
        {
            System.Collections.Generic.List<ToolStripItem> labelsToDelete;
            labelsToDelete = new System.Collections.Generic.List<ToolStripItem>(20);
            foreach (ToolStripItem dropDownItem in mru.DropDownItems)
            {
                Type dropDownType = dropDownItem.GetType();
                if(dropDownType == typeof(ToolStripLabel))
                {
                    labelsToDelete.Add(dropDownItem);
                }
            }

            foreach (ToolStripItem ontd in labelsToDelete)
            {
                mru.DropDownItems.Remove(ontd);
            }

            int count = paths.Count;
            // Walks backwards and always inserts at 0, so paths[0] ends up at the top, above the
            // items that were kept.
            for(int i = count - 1; i >= 0; i--)
            {
                string path = paths[i];

                ToolStripLabel mruLabelEntry = new ToolStripLabel(path, null , true , clickHandler);
                mruLabelEntry.LinkBehavior = LinkBehavior.HoverUnderline;

                // Entries whose file is gone are shown but disabled, so they cannot be clicked.
                if (!File.Exists(path))
                {
                    mruLabelEntry.Enabled = false;
                }

                mru.DropDownItems.Insert(0, mruLabelEntry);
            }

            // An empty list shows one disabled placeholder label in place of entries.
            if(count == 0)
            {
                ToolStripLabel label = new ToolStripLabel(Strings.DecodeString(-90829785), null , true , clickHandler);
                label.LinkBehavior = LinkBehavior.HoverUnderline;
                label.Enabled = false;
                mru.DropDownItems.Insert(0, label);
            }
        }
    }

    /// <summary>
    /// Shows a message box containing the specified exception data.
    /// </summary>
    /// <param name="exception">The exception to display message of.</param>
    public static void ShowError(Exception exception)
    {
        MessageBox.Show(exception.Message , Strings.DecodeString(-90810349) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
    }
}
