using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

/// <summary>Simple CLI tool wrapper.</summary>
internal sealed class ExternalProcess
{
    /// <summary>
    /// Only the most recently started process is tracked; an earlier one is not closed by Launch.
    /// </summary>
    private Process _Proc;
    /// <summary>Console process window style (visibility level). Default - Maximized.</summary>
    public ProcessWindowStyle windowStyle;
    private string _console;

    public ExternalProcess()
    {
        windowStyle = ProcessWindowStyle.Maximized;
    }

    /// <summary>Path to CLI tool.</summary>
    public string GetTargetPath()
    {
        return _console;
    }

    /// <summary>Sets path to CLI tool.</summary>
    public void SetTargetPath(string value)
    {
        try
        {
            string val = value;
            // A relative tool path is resolved against the folder of the running assembly, not the
            // working directory.
            if (!Path.IsPathRooted(val))
            {
                string pp = Path.GetDirectoryName(GetExecutingAssemblyPath());
                val = Path.Combine(pp, val);
            }
            _console = val;
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    ~ExternalProcess()
    {
        // The finalizer can run on the finalizer thread, where a message box from ShowError may
        // appear unexpectedly.
        CloseWindow();
    }

    /// <summary>Opens or activate console tool</summary>
    public void Launch()
    {
        try
        {
            if (_Proc != null && !_Proc.HasExited)
            {
                // Flags 0x0001|0x0002|0x0040 are SWP_NOSIZE, SWP_NOMOVE and SWP_SHOWWINDOW, so the
                // size and position arguments are ignored and the window is only shown.
                UnsafeNativeMethods.SetWindowPos(_Proc.MainWindowHandle, UnsafeNativeMethods.ZeroHandle, 1, 1, 1, 1, 0x0001 | 0x0002 | 0x0040);
            }
            else
            {
                string args = _console;
                // A missing tool file leaves nothing started and shows no message.
                if (File.Exists(args))
                {
                    ProcessStartInfo pro = new ProcessStartInfo(args)
                    {
                        WindowStyle = windowStyle
                    };
                    _Proc = Process.Start(pro);
                }
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>Open (activate) console tool and execute command</summary>
    public void LaunchWithArguments(string value)
    {
        try
        {
            // The previous console is asked to close before a new one starts.
            if (_Proc != null && !_Proc.HasExited)
                _Proc.CloseMainWindow();
            // The path is quoted, so a path with spaces stays one word; the whole command is
            // quoted once more, as cmd drops the outer pair of quotes.
            string args = "\"" + _console + "\" " + value;
            ProcessStartInfo pro = new ProcessStartInfo("cmd");
            pro.WindowStyle = windowStyle;
            // /k keeps the console open after the tool finishes, so its output stays visible.
            pro.Arguments = "/k \"" + args + "\"";

            // The process object of the previous console is released once it is replaced.
            Process previous = _Proc;
            _Proc = Process.Start(pro);
            if (previous != null)
                previous.Dispose();
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>Close console tool</summary>
    public void CloseWindow()
    {
        try
        {
            if (_Proc != null && !_Proc.HasExited)
                _Proc.CloseMainWindow();
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>Show error message.</summary>
    public static void ShowError(Exception ex)
    {
        MessageBox.Show(ex.Message, "Exception: HTM Help", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>Getting path to assembly file.</summary>
    /// <returns>full path to assembly with a filename</returns>
    public static string GetExecutingAssemblyPath()
    {
        return System.Reflection.Assembly.GetExecutingAssembly().Location;
    }
}
