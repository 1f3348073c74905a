/*
 * Runs the compile button against two external programs and checks what the log window shows. The
 * first program is stubs/hhc, found by searching upward from the test binaries' folder. The second
 * is a shell script that writes 100000 bytes to standard error and two lines to standard output.
 * Each run sets the executable path box, clicks compile and pumps the message loop until the log
 * window's btNavState button turns off, which the test takes as the end of the run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class CompileTests
{
    private static string CompilerStandIn()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        // Climbs one parent folder per pass, so the stubs folder may sit at any ancestor of the
        // folder the test binaries run from.
        while (!File.Exists(Path.Combine(folder, "stubs", "hhc")))
            folder = Path.GetDirectoryName(folder);
        return Path.Combine(folder, "stubs", "hhc");
    }

    [Fact]
    public void CompilingShowsTheCompilerOutputInTheLogWindowAndEndsTheRun()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "home.html"), "<html></html>");
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        // The home page is taken from the selected contents node, and this node's name matches the
        // home.html file just written into the project folder.
        contents.SetSelectedNode(contents.Nodes.Add("home.html", "Home"));
        Ui.Get<TabControl>(form, "MainTabs").SelectedTab = Ui.Get<TabPage>(form, "processTab");
        Ui.Click(form, "setHomePageButton");
        Ui.Get<TextBox>(form, "ExecutablePathText").Text = CompilerStandIn();
        LogForm log = Ui.Get<LogForm>(form, "OutputForm");
        Button stop = Ui.Get<Button>(log, "btNavState");

        Ui.Click(form, "compileButton");

        // Both checks come right after Click returns, so they hold only if the compile run is
        // still going in the background at that point.
        Assert.True(log.Visible);
        Assert.True(stop.Enabled);
        Assert.True(Ui.PumpUntil(() => !stop.Enabled, 10000));
        // Output can still arrive after the stop button turns off, so the text gets its own wait.
        Assert.True(Ui.PumpUntil(() => log.outputBox.Text.Contains("Project file not found."), 5000));
        Assert.Contains("Compiling: ", log.outputBox.Text);
        Assert.Contains(path, log.outputBox.Text);

        // A compiler that prints lines with no blank one after them, and much on standard error.
        string chatty = Path.Combine(Ui.NewFolder(), "chatty");
        // 100000 bytes is more than an unread pipe buffer commonly holds, so the run can only end
        // within the 10 seconds if standard error is drained.
        File.WriteAllText(chatty, "#!/bin/sh\nhead -c 100000 /dev/zero >&2\necho first\necho last\n");
        // File.WriteAllText creates the script without execute permission, and /bin/sh ties this
        // part of the test to Unix-like systems.
        System.Diagnostics.Process.Start("chmod", "+x " + chatty).WaitForExit();
        Ui.Get<TextBox>(form, "ExecutablePathText").Text = chatty;
        Ui.Click(form, "compileButton");
        Assert.True(Ui.PumpUntil(() => !stop.Enabled, 10000));
        // An exact match: the standard error bytes and the text of the earlier run must both be
        // absent, and each line must end with a newline.
        Assert.Equal("first" + Environment.NewLine + "last" + Environment.NewLine, log.outputBox.Text);
        log.Hide();
        Ui.Close(form);
    }
}
