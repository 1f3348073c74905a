using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

/// <summary>
/// Registry handling
/// </summary>
internal sealed class SettingsStore
{
    /// <summary>Registry key (\HKEY_CURRENT_USER\Software\VendorName\ProductName\"x.x.0")</summary>
    private static RegistryKey _UserKey = null;

    /// <summary>Item separator in registry string value</summary>
    public static string Separator = "\n\n";

    /// <summary>Shows error message</summary>
    public static bool LogErrors = true;

    /// <summary>Get current user registry key</summary>
    public static RegistryKey GetRegistryKey()
    {
        // The key is opened once and cached for the rest of the process.
        if (_UserKey != null)
            return _UserKey;

        try
        {
            // UserAppDataRegistry ends in a version segment; the trimming below drops it so
            // settings are shared across versions.
            _UserKey = Application.UserAppDataRegistry;
            string subKey = _UserKey.Name;            //  "HKEY_CURRENT_USER\Software\VendorName\ProductName\7.0.0" "x.x.0"
            // Example: "HKEY_CURRENT_USER\Software\V\P\7.0.0" loses "\7.0.0", then
            // "HKEY_CURRENT_USER\" is cut off, leaving "Software\V\P".
            int ls = subKey.LastIndexOf('\\');
            subKey = subKey.Substring(0, ls);       //  "HKEY_CURRENT_USER\Software\VendorName\ProductName"
            ls = subKey.IndexOf('\\');
            subKey = subKey.Substring(ls + 1);      //  "Software\VendorName\ProductName"
            // The versioned key is closed once the shared key replaces it.
            RegistryKey versionKey = _UserKey;
            _UserKey = Registry.CurrentUser.OpenSubKey(subKey, true);
            versionKey.Close();
        }
        catch (Exception ex)
        {
            // On failure the cache may still hold the versioned key or null, and later calls
            // return it as is.
            ShowError(ex);
        }
        return _UserKey;
    }

    /// <summary>Add or replace value in current user registry key.</summary>
    /// <param name="name">item name</param>
    /// <param name="val">item items</param>
    public static void SaveValues(string name, params object[] val)
    {
        try
        {
            string str = string.Empty;
            // Every item, the last included, is followed by Separator, so a split yields one
            // trailing empty entry.
            foreach (object item in val)
                str += item.ToString() + Separator;

            RegistryKey regkey = SettingsStore.GetRegistryKey();
            regkey.SetValue(name, (object)str, RegistryValueKind.String);
        }
        catch (Exception er)
        {
            if (LogErrors) ShowError(er);
        }
    }

    /// <summary>Get items in current user registry key.</summary>
    /// <param name="name">item name</param>
    /// <returns>returns items in string array; value - null if take a failure</returns>
    public static string[] LoadValues(string name)
    {
        string[] res;
        try
        {
            RegistryKey regkey = SettingsStore.GetRegistryKey();
            // A missing value reads as empty, which splits to one empty string rather than null.
            string str = (string)regkey.GetValue(name, string.Empty);
            // StringSplitOptions.None keeps empty items, so the item order matches what SaveValues
            // wrote.
            res = str.Split(new string[] { Separator }, StringSplitOptions.None);
        }
        catch (Exception er)
        {
            if (LogErrors) ShowError(er);
            return null;
        }
        return res;
    }

    /// <summary>Replace value ina text file.</summary>
    /// <param name="name">file name</param>
    /// <param name="val">items</param>
    public static void WriteValuesToFile(string name, params object[] val)
    {
        try
        {
            string str = string.Empty;
            foreach (object item in val)
                str += item.ToString() + Separator;

            // The file sits in the parent of UserAppDataPath, which drops the version folder as
            // the registry key does.
            string f = Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), name);
            File.WriteAllText(f, str);
        }
        catch (Exception er)
        {
            if (LogErrors) ShowError(er);
        }
    }

    /// <summary>Gets items from text file.</summary>
    /// <param name="name">file name</param>
    /// <returns>returns items in string array; value - null if take a failure</returns>
    public static string[] ReadValuesFromFile(string name)
    {
        string[] res;
        try
        {
            string f = Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), name);
            string str = File.ReadAllText(f);
            res = str.Split(new string[] { Separator }, StringSplitOptions.None);
        }
        catch (FileNotFoundException) { return null; }
        catch (Exception er)
        {
            if (LogErrors) ShowError(er);
            return null;
        }
        return res;
    }

    /// <summary>Shows user text from exception.</summary>
    /// <param name="ex">text source</param>
    public static void ShowError(Exception ex)
    {
        MessageBox.Show(ex.Message, "Exception: HTM Help", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
}
