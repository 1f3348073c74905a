/*
 * Tree view that keeps its own multi-selection instead of the built-in SelectedNode. Selected
 * nodes go into a private list and are shown by repainting their BackColor and ForeColor. Mouse
 * and key handlers call Select, which reads Ctrl and Shift to toggle a node, extend a range from
 * the anchor node, or replace the selection; ShiftSelect always replaces it. Most single-node
 * changes end in SetNodeSelected, which updates the list, anchor and focused node and raises the
 * selection-changed handlers. The built-in selection is cancelled in OnBeforeSelect and reset to
 * null after each select.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 1584,1711,1572,1581,1580

public class SelectionTreeView : TreeView
{
	// Stuff to manage the selected nodes.
    TreeNode anchorNode;
    /// <summary>
    /// When true, SetNodeSelected scrolls every node it touches into view; key handling sets it and
    /// mouse clicks clear it.
    /// </summary>
    bool visual;
    /// <summary>
    /// Painted as a selected node's BackColor, although its accessors carry the fore-color name;
    /// the constructor makes it pure green.
    /// </summary>
    Color selectedColor;
    /// <summary>
    /// Painted as a selected node's ForeColor and set through the back-color accessors; the
    /// constructor sets it to 20,20,20.
    /// </summary>
    Color textColor;
    // The list keeps the order in which to remove the
    // bg color when selection changes or a node is removed.
    List<TreeNode> nodes;
    /// <summary>
    /// Raised only by an unmodified click on a node that is selected after the click.
    /// </summary>
    EventHandler nodeClicked;
    /// <summary>
    /// Raised by every SetNodeSelected call, every ClearSelection and once per root during Ctrl+A,
    /// so one user action can raise it many times.
    /// </summary>
    EventHandler selectionChanged;
    /// <summary>
    /// The focused node: the last node selected or, after a deselection, the most recent remaining
    /// list entry; null when nothing is selected.
    /// </summary>
    TreeNode current;

	// Constructor.
    public SelectionTreeView()
    {
        nodes = new List<TreeNode>();
        SelectedNode = null;
        // The fore-color setter fills selectedColor, which is used as the background, so selected
        // rows start green with 20,20,20 text.
        SetSelectedForeColor(Color.FromArgb(0, 255, 0));
        SetSelectedBackColor(Color.FromArgb(20,20,20));
    }

	// Handle color changes.
    public Color GetSelectedForeColor()
    {
        return selectedColor;
    }
    public void SetSelectedForeColor(Color value)
    {
        // Only later selections use the new value; nodes already selected keep the color they were
        // painted with.
        selectedColor = value; Update();
    }
    public Color GetSelectedBackColor()
    {
        return textColor;
    }
    public void SetSelectedBackColor(Color value)
    {
        textColor = value; Update();
    }

    // The nodes that are selected.
    public List<TreeNode> GetSelectedNodes()
    {
        // Returns the live list, not a copy, so editing it skips the recoloring and the
        // selection-changed handlers.
        return nodes;
    }
    public void SetSelectedNodes(List<TreeNode> value)
    {
        // Clearing first makes this a replace, and a null list only clears. Each node raises
        // selectionChanged, a duplicate is listed once, and the last node becomes the focused and
        // anchor node.
        ClearSelection();
        if ( value != null )
        {
            foreach( TreeNode node in value )
            {
                SetNodeSelected( node, true );
            }
        }
    }

	// Handle click events.
    public void AddNodeClicked(EventHandler value)
    {
        EventHandler previousHandler;
        // Lock-free add: combine with the handler just read and store the result only if the field
        // still holds that value; otherwise retry with the value another thread stored.
        EventHandler currentHandler = nodeClicked;
        do
        {
            previousHandler = currentHandler;
            EventHandler combinedHandler = (EventHandler)Delegate.Combine(previousHandler, value);
            currentHandler = Interlocked.CompareExchange(ref nodeClicked, combinedHandler, previousHandler);
        } while (currentHandler != previousHandler);
    }
    public void RemoveNodeClicked(EventHandler value)
    {
        EventHandler previousHandler;
        // Same retry loop as the add, with Delegate.Remove in place of Combine.
        EventHandler currentHandler = nodeClicked;
        do
        {
            previousHandler = currentHandler;
            EventHandler combinedHandler = (EventHandler)Delegate.Remove(previousHandler, value);
            currentHandler = Interlocked.CompareExchange(ref nodeClicked, combinedHandler, previousHandler);
        } while (currentHandler != previousHandler);
    }

	// Handle selection events.
    public void AddSelectionChanged(EventHandler value)
    {
        EventHandler previousHandler;
        // Same compare-exchange loop, applied to the selection-changed handlers.
        EventHandler currentHandler = selectionChanged;
        do
        {
            previousHandler = currentHandler;
            EventHandler combinedHandler = (EventHandler)Delegate.Combine(previousHandler, value);
            currentHandler = Interlocked.CompareExchange(ref selectionChanged, combinedHandler, previousHandler);
        } while (currentHandler != previousHandler);
    }
    public void RemoveSelectionChanged(EventHandler value)
    {
        EventHandler previousHandler;
        // Removal counterpart of the loop above.
        EventHandler currentHandler = selectionChanged;
        do
        {
            previousHandler = currentHandler;
            EventHandler combinedHandler = (EventHandler)Delegate.Remove(previousHandler, value);
            currentHandler = Interlocked.CompareExchange(ref selectionChanged, combinedHandler, previousHandler);
        } while (currentHandler != previousHandler);
    }

	// Focused node.
    public TreeNode GetFocusedNode()
    {
        return current;
    }
    public void SetSelectedNode(TreeNode value)
    {
        // After the clear, current is null, so Select takes its toggle branch and selects only
        // value, whatever modifier keys are held, then raises AfterSelect.
        ClearSelection();
        if ( value != null )
        {
            Select(value);
            return;
        }
        SelectedNode = null;
    }

	// OnGotFocus.
    protected override void OnGotFocus(EventArgs e)
    {
        // Exceptions from the base handler or GotFocus subscribers are shown in a message box
        // instead of propagating.
        try
        {
            base.OnGotFocus(e);
        }

        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

	// OnMouseDown.
    protected override void OnMouseDown(MouseEventArgs e)
    {
        try
        {
            // Raises MouseDown, through which Mono's tree handles the expander and starts drags.
            base.OnMouseDown(e);
            Point pt = e.Location;
            // Null when the click misses the horizontal band that GetNodeAtPoint accepts around a
            // node's label.
            TreeNode node = GetNodeAtPoint(pt);
            this.SelectedNode = null;

            // Mouse selections do not scroll; only keyboard handling sets visual back to true.
            visual = false;

            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a node that is already selected leaves the whole selection
                // unchanged.
                if (GetSelectedNodes().Count == 0)
                {
                    ClearSelection();
                    SetNodeSelected(node, true);
                }
                else if (!GetSelectedNodes().Contains(node))
                {
                    // The exact comparison means only Ctrl alone adds the node; no modifier, or
                    // Ctrl with another modifier, replaces the selection.
                    if (Control.ModifierKeys != Keys.Control)
                    {
                        ClearSelection();
                    }
                    SetNodeSelected(node, true);
                }
            }

            else
            {
                // Weed out if the user has clicked on the
                // expander (+/- box).
                pt = new Point(pt.X + Indent + 2, pt.Y);
                TreeNode overExpander = GetNodeAtPoint(pt);

                // If the point misses a node but a point Indent+2 pixels further right hits one,
                // the click counts as the expander and the selection stays; a miss on both clears
                // it.
                if (node == null)
                {
                    if (overExpander == null)
                    {
                        ClearSelection();
                    }
                    return;
                }

                // Without modifiers, Select replaces the selection unless the node is already in
                // it, in which case an existing multi-selection is kept.
                Select(node);

                // And raise the event.
                if (Control.ModifierKeys == Keys.None)
                {
                    // Fires only when no modifier is held and the node is in the list after
                    // Select.
                    if (nodes.Contains(node))
                    {
                        if (nodeClicked != null)
                        {
                            nodeClicked(this, EventArgs.Empty);
                        }
                        return;
                    }
                }
            }
        }

        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

	// BeforeSelect.
    protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
    {
        try
        {
            this.SelectedNode = null;
            // Cancelling every built-in select keeps the native highlight off, so selection
            // appears only through node colors; BeforeSelect subscribers receive the args already
            // cancelled.
            e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

	// AfterSelect.
    protected override void OnAfterSelect(TreeViewEventArgs e)
    {
        try
        {
            base.OnAfterSelect(e);
            // Runs after the AfterSelect handlers, so SelectedNode is null again on return; Select
            // calls this with its node, Home and End with a null node.
            this.SelectedNode = null;
        }

        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

	// OnKeyDown.
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        Keys k = e.KeyCode;

        // Shift or Ctrl pressed alone does nothing beyond the base handler.
        if (k == Keys.ShiftKey)
            return;
        if (k == Keys.ControlKey)
            return;

        // Exception handler to allow subsequent EndUpdate call
        try
        {
            // Hide the scrollbars and stop real-time updates.
            BeginUpdate();

            // The behaviour when the shift key is down during
            // a cursor movement is described in the method
            // below.
            bool shiftDown = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            bool ctlDown = (Control.ModifierKeys & Keys.Control) == Keys.Control;

            try
            {
                // During keyboard moves SetNodeSelected scrolls each touched node into view.
                visual = true;

                // 'Type-Ahead' functionality.
                if ( Char.IsLetter((char)e.KeyValue) )
                {
                    // Catch Ctrl+A
                    if ( e.Modifiers == Keys.Control )
                    {
                        // Ctrl+A selects only the root nodes, not their children. It raises
                        // selectionChanged once per root, and the last root becomes current and
                        // anchor.
                        if ( k == Keys.A )
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            ClearSelection();
                            foreach( TreeNode rootNode in this.Nodes )
                            {
                                // Same color mapping as SetNodeSelected: selectedColor as
                                // background, textColor as foreground.
                                rootNode.BackColor = this.GetSelectedForeColor();
                                rootNode.ForeColor = this.GetSelectedBackColor();
                                nodes.Add(rootNode);
                                current = rootNode;
                                anchorNode = rootNode;
                                if (selectionChanged != null) {
                                    selectionChanged(this, EventArgs.Empty);
                                }
                            }
                        }
                        // Reached for every letter with Ctrl alone, so any Ctrl+letter other than
                        // A is swallowed with no action.
                        return;
                    }
                    e.Handled = true;
                    // A letter key's KeyValue is its upper-case character; the prefix test below
                    // ignores case.
                    char ch = (char)e.KeyValue;
                    string st = ch.ToString();
                    TreeNode node = null;

                    // The search starts after the focused node, or after the first root when
                    // nothing is focused.
                    if ( current != null )
                        node = current;
                    else
                        if ( Nodes.Count > 0 )
                            node = Nodes[0];
                        else
                            return;

                    // Walks visible nodes and wraps to the first root at most once. Example:
                    // visible Alpha, Beta, Bravo with Beta focused: B selects Bravo; B again hits
                    // the end, wraps, rejects Alpha and selects Beta. If nothing matches, reaching
                    // the end a second time returns.
                    bool wrapped = false;
                    while (true)
                    {
                        node = node.NextVisibleNode;
                        if ( node == null )
                        {
                            // Wrap around to the first node once.
                            if ( Nodes.Count <= 0 || wrapped )
                                return;
                            node = Nodes[0];
                            if (node.Text.StartsWith(st, StringComparison.CurrentCultureIgnoreCase))
                            {
                                ShiftSelect(node);
                                return;
                            }
                            wrapped = true;
                        }
                        else if ( node.Text.StartsWith(st, StringComparison.CurrentCultureIgnoreCase) )
                        {
                            // A match replaces the selection with that single node and scrolls to
                            // it.
                            ShiftSelect(node);
                            return;
                        }
                    }
                }

                // Catch a nuisance when no node is selected
                if ( current == null && TopNode != null )
                {
                    // With nothing focused, a navigation key first selects the anchor
                    // (ClearSelection does not reset it) or else the top visible node, and the key
                    // then moves from there.
                    switch ( k )
                    {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Home:
                    case Keys.End:
                        if ( anchorNode == null )
                            SetNodeSelected(TopNode, true);
                        else
                            SetNodeSelected(anchorNode, true);
                        break;
                    default:
                        break;
                    }
                }

                // Nothing to move from: the tree shows no node, or the key is not a navigation
                // key.
                if (current == null) {
                    return;
                }

                if (k == Keys.Left)
                {
                    // Left collapses an expanded node that has children; otherwise it moves the
                    // single selection to the parent, and does nothing at root level.
                    if (current.IsExpanded && current.Nodes.Count > 0)
                    {
                        current.Collapse();
                    }
                    else if (current.Parent != null)
                    {
                        ShiftSelect(current.Parent);
                    }
                }

                else if (k == Keys.Right)
                {
                    // Right expands a collapsed node; on an expanded node it selects the first
                    // child, and ShiftSelect ignores the null when there is none.
                    if (!current.IsExpanded)
                    {
                        current.Expand();
                    }
                    else
                    {
                        ShiftSelect(current.FirstNode);
                    }
                }

                else if (k == Keys.Up)
                {
                    if (current.PrevVisibleNode != null)
                    {
                        // visualReset true makes a plain Up replace the selection even when the
                        // target is already selected; with Shift the range is extended, and with
                        // Ctrl alone the target is toggled.
                        Select(current.PrevVisibleNode, true);
                    }
                }

                else if (k == Keys.Down)
                {
                    if (current.NextVisibleNode != null)
                    {
                        // Same rules as Up, one visible node down.
                        Select(current.NextVisibleNode, true);
                    }
                }

                else if	(k == Keys.Home)
                {
                    // Shift+Home extends to the first root when Ctrl is held or the node is a
                    // root, else to the first sibling; the visualReset difference between these
                    // calls has no effect while Shift is held.
                    if (shiftDown)
                    {
                        if (ctlDown || current.Parent == null)
                        {
                            int vc = this.Nodes.Count;
                            if (vc > 0)
                            {
                                Select(this.Nodes[0], true);
                            }
                        }
                        else
                        {
                            Select(current.Parent.FirstNode);
                        }
                    }
                    else if (ctlDown)
                    {
                        // Ctrl+Home selects only the first root.
                        if (this.Nodes.Count > 0)
                        {
                            ShiftSelect(this.Nodes[0]);
                        }
                    }
                    else if (current != null)
                    {
                        // Plain Home selects only the first sibling, or the first root at root
                        // level.
                        TreeNode parentNode = current.Parent;
                        if (parentNode != null)
                        {
                            if (parentNode.Nodes.Count > 0)
                            {
                                ShiftSelect(parentNode.Nodes[0]);
                            }
                        }
                        else
                        {
                            if (this.Nodes.Count > 0)
                            {
                                ShiftSelect(this.Nodes[0]);
                            }
                        }
                    }
                    // Raises AfterSelect with a null node after any Home press.
                    OnAfterSelect(new TreeViewEventArgs(null));
                }

                else if (k == Keys.End)
                {
                    // Shift+End extends to the last visible node of the whole tree when Ctrl is
                    // held or the node is a root, else to the last sibling.
                    if (shiftDown)
                    {
                        TreeNode parentNode = current.Parent;
                        if (ctlDown || parentNode == null)
                        {
                            int nodeCount = this.Nodes.Count;
                            if (0 < nodeCount)
                            {
                                Select(FindLastNode(this.Nodes[nodeCount - 1]));
                            }
                        }
                        else
                        {
                            Select(parentNode.LastNode, true);
                        }
                    }
                    else if (ctlDown)
                    {
                        int vc = this.Nodes.Count;
                        if (vc > 0)
                        {
                            // Ctrl+End selects only the last visible node, which may lie deep
                            // under the last root.
                            ShiftSelect(FindLastNode(this.Nodes[vc - 1]));
                        }
                    }
                    else if (current != null)
                    {
                        // Plain End selects only the last sibling, or the last root at root level.
                        TreeNode parentNode = current.Parent;
                        if (parentNode != null)
                        {
                            int lnc = parentNode.Nodes.Count;
                            if (0 < lnc)
                            {
                                ShiftSelect(parentNode.Nodes[lnc - 1]);
                            }
                        }
                        else
                        {
                            int vc = this.Nodes.Count;
                            if (vc > 0)
                            {
                                ShiftSelect(this.Nodes[vc-1]);
                            }
                        }
                    }
                    OnAfterSelect(new TreeViewEventArgs(null));
                }

                else if	(k == Keys.PageUp)
                {
                    // Steps back at most VisibleCount visible nodes and stops at the first one.
                    // Example: VisibleCount 10 with current as the 4th visible node takes three
                    // steps to the first node.
                    int clicks = VisibleCount;
                    TreeNode nd = current;
                    for (; clicks > 0
                        && nd.PrevVisibleNode != null;
                        nd = nd.PrevVisibleNode, clicks--)
                    {
                    }
                    Select(nd, true);
                }

                else if	(k == Keys.PageDown)
                {
                    // Same walk forward; the early return below still runs the finally and
                    // EndUpdate.
                    int clicks = VisibleCount;
                    TreeNode nd = current;
                    for (; clicks > 0
                        && nd.NextVisibleNode != null;
                        nd = nd.NextVisibleNode, clicks--)
                    {
                    }
                    Select(nd, true);
                    return;
                }

                else if (k == Keys.Delete || k == Keys.Escape)
                {
                    // Delete and Escape take no action here.
                    return;
                }

                // Other keys were already handed to the base class at the start.
            }
            catch(Exception ex)
            {
                ShowError(ex);
            }
        }
        finally
        {
            // Pairs with the BeginUpdate above on every path, including the early returns inside
            // the try.
            EndUpdate();
        }
        return;
    }

	// Find the last visible node.
    private TreeNode FindLastNode(TreeNode node)
    {
        // Follows NextVisibleNode to the end, so it returns the last visible node of the whole
        // tree from node onward, or node itself when nothing follows.
        while (true)
        {
            TreeNode nextNode = node.NextVisibleNode;
            if (nextNode == null)
            {
                return node;
            }
            node = nextNode;
        }
    }

	// Overloaded select method.
    private void Select(TreeNode e)
    {
        // visualReset false: an unmodified call keeps an existing multi-selection when e is
        // already in it.
        Select(e, false);
    }
    private void Select(TreeNode e, bool visualReset)
    {
        try
        {
            BeginUpdate();

            // Save this for processing the up/down/home/end keys.
            bool shiftDown = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            bool ctlDown = (Control.ModifierKeys & Keys.Control) == Keys.Control;

            // Ctrl without Shift toggles e. This branch also runs when nothing is focused, and
            // then it selects e because the list cannot contain it.
            if (ctlDown && !shiftDown || current == null)
            {
                bool wasSelected = nodes.Contains(e);
                SetNodeSelected(e, !wasSelected);
            }

            // Catch a shift selection.
            else
            {
                // Shift extends from anchorNode, the node last given to SetNodeSelected. Each walk
                // sets the anchor selected only if the next node in the walk direction is not,
                // toggles every node it passes, then forces e on, so moving back over a range
                // shrinks it. Example: A,B,C selected, anchor C, Shift+Up to B: C turns off
                // because B is on, B is toggled off, then B is forced on, leaving A,B.
                if (shiftDown)
                {
                    TreeNode aNode = anchorNode;
                    TreeNode nextNode = e;
                    // For siblings the indexes set the direction. The walk follows visible order,
                    // so expanded children lying between the two siblings are toggled as well.
                    // Equal indexes mean e is the anchor, and nothing changes.
                    if (aNode.Parent == nextNode.Parent)
                    {
                        // Selections are usually within a level so this
                        // should return quickly in most cases.

                        // if nextNode is past anchorNode, just walk the
                        // visible nodes until the items are equal.
                        if (aNode.Index < nextNode.Index)
                        {
                            SetNodeSelected(anchorNode, !Selected(aNode.NextVisibleNode));
                            while (aNode != nextNode)
                            {
                                aNode = aNode.NextVisibleNode;
                                if (aNode == null)
                                {
                                    break;
                                }
                                ToggleOrSelectNode(aNode, true);
                            }
                            SetNodeSelected(nextNode, true);
                        }

                        else if (aNode.Index != nextNode.Index)
                        {
                            SetNodeSelected(anchorNode, !Selected(aNode.PrevVisibleNode));
                            while (aNode != nextNode)
                            {
                                aNode = aNode.PrevVisibleNode;
                                if (aNode == null)
                                {
                                    break;
                                }
                                ToggleOrSelectNode(aNode, true);
                            }
                            SetNodeSelected(nextNode, true);
                        }
                    }
                    else
                    {
                        // Selection across levels.
                        // Select root nodes, not visible nodes.
                        TreeNode aParent = aNode;
                        TreeNode nParent = nextNode;

                        // Get at the same indentation level;
                        int minLevel = Math.Min(aParent.Level, nParent.Level);
                        // Raise the deeper node until both stand at the same level.
                        for (; aParent.Level > minLevel; aParent = aParent.Parent)
                        {
                        }
                        for (; nParent.Level > minLevel; nParent = nParent.Parent)
                        {
                        }

                        // Walk up until we're at the same parent level.
                        // They might both be at root level so this could
                        // be "null == null" but that should be non-fatal.
                        for (; aParent.Parent != nParent.Parent;
                            aParent = aParent.Parent, nParent = nParent.Parent)
                        {
                        }

                        // Now, if the anchor node comes before the next node...
                        if (aParent.Index < nParent.Index)
                        {
                            // The anchor's ancestor comes first, so walk forward in visible order.
                            SetNodeSelected(anchorNode, !Selected(aNode.NextVisibleNode));
                            while (aNode != nextNode)
                            {
                                aNode = aNode.NextVisibleNode;
                                if (aNode == null)
                                {
                                    break;
                                }
                                ToggleOrSelectNode(aNode, true);
                            }
                            SetNodeSelected(nextNode, true);
                        }
                        else if (aParent.Index == nParent.Index)
                        {
                            // Equal ancestors mean one node lies in the other's subtree: a
                            // shallower anchor walks forward to its descendant, otherwise the walk
                            // goes back up.
                            if (aNode.Level < nextNode.Level)
                            {
                                // current is a child;
                                SetNodeSelected(anchorNode, !Selected(aNode.NextVisibleNode));
                                while (aNode != nextNode)
                                {
                                    aNode = aNode.NextVisibleNode;
                                    if (aNode == null)
                                    {
                                        break;
                                    }
                                    ToggleOrSelectNode(aNode, true);
                                }
                                SetNodeSelected(nextNode, true);
                            }
                            else
                            {
                                // current is a sibling
                                SetNodeSelected(anchorNode, !Selected(aNode.PrevVisibleNode));
                                while (aNode != nextNode)
                                {
                                    aNode = aNode.PrevVisibleNode;
                                    if (aNode == null)
                                    {
                                        break;
                                    }
                                    ToggleOrSelectNode(aNode, true);
                                }
                                SetNodeSelected(nextNode, true);
                            }
                        }
                        else
                        {
                            // The anchor's ancestor comes later, so walk backward.
                            SetNodeSelected(anchorNode, !Selected(aNode.PrevVisibleNode));
                            while (aNode != nextNode)
                            {
                                aNode = aNode.PrevVisibleNode;
                                if (aNode == null) {
                                    break;
                                }
                                ToggleOrSelectNode(aNode, true);
                            }
                            SetNodeSelected(nextNode, true);
                        }

                    }
                }
                else if (!nodes.Contains(e) || visualReset)
                {
                    // Replaces the selection with e unless e is already selected and no visual
                    // reset was requested.
                    ShiftSelect(e);
                }
            }
        }
        finally
        {
            // Allow control to repaint itself.
            EndUpdate();
            // And raise the event.
            OnAfterSelect(new TreeViewEventArgs(e));
        }
    }

	// Check if node is already selected.
    private bool Selected(TreeNode node) {
        // Membership test that treats null as unselected, for walks that run off either end of the
        // tree.
        if( node == null ) {
            return false;
        }
        return nodes.Contains (node);
    }

	// Set the selection status.
    public void ToggleOrSelectNode(TreeNode node, bool toggle)
    {
        if( toggle ) {
            // Toggling flips membership; in both branches the node becomes the anchor.
            SetNodeSelected( node, !nodes.Contains( node ));
            anchorNode = node;
            return;
        }

        SetNodeSelected(node, true);
        anchorNode = node;
    }

	// Clear all selection data.
    // Note the appropriate event to ensure the button enabled states
    // on the control are recalced.
    public void ClearSelection()
    {
        try
        {
            // Puts the control's own colors back on every listed node.
            foreach( TreeNode node in nodes )
            {
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }
        finally
        {
            // In the finally so the list is emptied, focus dropped and handlers raised even if
            // recoloring throws; anchorNode is left as it is.
            nodes.Clear();
            current = null;
            this.SelectedNode = null;
            if (selectionChanged != null) {
                selectionChanged(this, EventArgs.Empty);
            }
        }
        return;
    }

	// Select a node (and deselect others).
    private void ShiftSelect(TreeNode node)
    {
        // A null target leaves the selection untouched rather than clearing it.
        if(node == null)
        {
            return;
        }
        ClearSelection();
        SetNodeSelected(node, true);
        node.EnsureVisible();
    }

	// Overloaded select node.
    private void SetNodeSelected(TreeNode node, bool select)
    {
        SetNodeSelected(node, select, false);
    }
    private void SetNodeSelected(TreeNode node, bool select, bool scroll)
    {
        if (node == null)
        {
            return;
        }
        if (select)
        {
            // Selecting makes the node both anchor and focused node and lists it once; it is
            // recolored even if it was already listed.
            anchorNode = node;
            current = node;

            if (node != null && !nodes.Contains(node))
            {
                nodes.Add(node);
            }
            node.BackColor = selectedColor;
            node.ForeColor = textColor;
        }
        else
        {
            // Deselecting also makes this node the anchor. If it was focused, focus passes to the
            // last remaining entry; for example, removing C from A,B,C focuses B.
            anchorNode = node;
            nodes.Remove(node);
            if (current == node)
            {
                int nc = nodes.Count;
                if (nc > 0)
                {
                    current = nodes[nc-1];
                }
                else
                {
                    current = null;
                }
            }
            node.BackColor = this.BackColor;
            node.ForeColor = this.ForeColor;
        }

        // Scrolls only during keyboard handling.
        if (visual)
        {
            node.EnsureVisible();
        }

        // And raise the event.
        if (selectionChanged != null)
        {
            // Raised on every call, even for deselecting a node that was never selected.
            selectionChanged(this, EventArgs.Empty);
        }
        return;
    }

	// Show errors.
    private void ShowError(Exception e)
    {
        MessageBox.Show(e.Message, "Error!", MessageBoxButtons.OK);
    }

	// Get the node from the pointer clicked.
    // Has to test for clicking the + / - handle.
    public TreeNode GetNodeAtPoint(Point pt)
    {
        // GetNodeAt matches the row; the X test then keeps only hits near the label. Example:
        // bounds X 40 and Right 100 accept X values from 21 to 102.
        TreeNode node = GetNodeAt(pt);
        if (node == null)
        {
            return null;
        }
        int left;
        int right;
        Rectangle r = node.Bounds;
        left = r.X - 20;
        right = node.Bounds.Right + 3;

        if (pt.X > left && pt.X < right)
        {
            return node;
        }
        return null;
    }
}
