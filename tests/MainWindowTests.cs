/*
 * Covers the main window from start to exit: a project named on the command line, new projects,
 * saving, case changes, counter renames, closing with unsaved changes, and settings kept between
 * starts. The restart tests read the compiler path and window bounds back in a fresh MainForm, so
 * these values outlive the form. Ui.cs turns off parallel test runs for the whole assembly, so
 * tests never overlap on them.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void StartsLoadsTheProjectNamedOnTheCommandLineAndExits()
    {
        string missing = Path.Combine(Ui.NewFolder(), "missing.electron-chm");
        // The one dialog expected, for the missing file, is answered with OK. Its text must name
        // the file.
        List<string> answered = Ui.Answer(Ui.Press("OK"));

        MainForm form = Ui.Start(missing);

        // Waits up to 5 seconds because the message may appear only after Start has returned.
        Assert.True(Ui.PumpUntil(() => answered.Count == 1, 5000));
        Assert.Contains("missing.electron-chm", answered[0]);
        Assert.StartsWith("CHM Creator", form.Text);
        Assert.True(form.Visible);
        // No changes were made, so exit closes and disposes the window without asking.
        Ui.Click(form, "exitMenuItem");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ANewProjectIsPickedResetAndSaved()
    {
        string path = Path.Combine(Ui.NewFolder(), "fresh.electron-chm");
        MainForm form = Ui.Start();
        // The left-over node checks that a new project clears the tree.
        Ui.Get<TreeView>(form, "ProjectTree").Nodes.Add("left over");
        Ui.Answer(Ui.PickFile(path, "Save"));

        Ui.Click(form, "newProjectButton");

        Assert.Equal(path, form.FilePath());
        Assert.Empty(Ui.Get<TreeView>(form, "ProjectTree").Nodes);
        Assert.True(File.Exists(path));
        // The project, contents and index files share one base name and differ only in extension.
        Assert.True(File.Exists(Path.ChangeExtension(path, ".hhc")));
        Assert.True(File.Exists(Path.ChangeExtension(path, ".hhk")));
        Ui.Close(form);
    }

    [Fact]
    public void SavingWritesTheContentsTreeToTheHhcAndTheIndexTreeToTheHhk()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        TreeView contents = Ui.Get<TreeView>(form, "ProjectTree");
        TreeView index = Ui.Get<TreeView>(form, "OutlineTree");
        contents.Nodes.Add("intro.html", "Intro").Nodes.Add("details.html", "Details");
        index.Nodes.Add("details.html", "Keyword");
        Ui.Get<Button>(form, "ForegroundColorButton").BackColor = System.Drawing.Color.Red;

        Ui.Click(form, "saveProjectButton");

        string folder = Path.GetDirectoryName(path);
        string hhc = File.ReadAllText(Path.Combine(folder, "demo.hhc"));
        string hhk = File.ReadAllText(Path.Combine(folder, "demo.hhk"));
        string project = File.ReadAllText(path);
        Assert.Contains("value=\"Intro\"", hhc);
        Assert.Contains("value=\"Details\"", hhc);
        Assert.DoesNotContain("Keyword", hhc);
        Assert.Contains("value=\"Keyword\"", hhk);
        Assert.DoesNotContain("Intro", hhk);
        // Color.Red (R 255, G 0, B 0) is written as 000000FF, with the red byte last, matching the
        // 0x00BBGGRR layout of a Win32 COLORREF.
        Assert.Contains("<param name=\"Text color\" value=\"000000FF\">", hhc);
        // The background colour was never set, so no line for it is written.
        Assert.DoesNotContain("Background color", hhc);
        Assert.Contains("Index file=demo.hhk", project);
        Assert.True(project.IndexOf("Title=") < project.IndexOf("[FILES]"));
        Assert.Contains("intro.html", project);
        Assert.Contains("details.html", project);
        // Saving writes the project files but does not compile them into a .chm.
        Assert.False(File.Exists(Path.Combine(folder, "demo.chm")));
        // A save clears the changed marker from the title.
        Assert.DoesNotContain("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void ChangingTheCaseTouchesOnlyTheSelectedContentsNodes()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        TreeNode selected = contents.Nodes.Add("hello wORLD");
        TreeNode other = contents.Nodes.Add("other node");
        contents.SetSelectedNodes(new List<TreeNode> { selected });
        // The dialog the case command opens is answered with its accept button.
        Ui.Answer(Ui.Press(null));

        Ui.Click(form, "historyMenuItem");

        // "hello wORLD" becomes "Hello World": each word gets an upper-case first letter and
        // lower-case rest. The unselected node keeps its text.
        Assert.Equal("Hello World", selected.Text);
        Assert.Equal("other node", other.Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void RenamingWithACounterRefusesAnEmptyFindText()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        TreeNode node = contents.Nodes.Add("page");
        contents.SetSelectedNodes(new List<TreeNode> { node });
        // Two dialogs are expected and both get OK. The node keeps its text and the project is not
        // marked changed.
        List<string> answered = Ui.Answer(Ui.Press("OK"), Ui.Press("OK"));

        Ui.Click(form, "recentMenuItem");

        Assert.Equal(2, answered.Count);
        Assert.Contains("-90826217", answered[1]);
        Assert.Equal("page", node.Text);
        Assert.DoesNotContain("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        // Calls the change handler directly, with the form as sender, to mark the project changed.
        form.MarkChanged(form, System.EventArgs.Empty);
        List<string> answered = Ui.Answer(Ui.Press("Cancel"));

        // The unsaved-changes question is answered with Cancel, so the window must stay open and
        // undisposed. Ui.Close later skips the question by clearing the file path.
        form.Close();

        Assert.Single(answered);
        Assert.Contains("-90825318", answered[0]);
        Assert.False(form.IsDisposed);
        Assert.True(form.Visible);
        Ui.Close(form);
    }

    [Fact]
    public void TheCompilerPathIsThereAgainAfterARestart()
    {
        string compiler = Path.Combine(Ui.NewFolder(), "hhc.exe");
        // An empty file is written so the saved path names a file that exists.
        File.WriteAllText(compiler, string.Empty);
        MainForm form = Ui.Start();
        Ui.Get<TextBox>(form, "ExecutablePathText").Text = compiler;
        Ui.Close(form);

        form = Ui.Start();

        Assert.Equal(compiler, Ui.Get<TextBox>(form, "ExecutablePathText").Text);
        Ui.Close(form);
    }

    [Fact]
    public void TheWindowPlacementIsKeptBetweenStarts()
    {
        MainForm form = Ui.Start();
        System.Drawing.Rectangle placement = new System.Drawing.Rectangle(31, 47, 811, 613);
        // DoEvents lets the move and resize be handled before the window closes and its placement
        // is kept.
        form.Bounds = placement;
        Application.DoEvents();
        Ui.Close(form);

        form = Ui.Start();

        Assert.Equal(placement, form.Bounds);
        Ui.Close(form);
    }
}
