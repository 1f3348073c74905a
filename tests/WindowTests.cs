/*
 * Drives the main window through xunit facts, each starting a MainForm with Ui, finding named
 * controls on it and clicking named menu items and buttons. Protected Control handlers such as
 * OnClick and OnKeyDown are reached by reflection, so each call runs the control's own override
 * and the events it raises. Ui.Answer is called before the click that raises a dialog, and its
 * returned list is checked for how many prompts were answered. Facts that edit a project expect
 * the title to end with "(editado*)", and every fact but the first closes its form through
 * Ui.Close.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class WindowTests
{
    [Fact]
    public void TheViewMenuShowsAndHidesThePanelAndTheLogWindow()
    {
        MainForm form = Ui.Start();
        SplitContainer panels = Ui.Get<SplitContainer>(form, "secondaryStore");
        LogForm log = Ui.Get<LogForm>(form, "OutputForm");

        Ui.Click(form, "indexPanelMenuItem");
        Assert.True(panels.Panel2Collapsed);
        Ui.Click(form, "indexPanelMenuItem");
        Assert.False(panels.Panel2Collapsed);

        Ui.Click(form, "logWindowMenuItem");
        Assert.True(log.Visible);
        Ui.Click(form, "logWindowMenuItem");
        Assert.False(log.Visible);

        // The shown log window lets the application exit.
        Ui.Click(form, "logWindowMenuItem");
        // Application.Exit with CancelEventArgs raises closing on every open form, and Cancel
        // stays false only if none refused, so this checks that the shown log window does not
        // block exit and the main form ends disposed.
        System.ComponentModel.CancelEventArgs exit = new System.ComponentModel.CancelEventArgs();
        Application.Exit(exit);
        Assert.False(exit.Cancel);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void TheOptionsButtonShowsAndHidesTheFlagsWindow()
    {
        MainForm form = Ui.Start();
        Ui.Get<TabControl>(form, "MainTabs").SelectedTab = Ui.Get<TabPage>(form, "processTab");
        FlagOptionsForm flags = Ui.Get<FlagOptionsForm>(form, "OptionsPanel");

        Ui.Click(form, "flagOptionsButton");
        Assert.True(flags.Visible);
        Ui.Click(form, "flagOptionsButton");
        Assert.False(flags.Visible);
        Ui.Close(form);
    }

    [Fact]
    public void TheAboutWindowShowsAndAClickHidesIt()
    {
        MainForm form = Ui.Start();
        SplashForm about = Ui.Get<SplashForm>(form, "aboutWindow");

        Ui.Click(form, "aboutMenuItem");
        Assert.True(Ui.PumpUntil(() => about.Visible, 2000));
        // OnClick is protected, so it is fetched from Control with NonPublic and invoked on the
        // about window; virtual dispatch runs SplashForm's own handling and raises Click, which
        // must hide the window.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(about, new object[] { System.EventArgs.Empty });
        Assert.False(about.Visible);
        Ui.Close(form);
    }

    [Fact]
    public void ExpandingCollapsingAndSortingTheIndex()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView index = Ui.Get<ReorderableTreeView>(form, "OutlineTree");
        TreeNode second = index.Nodes.Add("b");
        second.Nodes.Add("child");
        index.Nodes.Add("a");

        // As asserted, browserStopMenuItem expands "b", browserRefreshMenuItem collapses it, and
        // browserSourceMenuItem sorts so "a", added last, comes first and the project is marked
        // edited.
        Ui.Click(form, "browserStopMenuItem");
        Assert.True(second.IsExpanded);
        Ui.Click(form, "browserRefreshMenuItem");
        Assert.False(second.IsExpanded);
        Ui.Click(form, "browserSourceMenuItem");
        Assert.Equal("a", index.Nodes[0].Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void SelectAllPicksEveryTopNodeAndHomeGoesBackToTheFirstAlone()
    {
        MainForm form = Ui.Start();
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        TreeNode first = contents.Nodes.Add("first");
        first.Nodes.Add("child");
        contents.Nodes.Add("second");
        MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);

        // Ctrl+A on nodes first (holding child) and second selects only the two top-level nodes,
        // so child is absent from the selection.
        keyDown.Invoke(contents, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
        Assert.Equal(new[] { "first", "second" }, contents.GetSelectedNodes().ConvertAll(n => n.Text).ToArray());

        // Home replaces the two-node selection with first alone and moves focus to it, rather than
        // adding to what was selected.
        keyDown.Invoke(contents, new object[] { new KeyEventArgs(Keys.Home) });
        Assert.Equal(new[] { first }, contents.GetSelectedNodes().ToArray());
        Assert.Same(first, contents.GetFocusedNode());
        Ui.Close(form);
    }

    [Fact]
    public void ATypedLetterPicksTheNextNodeInEitherCaseAndOtherKeysReachSubscribersOnce()
    {
        MainForm form = Ui.Start();
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        contents.Nodes.Add("alpha");
        TreeNode beta = contents.Nodes.Add("beta");
        MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
        int keyDowns = 0;
        contents.KeyDown += delegate { keyDowns++; };

        // The key code B must match the lowercase initial of beta, so the letter match ignores
        // case.
        keyDown.Invoke(contents, new object[] { new KeyEventArgs(Keys.B) });
        Assert.Same(beta, contents.GetFocusedNode());

        // The counter is reset so only the Tab press is counted; any count other than 1 means Tab
        // was swallowed or raised twice.
        keyDowns = 0;
        keyDown.Invoke(contents, new object[] { new KeyEventArgs(Keys.Tab) });
        Assert.Equal(1, keyDowns);
        Ui.Close(form);
    }
}

public class FileListTests
{
    [Fact]
    public void RebuildingTheListColoursMissingFilesAndRemovingRowsMarksTheProject()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        // there.html is created empty beside the project file so its row counts as present, while
        // missing.html, added only to OutlineTree, has no file.
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "there.html"), string.Empty);
        Ui.Get<ReorderableTreeView>(form, "ProjectTree").Nodes.Add("there.html", "There");
        Ui.Get<ReorderableTreeView>(form, "OutlineTree").Nodes.Add("missing.html", "Missing");
        Ui.Get<TabControl>(form, "MainTabs").SelectedTab = Ui.Get<TabPage>(form, "listTab");
        ListView list = Ui.Get<ListView>(form, "FileList");

        Ui.Click(form, "processListMenuItem");

        // Rows are keyed by their second column, the file name, so the check does not depend on
        // row order.
        Dictionary<string, Color> colours = new Dictionary<string, Color>();
        foreach (ListViewItem item in list.Items)
            colours[item.SubItems[1].Text] = item.BackColor;
        Assert.Equal(list.BackColor, colours["there.html"]);
        Assert.Equal(Color.FromArgb(255, 140, 140), colours["missing.html"]);

        int rows = list.Items.Count;
        list.Items[0].Selected = true;
        // Removing the selected first row must raise exactly one prompt, answered Yes, and shrink
        // the list by one.
        List<string> answered = Ui.Answer(Ui.Press("Yes"));
        Ui.Click(form, "browserPasteMenuItem");

        Assert.Single(answered);
        Assert.Equal(rows - 1, list.Items.Count);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }
}

public class ProjectTests
{
    [Fact]
    public void ReloadingAfterTheNoticeSavesTheProjectAndReadsItAgain()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        Ui.Get<ReorderableTreeView>(form, "ProjectTree").Nodes.Add("page.html", "Page");
        // With the project file deleted, reloading must answer two prompts (Yes then OK), write
        // the file again and leave ProjectTree empty.
        File.Delete(path);
        Ui.Get<TabControl>(form, "MainTabs").SelectedTab = Ui.Get<TabPage>(form, "PathTab");
        List<string> answered = Ui.Answer(Ui.Press("Yes"), Ui.Press("OK"));

        Ui.Click(form, "reloadProjectButton");

        Assert.Equal(2, answered.Count);
        Assert.True(File.Exists(path));
        Assert.Empty(Ui.Get<ReorderableTreeView>(form, "ProjectTree").Nodes);
        Ui.Close(form);
    }

    [Fact]
    public void AChosenColourMarksTheProjectChanged()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        Ui.Get<TabControl>(form, "MainTabs").SelectedTab = Ui.Get<TabPage>(form, "processTab");
        // One OK answer is set up before BackgroundColorButton is clicked; accepting the colour
        // must mark the title edited.
        Ui.Answer(Ui.Press("OK"));

        Ui.Click(form, "BackgroundColorButton");

        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }
}
