/*
 * Checks the contents tree commands of the main window. Each test starts from a saved, empty
 * project, adds nodes straight into the ProjectTree control, clicks a menu item or button by its
 * field name, and then reads the tree and the window title. A title ending in "(editado*)" is how
 * every test here sees that the project was marked changed.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ContentsTreeTests
{
    private static ReorderableTreeView Contents(MainForm form)
    {
        return Ui.Get<ReorderableTreeView>(form, "ProjectTree");
    }

    [Fact]
    public void PagesFromTheDialogGoUnderTheFocusedNodeOrToTheTop()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        string page = Path.Combine(Path.GetDirectoryName(path), "page.html");
        File.WriteAllText(page, "<html></html>");
        ReorderableTreeView contents = Contents(form);

        // Both answers are queued before the clicks because each click blocks in its modal open
        // dialog until the timer started by Ui.Answer presses Open.
        Ui.Answer(Ui.PickFile(page, "Open"));
        Ui.Click(form, "addPagesButton");
        Ui.Answer(Ui.PickFile(page, "Open"));
        Ui.Click(form, "addPagesButton");

        // The first add has no focused node, so the page goes to the top level. The second add
        // lands under that new node, giving one top node with one child of the same name.
        Assert.Equal(1, contents.Nodes.Count);
        Assert.Equal("page.html", contents.Nodes[0].Name);
        Assert.Equal("page.html", contents.Nodes[0].Nodes[0].Name);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void NamesComeFromTheFileNameWithoutExtensionOrAsPlainAscii()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        TreeNode page = contents.Nodes.Add(Path.Combine("docs", "intro.html"), "Page");
        TreeNode heading = contents.Nodes.Add(string.Empty, "Café über");
        contents.SetSelectedNodes(new List<TreeNode> { page, heading });

        // "docs/intro.html" becomes "intro", the file name without its extension, while a node
        // with an empty name keeps its text.
        Ui.Click(form, "selectAllMenuItem");
        Assert.Equal("intro", page.Text);
        Assert.Equal("Café über", heading.Text);
        Assert.EndsWith("(editado*)", form.Text);

        Ui.Click(form, "openFileMenuItem");
        Assert.Equal("intro.html", page.Text);

        Ui.Click(form, "processResumeMenuItem");
        // Accented letters lose their marks, so "Café über" becomes "Cafe uber".
        Assert.Equal("Cafe uber", heading.Text);
        Ui.Close(form);
    }

    [Fact]
    public void AddingANodeAddsASiblingOfTheSelectedNodeOrATopNode()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        TreeNode parent = contents.Nodes.Add("parent");
        TreeNode child = parent.Nodes.Add("child");

        // With nothing selected, the first add gives a second top node. With the child selected,
        // the second add gives the child a sibling, so parent ends with two nodes.
        Ui.Click(form, "addNodeButton");
        contents.SetSelectedNode(child);
        Ui.Click(form, "addNodeButton");

        Assert.Equal(2, contents.Nodes.Count);
        Assert.Equal(2, parent.Nodes.Count);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void RenamingInPlaceChangesTheLabelAndTheDetailBox()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        TreeNode node = contents.Nodes.Add("page.html", "Old");
        contents.SetSelectedNode(node);

        Ui.Click(form, "renameNodeMenuItem");
        // Sets the text of every child control the tree holds during the label edit, then ends the
        // edit without cancelling it.
        foreach (Control editor in contents.Controls)
            editor.Text = "New";
        node.EndEdit(false);

        Assert.Equal("New", node.Text);
        // The detail box follows the committed label.
        Assert.Equal("New", Ui.Get<TextBox>(form, "secondInputTextBox").Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void CopyingSelectedNodesAddsThemToTheIndexTree()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        ReorderableTreeView index = Ui.Get<ReorderableTreeView>(form, "OutlineTree");
        // The copied node is named by a full path inside the project folder, and the index node's
        // name is expected as "a.html", relative to that folder. The unselected "b.html" node must
        // not be copied.
        TreeNode copied = contents.Nodes.Add(Path.Combine(Path.GetDirectoryName(path), "a.html"), "A page");
        contents.Nodes.Add("b.html", "Not copied");
        contents.SetSelectedNodes(new List<TreeNode> { copied });

        Ui.Click(form, "copyToIndexMenuItem");

        Assert.Equal(1, index.Nodes.Count);
        Assert.Equal("A page", index.Nodes[0].Text);
        Assert.Equal("a.html", index.Nodes[0].Name);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void TheFocusedPageBecomesTheHomePage()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        contents.SetSelectedNode(contents.Nodes.Add(Path.Combine(Path.GetDirectoryName(path), "home.html"), "Home"));

        Ui.Click(form, "setHomePageMenuItem");

        // A full path inside the project folder is shown relative to it, here as "home.html".
        Assert.Equal("home.html", Ui.Get<TextBox>(form, "HomePageText").Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void ExpandingCollapsingAndSortingTheContents()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        TreeNode second = contents.Nodes.Add("b");
        second.Nodes.Add("child");
        contents.Nodes.Add("a");

        // browserPrintMenuItem expands all nodes, browserSaveMenuItem collapses them and
        // browserPropertiesMenuItem sorts them, so "a" moves ahead of "b".
        Ui.Click(form, "browserPrintMenuItem");
        Assert.True(second.IsExpanded);
        Ui.Click(form, "browserSaveMenuItem");
        Assert.False(second.IsExpanded);
        Ui.Click(form, "browserPropertiesMenuItem");
        Assert.Equal("a", contents.Nodes[0].Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    [Fact]
    public void PickingAnEntryWithNoneChosenDropsTheNodesSection()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Contents(form);
        string page = Path.Combine(Path.GetDirectoryName(path), "page.html");
        File.WriteAllText(page, "<html></html>");
        contents.SetSelectedNode(contents.Nodes.Add("page.html#old", "Page"));
        // Pressing the accept button leaves no entry chosen.
        Ui.Answer(Ui.Press(null));

        Ui.Click(form, "contentsPickEntryButton");

        // The "#old" part is dropped from both the node name and the input box, leaving
        // "page.html".
        Assert.Equal("page.html", contents.Nodes[0].Name);
        Assert.Equal("page.html", Ui.Get<TextBox>(form, "inputTextBox").Text);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }
}
