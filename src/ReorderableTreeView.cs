using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>Called after a drop has moved nodes.</summary>
public delegate void DropHandler(object sender, EventArgs e);

/// <summary>
/// Multi-selection tree whose selected nodes are moved by drag and drop: onto a node they become
/// its children, onto no node they go to the top level. A node never moves into its own subtree.
/// </summary>
public class ReorderableTreeView : SelectionTreeView
{
    DropHandler dropHandler;
    // Set by a drop that moved nodes, cleared when HasChanged reports it.
    bool changed;

    // Caption of the tree.
    public string RootText { get; set; }

    public void SetDropHandler(DropHandler value)
    {
        dropHandler = value;
    }

    // Whether nodes were moved since the last call.
    public bool HasChanged()
    {
        bool result = changed;
        changed = false;
        return result;
    }

    // The node that single-node commands act on: the focused one of the selection.
    public TreeNode GetSelectedNode()
    {
        if (GetSelectedNodes().Count == 0)
        {
            return null;
        }
        return GetFocusedNode();
    }

    // Removes every selected node; true when any was removed.
    public bool RemoveSelectedNodes()
    {
        List<TreeNode> selected = new List<TreeNode>(GetSelectedNodes());
        ClearSelection();
        foreach (TreeNode node in selected)
        {
            node.Remove();
        }
        return selected.Count > 0;
    }

    // Drags the selection, or the dragged node alone when it is not selected.
    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        base.OnItemDrag(e);
        TreeNode item = (TreeNode)e.Item;
        List<TreeNode> moving = new List<TreeNode>(GetSelectedNodes());
        if (!moving.Contains(item))
        {
            moving.Clear();
            moving.Add(item);
        }
        DoDragDrop(moving.ToArray(), DragDropEffects.Move);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        e.Effect = GetDraggedNodes(e) != null ? DragDropEffects.Move : DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        TreeNode[] moving = GetDraggedNodes(e);
        if (moving == null)
        {
            return;
        }

        TreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
        bool moved = false;
        foreach (TreeNode node in moving)
        {
            if (IsInSubtree(target, node))
            {
                continue;
            }
            node.Remove();
            if (target == null)
            {
                Nodes.Add(node);
            }
            else
            {
                target.Nodes.Add(node);
            }
            moved = true;
        }

        if (moved)
        {
            changed = true;
            if (dropHandler != null)
            {
                dropHandler(this, EventArgs.Empty);
            }
        }
    }

    // Nodes dragged from this tree, or null.
    private TreeNode[] GetDraggedNodes(DragEventArgs e)
    {
        TreeNode[] nodes = e.Data.GetData(typeof(TreeNode[])) as TreeNode[];
        if (nodes == null || nodes.Length == 0 || nodes[0].TreeView != this)
        {
            return null;
        }
        return nodes;
    }

    // Whether node is root or one of root's descendants.
    private static bool IsInSubtree(TreeNode node, TreeNode root)
    {
        for (; node != null; node = node.Parent)
        {
            if (node == root)
            {
                return true;
            }
        }
        return false;
    }
}
