using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// Class that filters a folder's files by wildcard patterns.
/// </summary>
public sealed class PathFilter : IDisposable
{
    /// <summary>Stack of subfolders yet to be iterated over.</summary>
    private Stack<StackEntry> pendingFolders;

    /// <summary>Folder paths given to the filter.</summary>
    private string[] searchPaths;

    /// <summary>Set of accepted files' regular expression conditions.</summary>
    private List<Regex> fileFilters;

    /// <summary>Value indicating whether to include the contents of sub-folders.</summary>
    private bool includeSubfolders;

    /// <summary>
    /// Splits both arguments on ';' and ',', so "a;b,c" gives three folders. Only the pattern parts
    /// are trimmed; folder parts keep any surrounding spaces.
    /// </summary>
    public PathFilter(string path, string patterns, bool includeSubfolders)
    {
        this.pendingFolders = new Stack<StackEntry>();

        if (path == null) throw new ArgumentNullException(Strings.DecodeString(-90808491));
        if (patterns == null) throw new ArgumentNullException(Strings.DecodeString(-90808455));

        // Patterns may not contain drive, redirection or separator characters, so each one can
        // match a file name only and never a folder path.
        if (patterns.IndexOfAny(new char[] { ':', '<', '>', '/', '\\' }) >= 0)
            throw new ArgumentException(Strings.DecodeString(-90808576), Strings.DecodeString(-90808455));

        this.includeSubfolders = includeSubfolders;
        this.searchPaths = path.Split(';', ',');

        string[] patternParts = patterns.Split(';', ',');
        this.fileFilters = new List<Regex>(patternParts.Length);

        foreach (string part in patternParts)
        {
            // Three literal replacements turn each trimmed wildcard into regular expression text.
            // The result is then wrapped in a fixed prefix and suffix.
            string wildcard = part.Trim()
                .Replace(Strings.DecodeString(-90808500), Strings.DecodeString(-90808515))
                .Replace(Strings.DecodeString(-90808508), Strings.DecodeString(-90808522))
                .Replace(Strings.DecodeString(-90808369), Strings.DecodeString(-90808377));

            // Builds one case-insensitive regex per part. An empty part, such as the one left by a
            // trailing ';', still adds a regex.
            this.fileFilters.Add(new Regex(Strings.DecodeString(-90808368) + wildcard + Strings.DecodeString(-90808344), RegexOptions.IgnoreCase));
        }
    }

    /// <summary>
    /// Lists the files of every folder, and of their subfolders when asked, whose name matches
    /// any of the patterns.
    /// </summary>
    public IEnumerable<FileInfo> GetMatchingFiles()
    {
        SearchOption scope = this.includeSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        foreach (string folder in this.searchPaths)
        {
            foreach (FileInfo file in new DirectoryInfo(folder).EnumerateFiles("*", scope))
            {
                if (this.fileFilters.Exists(filter => filter.IsMatch(file.Name)))
                {
                    yield return file;
                }
            }
        }
    }

    /// <summary>
    /// Closes all open directory enumerators.
    /// </summary>
    public void Dispose()
    {
        // Pops every pending entry so each enumeration handle is closed once. A second Dispose
        // finds the stack empty and does nothing.
        while (this.pendingFolders.Count > 0)
        {
            this.pendingFolders.Pop().Handle.Close();
        }
    }

    /// <summary>
    /// Structure defining a directory enumeration iteration state.
    /// </summary>
    private struct StackEntry
    {
        public SafeFindHandle Handle;
        public string Path;

        public StackEntry(SafeFindHandle enumHandle, string fileSpec)
        {
            this.Handle = enumHandle;
            this.Path = fileSpec;
        }
    }
}

/// <summary>
/// Class holding directory entry information.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
internal sealed class Win32FindData
{
    /// <summary>
    /// Field order and sizes follow the native WIN32_FIND_DATA layout and must not be reordered.
    /// Each time and the file size are split into two 32-bit halves.
    /// </summary>
    public int FileAttributes;
    public int CreationTimeLow;
    public int CreationTimeHigh;
    public int LastAccessTimeLow;
    public int LastAccessTimeHigh;
    public int LastWriteTimeLow;
    public int LastWriteTimeHigh;
    public int FileSizeHigh;
    public int FileSizeLow;
    public int Reserved0;
    public int Reserved1;

    /// <summary>
    /// 260 is MAX_PATH, and 14 holds an 8.3 short name plus its terminator. CharSet.Auto picks the
    /// Unicode layout on NT-based Windows.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
    public string FileName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=14)]
    public string AlternateFileName;
}

/// <summary>
/// Wraps directory enumeration HANDLE resources.
/// </summary>
internal sealed class SafeFindHandle : SafeHandleMinusOneIsInvalid
{
    /// <summary>
    /// Passing true makes this wrapper own the handle, so ReleaseHandle closes it on Dispose or
    /// finalization.
    /// </summary>
    public SafeFindHandle() : base(true)
    {
    }

    /// <summary>
    /// Runs inside a constrained execution region, so it must not allocate or throw; it only
    /// forwards the close result.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    protected override bool ReleaseHandle()
    {
        return NativeMethods.FindClose(base.handle);
    }
}

/// <summary>Unmanaged Win API Dll Imports for directory enumeration.</summary>
internal static class NativeMethods
{
    /// <summary>Win API function which closes a directory enumeration handle.</summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool FindClose(IntPtr handle);
}
