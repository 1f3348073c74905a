/*
 * Tests drag-and-drop moves and the index delete command on ReorderableTreeView. Drop calls the
 * protected Control.OnDragDrop through reflection, passing a DataObject that holds a TreeNode
 * array, so no mouse drag takes place. Drop points are given in client coordinates and turned into
 * the screen coordinates that DragEventArgs carries.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ReorderableTreeViewTests
{
    /// <summary>Drops the nodes at a point of the tree, as the drag and drop loop does.</summary>
    private static void Drop(ReorderableTreeView tree, TreeNode[] nodes, Point point)
    {
        Point screen = tree.PointToScreen(point);
        DragEventArgs args = new DragEventArgs(new DataObject(nodes), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { args });
    }

    private static Point On(TreeNode node)
    {
        // A point 2 pixels in from the node's left edge, at half its height, so the drop lands on
        // that node's row. The node's bounds are only valid after DoEvents has let the tree lay
        // out.
        return new Point(node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2);
    }

    [Fact]
    public void DroppedNodesMoveUnderTheNodeOrToTheTopButNeverIntoTheirOwnSubtree()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        TreeNode first = contents.Nodes.Add("first");
        TreeNode second = contents.Nodes.Add("second");
        Application.DoEvents();

        Drop(contents, new[] { first }, On(second));

        Assert.Same(second, first.Parent);
        Assert.EndsWith("(editado*)", form.Text);
        // HasChanged is true once after the move, then false, so reading it clears the flag.
        Assert.True(contents.HasChanged());
        Assert.False(contents.HasChanged());

        // first is now a child of second, so second is expanded to give first a row to drop on.
        second.Expand();
        Application.DoEvents();
        // Dropping second onto its own child is refused: the tree stays as it was and no change is
        // flagged.
        Drop(contents, new[] { second }, On(first));

        Assert.Null(second.Parent);
        Assert.Same(second, first.Parent);
        Assert.False(contents.HasChanged());

        // A point near the bottom lies below every node, so first goes back to the top level and
        // is added after second.
        Drop(contents, new[] { first }, new Point(5, contents.ClientSize.Height - 5));

        Assert.Null(first.Parent);
        Assert.Equal(new[] { "second", "first" }, new[] { contents.Nodes[0].Text, contents.Nodes[1].Text });
        Ui.Close(form);
    }

    [Fact]
    public void TheIndexDeleteRemovesTheSelectedNodesAndMarksTheProjectOnlyWhenItRemovedAny()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        ReorderableTreeView index = Ui.Get<ReorderableTreeView>(form, "OutlineTree");
        TreeNode kept = index.Nodes.Add("kept");
        TreeNode gone = index.Nodes.Add("gone");
        TreeNode child = kept.Nodes.Add("child");

        // With no nodes selected, delete removes nothing and must not mark the project changed.
        Ui.Click(form, "deleteIndexNodesMenuItem");

        Assert.Equal(2, index.Nodes.Count);
        Assert.DoesNotContain("(editado*)", form.Text);

        // gone is a top node and child is nested under kept, so one delete must reach both levels.
        index.SetSelectedNodes(new List<TreeNode> { gone, child });
        Ui.Click(form, "deleteIndexNodesMenuItem");

        // EnumerateAll lists the nodes depth first, so a child left behind under kept would show
        // up here.
        Assert.Equal(new[] { kept }, new List<TreeNode>(EnumerateAll(index.Nodes)));
        // Deleted nodes are also dropped from the tree's selection.
        Assert.Empty(index.GetSelectedNodes());
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }

    private static IEnumerable<TreeNode> EnumerateAll(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            yield return node;
            foreach (TreeNode child in EnumerateAll(node.Nodes))
                yield return child;
        }
    }
}
