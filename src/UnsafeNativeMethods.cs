using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>Unmanaged Win API Dll Imports.</summary>
internal sealed class UnsafeNativeMethods
{
    /// <summary>Win API function which converts a file path to short format.</summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    public static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

    /// <summary>Win API function which sets focus to the control.</summary>
    [DllImport("user32.dll")]
    public static extern System.IntPtr SetFocus(System.IntPtr hWnd);
    /// <summary>Win API function which locks window update.</summary>
    [DllImport("user32")]
    public static extern int LockWindowUpdate(
        System.IntPtr hWndLock
        );

    /// <summary>
    /// This delegate mirrors the LockWindowUpdate signature.
    /// </summary>
    public delegate int IntPtrCallback(
        System.IntPtr hWndLock
        );

    /// <summary>Win API function which sets position of the control in parent control</summary>
    [DllImport("user32.dll")]
    public static extern bool SetWindowPos(System.IntPtr hWnd, System.IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    /// <summary>Win API function which sends/posts message to the window proc.</summary>
    [DllImport("user32")]
    public static extern int SendMessage(
        System.IntPtr hWnd,	// handle of destination window
        int Msg,		// message to send
        int wParam,		// first message parameter
        System.IntPtr lParam	// second message parameter
        );

    /// <summary>No window handle.</summary>
    public static readonly System.IntPtr ZeroHandle = new System.IntPtr(0);
}
