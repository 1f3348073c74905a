using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program's forms the way a user does: shows them, clicks, answers dialogs.</summary>
internal static class Ui
{
    public static MainForm Start(params string[] args)
    {
        // Closes a dialog that no test answers, so a broken job fails its test instead of hanging.
        Timer watchdog = new Timer { Interval = 3000 };
        watchdog.Tick += delegate
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.Modal)
                {
                    open.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
        };
        watchdog.Start();
        MainForm form = new MainForm(args);
        form.Disposed += delegate { watchdog.Dispose(); };
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>A private field of the form, such as a control the designer created.</summary>
    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static void Click(object owner, string item)
    {
        object control = Get<object>(owner, item);
        if (control is ToolStripItem)
            ((ToolStripItem)control).PerformClick();
        else
            ((Button)control).PerformClick();
    }

    /// <summary>
    /// Answers the next modal dialogs, message boxes among them, one action each, in turn; returns
    /// the texts of the dialogs answered so far.
    /// </summary>
    public static List<string> Answer(params Action<Form>[] actions)
    {
        List<string> seen = new List<string>();
        Form last = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Modal || !form.Visible || form == last)
                    continue;
                last = form;
                seen.Add(Texts(form));
                if (seen.Count == actions.Length)
                    timer.Stop();
                actions[seen.Count - 1](form);
                return;
            }
        };
        timer.Start();
        return seen;
    }

    /// <summary>Clicks the dialog's button with this text, or its accept button for null.</summary>
    public static Action<Form> Press(string text)
    {
        return form =>
        {
            if (text == null)
            {
                ((Button)form.AcceptButton).PerformClick();
                return;
            }
            foreach (Control control in All(form))
            {
                if (control is Button && control.Text == text)
                {
                    ((Button)control).PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException("no button " + text + " in " + Texts(form));
        };
    }

    /// <summary>Types the path into a file dialog's name box and presses its button.</summary>
    public static Action<Form> PickFile(string path, string button)
    {
        return dialog =>
        {
            foreach (Control control in All(dialog))
                if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    control.Text = path;
            Press(button)(dialog);
        };
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in All(child))
                yield return grandChild;
        }
    }

    /// <summary>The texts shown by a dialog; a message box keeps its message in a field of its own.</summary>
    public static string Texts(Control parent)
    {
        string text = parent.Text;
        foreach (FieldInfo field in parent.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            if (field.FieldType == typeof(string))
                text += " | " + field.GetValue(parent);
        foreach (Control child in All(parent))
            text += " | " + child.Text;
        return text;
    }

    /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
    public static bool PumpUntil(Func<bool> condition, int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > milliseconds)
                return false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return true;
    }

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "chm-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>A saved, empty project in a new folder, opened in the main window.</summary>
    public static MainForm StartWithProject(out string projectPath)
    {
        projectPath = Path.Combine(NewFolder(), "demo.electron-chm");
        MainForm form = Start();
        form.SetFilePath(projectPath);
        Click(form, "saveProjectButton");
        return form;
    }

    /// <summary>Closes the main window without the question about unsaved changes.</summary>
    public static void Close(MainForm form)
    {
        form.SetFilePath(string.Empty);
        form.Close();
        form.Dispose();
        Application.DoEvents();
    }
}
