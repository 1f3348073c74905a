/*
 * Fills the main form's two trees and its file list from the project's files. CollectCheckedPaths
 * gathers the relative paths that the imports, the file list rebuild and the folder check start
 * from. The two imports group those files by key and add one OutlineTree top node per key,
 * recording the grouping in entryGroups so the next keyword import can remove those nodes. The
 * BuildSubNodes handlers read items out of each selected ProjectTree node's file and hang them
 * beneath it, and the picker handlers rewrite one node's Name from a chosen entry. Handlers that
 * add, rename or reorder nodes call SetDirty(true), and failures go to ShowErrorBox.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Replaces OutlineTree top nodes with a fresh keyword grouping of all known files. Old nodes
    /// are removed before new ones are added. With EnabledCheck set, a removed node whose text is a
    /// key in the new grouping passes its own Name and its children's Names into that key's path
    /// list, so the rebuilt entries keep their anchored form.
    /// </summary>
    private void ImportKeywordIndex(object sender, EventArgs e)
    {
        SettingsForm dcm = new SettingsForm();
        DialogResult result = dcm.ShowDialog();
        if (result == System.Windows.Forms.DialogResult.OK)
        {
            try
            {
                TreeNode topnode = null;
                // All three sources: both trees and the file list.
                StringCollection sc = CollectCheckedPaths(true, true, true);

                string basedir = Path.GetDirectoryName(ProjectFilePath);
                Dictionary<string, StringCollection> linkmap = new Dictionary<string, StringCollection>(400);
                // The later loop treats each value list in dict as relative paths under basedir.
                var dict = HtmlLinkUtil.BuildTopicIndexWithMap(sc, basedir, ref linkmap);

                List<TreeNode> treenodes;
                // On the first import there is no earlier grouping, so nodes matching the new keys
                // are removed. On later imports, nodes from the earlier grouping are removed and
                // kept for the anchor pass, then nodes matching a new key are removed too, so a
                // new key does not sit beside an older node of the same text.
                if (entryGroups == null)
                {
                    entryGroups = dict;
                    treenodes = RemoveMatchingNodes(ref entryGroups);
                }
                else
                {
                    treenodes = RemoveMatchingNodes(ref entryGroups);
                    RemoveMatchingNodes(ref dict);
                }

                #region Replacing existing links with the names of the removed nodes
                if (dcm.EnabledCheck.Checked)
                {
                    foreach (TreeNode tn in treenodes)
                    {
                        if (dict.TryGetValue(tn.Text, out StringCollection oldfilepaths))
                        {
                            #region First handle updating the node itself, then iterate over the subitems
                            string nname = tn.Name;
                            string filepathtag = HtmlLinkUtil.StripAnchor(nname);

                            // Example: a removed node whose Name strips to "a.htm", with the new
                            // list for its key holding "a.htm", turns that entry into the full
                            // Name. An empty stripped name, or one not in the list, changes
                            // nothing.
                            if (filepathtag != string.Empty)
                            {
                                int where = oldfilepaths.IndexOf(filepathtag);
                                if (where != -1)
                                {
                                    oldfilepaths[where] = nname;
                                }
                            }

                            // Only direct children are checked; deeper descendants are not walked.
                            TreeNodeCollection subnodes = tn.Nodes;
                            foreach (TreeNode subnode in subnodes)
                            {
                                string name = subnode.Name;
                                string sfilepathtag = HtmlLinkUtil.StripAnchor(name);

                                if (sfilepathtag != string.Empty)
                                {
                                    int where = oldfilepaths.IndexOf(sfilepathtag);
                                    if (where != -1)
                                    {
                                        oldfilepaths[where] = name;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
                OutlineTree.BeginUpdate();

                // One top node per key, in dictionary enumeration order, with the key as its text
                // and an empty Name to start.
                foreach(string key in dict.Keys)
                {
                    topnode = OutlineTree.Nodes.Add(string.Empty, key);
                    if (dict.TryGetValue(key, out StringCollection strc))
                    {
                        // A key with a single file links the top node straight to it. With several
                        // files, each becomes a child whose Name is the relative path and whose
                        // text is a section read from the file at its absolute path.
                        if (strc.Count == 1)
                        {
                            topnode.Name = strc[0];
                        }
                        else
                        {
                            string dir = System.IO.Path.GetDirectoryName(ProjectFilePath);
                            foreach (string s in strc)
                            {
                                string filepath = Path.Combine(dir, s);
                                string sectionname = HtmlLinkUtil.ExtractSection(filepath, Strings.DecodeString(-90827305));
                                topnode.Nodes.Add(s, sectionname);
                            }
                        }
                        SetDirty(true);
                    }
                }

                // topnode is the last node added, so the tree scrolls to the end of the new block.
                if (topnode != null) topnode.EnsureVisible();
                // Recorded so the next import can find and remove these nodes.
                entryGroups = dict;
            }
            catch (Exception ex)
            {
                ShowErrorBox(ex);
            }
            finally
            {
                OutlineTree.EndUpdate();
            }
        }
        dcm.Dispose();
    }

    /// <summary>
    /// Scans top-level nodes only and compares trimmed text with the keys. Matches are gathered
    /// first and removed afterwards, so the collection being enumerated is not changed during the
    /// loop. The removed nodes keep their Names and children, which the anchor pass reads.
    /// </summary>
    private List<TreeNode> RemoveMatchingNodes(ref Dictionary<string, StringCollection> dict)
    {
        TreeNodeCollection tn = OutlineTree.Nodes;
        List<TreeNode> sublist = new List<TreeNode>(3000);
        foreach (TreeNode tnt in tn)
        {
            if (dict.ContainsKey(tnt.Text.Trim()))
            {
                sublist.Add(tnt);
            }
        }

        foreach (TreeNode tnp in sublist)
        {
            tnp.Remove();
        }

        return sublist;
    }

    /// <summary>
    /// Gathers distinct relative paths from the chosen sources, with anchors stripped from
    /// file-list entries. Empty strings are dropped. The include-file name from HomePageText is
    /// always appended if it is not already present. Tree nodes are walked by CollectNodeNames,
    /// which receives the same collection.
    /// </summary>
    public StringCollection CollectCheckedPaths(bool includetv, bool includeshowtv, bool includefilestab)
    {
        StringCollection sc = new StringCollection();
        // sw stays null here; CollectNodeNames receives it by reference along with the collection.
        StreamWriter sw = null;

        if (includetv)
        {
            TreeNodeCollection tnc = ProjectTree.Nodes;
            int tncCount = tnc.Count;
            for (int i = 0; i < tncCount; ++i)
            {
                TreeNode tn = tnc[i];
                CollectNodeNames(ref tn, ref sw, ref sc);
            }
        }

        if (includeshowtv)
        {
            TreeNodeCollection tnc2 = OutlineTree.Nodes;
            int tn2Count = tnc2.Count;
            for (int i = 0; i < tn2Count; ++i)
            {
                TreeNode tn = tnc2[i];
                CollectNodeNames(ref tn, ref sw, ref sc);
            }
        }

        if (includefilestab)
        {
            ListView.ListViewItemCollection lvic = FileList.Items;
            int lvicCount = lvic.Count;
            for (int i = 0; i < lvicCount; ++i)
            {
                // Column 1 holds the path written by RebuildFileList. Making it relative and
                // stripping its anchor lets the Contains test catch entries already collected from
                // the trees.
                string s = lvic[i].SubItems[1].Text;
                s = ToRelativePath(s);
                s = HtmlLinkUtil.StripAnchor(s);
                if (!sc.Contains(s)) sc.Add(s);
            }
        }

        // Runs before HomePageText is added, so an empty HomePageText still ends up in the result.
        if (sc.Contains(string.Empty)) sc.Remove(string.Empty);

        string trimmedfilename = HomePageText.Text;
        if(!sc.Contains(trimmedfilename))
        {
            sc.Add(trimmedfilename);
        }
        
        return sc;
    }

    /// <summary>
    /// For each selected ProjectTree node that has a file, reads headings from that file and nests
    /// them under the node by depth. Each item is a depth digit, one skipped character, a path, '█'
    /// and a label. The label becomes the new node's text, and the source path joined to the item's
    /// path by ';' becomes its Name.
    /// </summary>
    private void BuildSubNodesFromHeadings(object sender, EventArgs e)
    {
        try
        {
            bool atLeastOneItem = false;
            OutlineTree.BeginUpdate();

            List<TreeNode> referringAVcastmembers = ProjectTree.GetSelectedNodes();
            string castbasedir = Path.GetDirectoryName(ProjectFilePath);

            foreach (TreeNode potentialAVcastmember in referringAVcastmembers)
            {
                TreeNode referring = potentialAVcastmember;
                bool AVcastmemberHasLinkedBitmaps = false;
                string referringpath = HtmlLinkUtil.StripAnchor(referring.Name);

                if (referringpath == string.Empty) continue;

                string cmpath = referringpath;

                // Relative paths are resolved against the project file's folder.
                if (!Path.IsPathRooted(cmpath))
                {
                    cmpath = Path.Combine(castbasedir, cmpath);
                }

                StringCollection foundlinks = HtmlLinkUtil.ExtractHeadings(cmpath);
                // prevdepth starts at 1 and previousmemory at null, so the first item always goes
                // directly under the selected node, whatever its depth.
                uint prevdepth = 1;
                TreeNode previousmemory = null;

                foreach (string tag in foundlinks)
                {
                    if (tag.Length > 2)
                    {
                        // A non-digit first character makes Convert throw; the catch shows the
                        // error and ends the whole run.
                        uint i = Convert.ToUInt32(tag.Substring(0, 1));
                        // Each depth change moves the insertion parent one level. Deeper makes the
                        // previous new node the parent; shallower climbs to referring's parent,
                        // but never above the selected node. Example with depths 1, 2, 2, 1 under
                        // S: A goes under S, B under A, C under A, then D under S. A jump from 3
                        // to 1 still climbs only one level.
                        if (previousmemory != null && prevdepth != i)
                        {
                            if (prevdepth > i && referring.Parent != null)
                            {
                                TreeNode steps = referring.Parent;
                                if (steps != potentialAVcastmember.Parent)
                                {
                                    referring = steps;
                                }
                            }
                            else if (prevdepth < i)
                                referring = previousmemory;
                        }
                        // Set before the separator test, so an item without '█' still changes the
                        // depth used by the next item while adding no node.
                        prevdepth = i;

                        // The search starts at index 3, so the path has at least one character.
                        // Example: "2|sec█Intro" gives depth 2, path "sec" and label "Intro".
                        int secondtaggap = tag.IndexOf('█', 3);
                        if (secondtaggap == -1) continue;

                        string fpath = tag.Substring(2, secondtaggap - 2);
                        string bmapname;
                        // A separator at the very end gives an empty label.
                        if (tag.Length > (secondtaggap + 1))
                        {
                            bmapname = tag.Substring(secondtaggap + 1);
                        }
                        else
                        {
                            bmapname = System.String.Empty;
                        }

                        TreeNode tn = new TreeNode(bmapname);
                        tn.Name = referringpath + ";" + fpath;
                        referring.Nodes.Add(tn);
                        previousmemory = tn;

                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        atLeastOneItem = true;
                        AVcastmemberHasLinkedBitmaps = true;
                    }

                    // This block sits inside the item loop. After each item, once any node has
                    // been added, it collapses and re-icons whichever node referring points to at
                    // that moment.
                    if (AVcastmemberHasLinkedBitmaps)
                    {
                        referring.Collapse();
                        referring.ImageIndex = 0;
                        referring.SelectedImageIndex = 0;
                    }
                }
            }

            // Marks the document changed only when at least one node was added across all selected
            // nodes.
            if (atLeastOneItem)
            {
                SetDirty(true);
            }
        }
        catch (Exception ex)
        {
            ShowErrorBox(ex);
        }
        finally
        {
            // Runs on success and on error, pairing the BeginUpdate above.
            OutlineTree.EndUpdate();
        }
    }

    /// <summary>
    /// Same depth-driven nesting as BuildSubNodesFromHeadings, but fed from the file's alternate
    /// links.
    /// </summary>
    private void BuildSubNodesFromAnchors(object sender, EventArgs e)
    {
        try
        {
            bool atLeastOneItem = false;
            OutlineTree.BeginUpdate();

            List<TreeNode> referringAVcastmembers = ProjectTree.GetSelectedNodes();

            string castbasedir = Path.GetDirectoryName(ProjectFilePath);

            foreach (TreeNode potentialAVcastmember in referringAVcastmembers)
            {
                TreeNode referring = potentialAVcastmember;
                bool AVcastmemberHasLinkedBitmaps = false;
                string referringpath = HtmlLinkUtil.StripAnchor(referring.Name);

                if (referringpath == string.Empty) continue;

                string cmpath = referringpath;

                if (!Path.IsPathRooted(cmpath))
                {
                    cmpath = Path.Combine(castbasedir, cmpath);
                }

                // Items use the same layout as headings (depth digit, skipped character, path,
                // '█', label) and are nested by the same rules.
                StringCollection foundctfilepaths = HtmlLinkUtil.ExtractNamedAnchors(cmpath);
                uint prevdepth = 1;
                TreeNode previousmemory = null;

                foreach (string tag in foundctfilepaths)
                {
                    if (tag.Length > 2)
                    {
                        uint i = Convert.ToUInt32(tag.Substring(0, 1));
                        if (previousmemory != null && prevdepth != i)
                        {
                            if (prevdepth > i && referring.Parent != null)
                            {
                                TreeNode steps = referring.Parent;
                                if (steps != potentialAVcastmember.Parent)
                                {
                                    referring = steps;
                                }
                            }
                            else if (prevdepth < i)
                                referring = previousmemory;
                        }
                        prevdepth = i;

                        int secondtaggap = tag.IndexOf('█', 3);
                        // Items lacking a separator after index 3 are skipped, after their depth
                        // has been recorded.
                        if (secondtaggap == -1) continue;

                        string fpath = tag.Substring(2, secondtaggap - 2);
                        string ctname;
                        if (tag.Length > (secondtaggap + 1))
                        {
                            ctname = tag.Substring(secondtaggap + 1);
                        }
                        else
                        {
                            ctname = System.String.Empty;
                        }

                        TreeNode tn = new TreeNode(ctname);
                        tn.Name = referringpath + ";" + fpath;
                        referring.Nodes.Add(tn);
                        previousmemory = tn;

                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        atLeastOneItem = true;
                        AVcastmemberHasLinkedBitmaps = true;
                    }

                    if (AVcastmemberHasLinkedBitmaps)
                    {
                        referring.Collapse();
                        referring.ImageIndex = 0;
                        referring.SelectedImageIndex = 0;
                    }
                }
            }

            if (atLeastOneItem)
            {
                SetDirty(true);
            }
        }
        catch (Exception ex)
        {
            ShowErrorBox(ex);
        }
        finally
        {
            OutlineTree.EndUpdate();
        }
    }

    /// <summary>
    /// Adds one flat child per param entry under each selected ProjectTree node, with no depth
    /// handling. Each entry is an identifier and a label split at the first '█'. Example:
    /// "42█Speed" gives a child with text "Speed" and a Name of the source path followed by ";42".
    /// </summary>
    private void BuildSubNodesFromParams(object sender, EventArgs e)
    {
        try
        {
            bool atLeastOneItem = false;
            OutlineTree.BeginUpdate();

            List<TreeNode> referringAVcastmembers = ProjectTree.GetSelectedNodes();

            string castbasedir = Path.GetDirectoryName(ProjectFilePath);

            foreach (TreeNode referring in referringAVcastmembers)
            {
                bool AVcastmemberHasLinkedBitmaps = false;
                string referringpath = HtmlLinkUtil.StripAnchor(referring.Name);

                if (referringpath == string.Empty) continue;

                string cmpath = referringpath;

                if (!Path.IsPathRooted(cmpath))
                {
                    cmpath = Path.Combine(castbasedir, cmpath);
                }

                StringCollection foundparams = HtmlLinkUtil.ExtractParamEntries(cmpath);

                foreach (string tag in foundparams)
                {
                    // Entries of two characters or fewer are skipped, so "1█" adds nothing.
                    if (tag.Length > 2)
                    {
                        // If an entry has no '█', IndexOf returns -1 and Substring throws; the
                        // catch reports it and the remaining selected nodes are not processed.
                        int spaceafterIDgap = tag.IndexOf('█', 0);
                        string tagidentifier = tag.Substring(0, spaceafterIDgap);

                        string label;
                        if (tag.Length > (spaceafterIDgap + 1))
                        {
                            label = tag.Substring(spaceafterIDgap + 1);
                        }
                        else
                        {
                            label = System.String.Empty;
                        }

                        TreeNode tn = new TreeNode(label);
                        // Same Name layout as the heading nodes: source path, ';', then the
                        // identifier.
                        tn.Name = referringpath + ";" + tagidentifier;

                        referring.Nodes.Add(tn);

                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        atLeastOneItem = true;
                        AVcastmemberHasLinkedBitmaps = true;
                    }

                    if (AVcastmemberHasLinkedBitmaps)
                    {
                        referring.Collapse();
                        referring.ImageIndex = 0;
                        referring.SelectedImageIndex = 0;
                    }
                }
            }

            if (atLeastOneItem)
            {
                SetDirty(true);
            }
        }
        catch (Exception ex)
        {
            ShowErrorBox(ex);
        }
        finally
        {
            OutlineTree.EndUpdate();
        }
    }

    /// <summary>
    /// Like BuildSubNodesFromParams, but for object entries. The node Name is the bare member
    /// number, without the source path prefix.
    /// </summary>
    private void BuildSubNodesFromObjects(object sender, EventArgs e)
    {
        try
        {
            bool atLeastOneItem = false;
            OutlineTree.BeginUpdate();

            List<TreeNode> referringAVcastmembers = ProjectTree.GetSelectedNodes();

            string castbasedir = Path.GetDirectoryName(ProjectFilePath);

            foreach (TreeNode referring in referringAVcastmembers)
            {
                bool AVcastmemberHasLinkedBitmaps = false;
                string referringpath = HtmlLinkUtil.StripAnchor(referring.Name);

                if (referringpath == string.Empty) continue;

                string cmpath = referringpath;

                if (!Path.IsPathRooted(cmpath))
                {
                    cmpath = Path.Combine(castbasedir, cmpath);
                }

                StringCollection foundentries = HtmlLinkUtil.ExtractObjectEntries(cmpath);

                foreach (string tag in foundentries)
                {
                    if (tag.Length > 2)
                    {
                        // Split at the first '█': "7█Logo" gives Name "7" and text "Logo". An
                        // entry without '█' makes Substring throw and ends the run through the
                        // catch.
                        int spacegap = tag.IndexOf('█', 0);
                        string membernumber = tag.Substring(0, spacegap);

                        string bmapname;
                        if (tag.Length > (spacegap + 1))
                        {
                            bmapname = tag.Substring(spacegap + 1);
                        }
                        else
                        {
                            bmapname = System.String.Empty;
                        }

                        TreeNode tn = new TreeNode(bmapname);
                        tn.Name = membernumber;
                        referring.Nodes.Add(tn);

                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        atLeastOneItem = true;
                        AVcastmemberHasLinkedBitmaps = true;
                    }

                    if (AVcastmemberHasLinkedBitmaps)
                    {
                        referring.Collapse();
                        referring.ImageIndex = 0;
                        referring.SelectedImageIndex = 0;
                    }
                }
            }

            if (atLeastOneItem)
            {
                SetDirty(true);
            }
        }
        catch (Exception ex)
        {
            ShowErrorBox(ex);
        }
        finally
        {
            OutlineTree.EndUpdate();
        }
    }

    private void ExpandContentsTree(object sender, EventArgs e)
    {
        ProjectTree.ExpandAll();
    }

    private void CollapseContentsTree(object sender, EventArgs e)
    {
        ProjectTree.CollapseAll();
    }

    private void ExpandIndexTree(object sender, EventArgs e)
    {
        OutlineTree.ExpandAll();
    }

    private void CollapseIndexTree(object sender, EventArgs e)
    {
        OutlineTree.CollapseAll();
    }

    /// <summary>
    /// Reordering nodes counts as a change, so SetDirty is called.
    /// </summary>
    private void SortIndexTree(object sender, EventArgs e)
    {
        OutlineTree.Sort();
        SetDirty(true);
    }

    private void SortContentsTree(object sender, EventArgs e)
    {
        ProjectTree.Sort();
        SetDirty(true);
    }

    /// <summary>
    /// Opens the item picker for the one focused OutlineTree node and rewrites that node's Name
    /// from the choice. The guards return unless exactly one node is selected, its Name is not
    /// blank, and the two detail boxes show this node's Text and Name.
    /// </summary>
    private void PickPageEntryForIndexNode(object sender, EventArgs e)
    {
        RefreshSelectionDetails();
        
        if (OutlineTree.GetSelectedNodes().Count != 1) return;

        TreeNode tn = OutlineTree.GetFocusedNode();
        string nodename = tn.Name;

        if (nodename.Trim() == string.Empty) return;

        // Both boxes must match the node exactly, so the picker does not open while they show
        // other values.
        if (tn.Text != detailValueTextBox.Text) return;
        if (nodename != detailTextBox.Text) return;

        // The picker gets the absolute file path; the new Name is built on the anchor-stripped
        // form.
        string fpath = ToAbsolutePath(nodename);
        string memberpath = HtmlLinkUtil.StripAnchor(nodename);
        
        ItemPickerForm fe = new ItemPickerForm(fpath);

        if (fe.ShowDialog() == DialogResult.OK)
        {
            // An empty choice leaves just the stripped path; otherwise the chosen name follows
            // after ';'. The node text changes only when RememberChoiceCheckBox is checked.
            if (fe.SelectedName == String.Empty)
            {
                detailTextBox.Text = tn.Name = memberpath;
            }
            else
            {
                detailTextBox.Text = tn.Name = memberpath + ";" + fe.SelectedName;
            }
            if (fe.RememberChoiceCheckBox.Checked)
                detailValueTextBox.Text = tn.Text = fe.SelectedValue;

            SetDirty(true);
        }
        // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
        // closes.
        fe.Dispose();
    }

    /// <summary>
    /// Mirror of PickPageEntryForIndexNode for the project tree and its own pair of input boxes.
    /// </summary>
    private void PickPageEntryForContentsNode(object sender, EventArgs e)
    {
        RefreshNodeDetails();

        if (ProjectTree.GetSelectedNodes().Count != 1) return;

        TreeNode tn = ProjectTree.GetFocusedNode();
        string nodename = tn.Name;

        if (nodename.Trim() == string.Empty) return;

        // Here the text is compared with secondInputTextBox and the Name with inputTextBox.
        if (tn.Text != secondInputTextBox.Text) return;
        if (nodename != inputTextBox.Text) return;

        string fpath = ToAbsolutePath(nodename);
        string memberpath = HtmlLinkUtil.StripAnchor(nodename);

        ItemPickerForm fe = new ItemPickerForm(fpath);

        if (fe.ShowDialog() == DialogResult.OK)
        {
            if (fe.SelectedName == String.Empty)
            {
                inputTextBox.Text = tn.Name = memberpath;
            }
            else
            {
                inputTextBox.Text = tn.Name = memberpath + ";" + fe.SelectedName;
            }
            if (fe.RememberChoiceCheckBox.Checked)
                secondInputTextBox.Text = tn.Text = fe.SelectedValue;

            SetDirty(true);
        }
        fe.Dispose();
    }

    /// <summary>
    /// Repopulates the recent-files menu, then toggles AutoSize off and on so the drop-down
    /// recalculates its size for the new items.
    /// </summary>
    private void RefreshRecentMenu(object sender, EventArgs e)
    {
        PopulateRecentFiles();
        recentMenu.DropDown.AutoSize = false;
        recentMenu.DropDown.AutoSize = true;
    }

    /// <summary>
    /// After a Yes, it saves first, then resets and reloads the same file. The path is copied
    /// before ResetDocument because the reset may clear ProjectFilePath.
    /// </summary>
    private void ConfirmAndReset(object sender, EventArgs e)
    {
        // The second button, No, is the default, so pressing Enter does not confirm.
        if (System.Windows.Forms.MessageBox.Show("M3filepath should end with" + "\"" + ".cst" + "\"" + "\"" + ", please also choose the metabase again in the Tools menu to include all new CTfiles and Castmembers, else scanning for these will throw an error. If you are alright, you can double check for this in the Filetypes tab after pressing" + "\"" + "Confirm" + "\"" + ".", "Usage notice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
        {
            // Saving before the reset means the reload reads what was just written.
            SaveDocument(true);
            string filenamebeforenew = ProjectFilePath;
            ResetDocument();
            LoadTextFile(filenamebeforenew);
        }
    }

    private void DropMissingRecentFiles(object sender, EventArgs e)
    {
        RecentFiles.RemoveMissingEntries();
    }

    /// <summary>
    /// Rebuilds FileList from every known path. Existing files referenced by a tree and missing
    /// files keep collection order, with missing ones tinted DefaultRowColor. Existing files known
    /// only from the old list are moved to the end and tinted FoundRowColor.
    /// </summary>
    private void RebuildFileList(object sender, EventArgs e)
    {
        try
        {
            // Both collections are taken before Clear, since the second reads FileList itself. The
            // first leaves the list out, so it names only paths the trees refer to, plus
            // HomePageText, which both always contain.
            StringCollection pathskeyActuallyExist = CollectCheckedPaths(true, true, false);
            StringCollection allPathKeysInTree = CollectCheckedPaths(true, true, true);
            List<ListViewItem> delayedListViewItems = new List<ListViewItem>(1000);

            FileList.Items.Clear();

            foreach (string fkey in allPathKeysInTree)
            {
                string[] values = new string[2];
                // Column 0 is the file name and column 1 the relative path that
                // CollectCheckedPaths reads back.
                values[0] = Path.GetFileName(fkey);
                values[1] = fkey;
                ListViewItem lvi = new ListViewItem(values);

                // Example: a file on disk named only in the list is deferred to the end, while a
                // file named in a tree but absent from disk is added now with DefaultRowColor.
                if (File.Exists(ToAbsolutePath(fkey)))
                {
                    if (pathskeyActuallyExist.Contains(fkey))
                    {
                        FileList.Items.Add(lvi);
                        continue;
                    }
                    delayedListViewItems.Add(lvi);
                    lvi.BackColor = FoundRowColor;
                    continue;
                }
                else
                {
                    lvi.BackColor = DefaultRowColor;
                }

                FileList.Items.Add(lvi);
                
            }
            foreach (ListViewItem l in delayedListViewItems)
            {
                FileList.Items.Add(l);
            }
        }
        catch(Exception ex)
        {
            ShowErrorBox(ex);
        }
    }

    /// <summary>
    /// Adds files under a chosen folder as a new top node of ProjectTree. The chosen folder must
    /// begin with the project's folder, so that paths made relative to the project stay in step.
    /// The extension list is rebuilt from the filter box, with blank parts dropped and a fixed
    /// separator appended after each part.
    /// </summary>
    private void AddFilesFromFolder(object sender, EventArgs e)
    {
        OptionsForm addf = new OptionsForm();
        if (!String.IsNullOrEmpty(ProjectFilePath))
        {
            addf.initialPath = Path.GetDirectoryName(ProjectFilePath);
        }
        if (addf.ShowDialog() == DialogResult.OK)
        {
            try
            {
                StopBrowser();
                // StartsWith compares the raw strings, so case and trailing separators must match.
                if (!addf.pathBox.Text.StartsWith(addf.initialPath))
                {
                    throw new Exception("The tag must be behind the directory you started searching in, otherwise the synchronization of the paths in the cast and renrinex file might be broken.");
                }
                // Taken from ProjectTree only, before the new node is added, for the duplicate
                // check below.
                StringCollection allfilenamesintreeviews = CollectCheckedPaths(true, false, false);
                string exts = addf.filterBox.Text;
                string[] exts2 = exts.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string exts3 = string.Empty;
                foreach (string ex in exts2)
                {
                    if (ex.Trim() != System.String.Empty)
                        exts3 += ex + Strings.DecodeString(-90827745);
                }

                string externalesdirectoryname = addf.pathBox.Text;
                TreeNode subtn = new TreeNode(Strings.DecodeString(-90827753));
                ProjectTree.Nodes.Add(subtn);

                // useFilterCheck selects the recursive walk that mirrors subfolders as nodes;
                // otherwise the matches from a single PathFilter call are added flat under the new
                // node.
                if (addf.useFilterCheck.Checked)
                {
                    AddFilesAndFolders(ref subtn, externalesdirectoryname, exts3, addf.filterOptionCheck.Checked);
                }
                else
                {
                    PathFilter extfinder = new PathFilter(externalesdirectoryname, exts3, true);
                    IEnumerable<FileInfo> foundfiles = extfinder.GetMatchingFiles();
                    TreeNodeCollection tnc = subtn.Nodes;
                    // With includeFoldersCheck checked, files whose relative path is already in
                    // ProjectTree are skipped; without it every match is added, duplicates
                    // included.
                    if (addf.includeFoldersCheck.Checked)
                    {
                        foreach (FileInfo fi in foundfiles)
                        {
                            string relativename = ToRelativePath(fi.FullName);
                            if (!allfilenamesintreeviews.Contains(relativename))
                            {
                                TreeNode newtn = new TreeNode();
                                newtn.Text = fi.Name;
                                newtn.Name = relativename;
                                newtn.ImageIndex = 2;
                                tnc.Add(newtn);
                            }
                        }
                    }
                    else
                    {
                        foreach (FileInfo fi in foundfiles)
                        {
                            TreeNode newtn = new TreeNode();
                            newtn.Text = fi.Name;
                            newtn.Name = ToRelativePath(fi.FullName);
                            newtn.ImageIndex = 2;
                            tnc.Add(newtn);
                        }
                    }
                }
                SetDirty(true);
            }
            catch (Exception ex)
            {
                ShowErrorBox(ex);
            }
        }
    }

    /// <summary>
    /// Mirrors a folder recursively. Files matching the extensions become children of tn, with
    /// their relative path as Name and image 2. Each immediate subfolder then becomes a child with
    /// no Name and image 0, filled by a recursive call. With onlyreportnondirs, a folder node is
    /// kept only if it ends up with a direct child, and empty subfolders are dropped first, so a
    /// folder whose whole subtree has no matches disappears. Example: if A holds only an empty B, B
    /// is dropped, A then has no children, and A is dropped too.
    /// </summary>
    private void AddFilesAndFolders(ref TreeNode tn, string externalesdirectoryname, string forexts, bool onlyreportnondirs)
    {
        PathFilter extfinder = new PathFilter(externalesdirectoryname, forexts, false);
        IEnumerable<FileInfo> filepathsForSelectedExtensions = extfinder.GetMatchingFiles();
        TreeNodeCollection tnc = tn.Nodes;
        foreach (FileInfo fsi in filepathsForSelectedExtensions)
        {
            TreeNode newtn = new TreeNode();
            newtn.Text = fsi.Name;
            newtn.Name = ToRelativePath(fsi.FullName);
            newtn.ImageIndex = 2;
            tnc.Add(newtn);
        }

        // Only the top level is listed here; deeper levels come from the recursion.
        string[] dirs = Directory.GetDirectories(externalesdirectoryname, Strings.DecodeString(-90808508), SearchOption.TopDirectoryOnly);
        foreach (string dirname in dirs)
        {
            TreeNode tnnnn = new TreeNode();
            tnnnn.Text = HtmlLinkUtil.GetLastFolderName(dirname);
            tnnnn.ImageIndex = 0;

            AddFilesAndFolders(ref tnnnn, dirname, forexts, onlyreportnondirs);
            if (!(onlyreportnondirs && tnnnn.GetNodeCount(false) == 0)) tnc.Add(tnnnn);
        }
    }

    private void LaunchDocumentation(object sender, EventArgs e)
    {
        ConsoleTool.LaunchWithArguments(Strings.DecodeString(-90827716));
    }

    /// <summary>
    /// Groups the known files by regex match value, with diacritics removed from the key, and adds
    /// one outline node per key. Unlike ImportKeywordIndex, it does not remove existing nodes first.
    /// </summary>
    private void ImportByPattern(object sender, EventArgs e)
    {
        RegexOptionsForm rtnf = new RegexOptionsForm();
        DialogResult dr = rtnf.ShowDialog();
        if (dr == System.Windows.Forms.DialogResult.OK)
        {
            try
            {
                TreeNode topnode = null;
                StringCollection sc = CollectCheckedPaths(true, true, true);

                Dictionary<string, StringCollection> m2castsFilteredOnPathMatch = new Dictionary<string, StringCollection>(400);
                // An invalid pattern makes the Regex constructor throw, and the catch reports it
                // before anything is added.
                Regex re = new Regex(rtnf.PatternTextBox.Text, rtnf.GetRegexOptions());
                bool useTimeout = rtnf.UseTimeoutCheckBox.Checked;
                // The timeout box is read only when the timeout is used; int.Parse throws on
                // non-numeric input, and the error box then reports it.
                int timeout = useTimeout ? int.Parse(rtnf.TimeoutTextBox.Text) : 0;

                foreach (string filepath in sc)
                {
                    string extension = Path.GetExtension(filepath);
                    // Only files with one of three fixed extensions are scanned; all other files
                    // are ignored.
                    if (extension == Strings.DecodeString(-90805323) || extension == Strings.DecodeString(-90805318) || extension == Strings.DecodeString(-90827555))
                    {
                        string fullfilepath = ToAbsolutePath(filepath);
                        StringCollection memberpaths = HtmlLinkUtil.MatchGroupValues(fullfilepath, ref re, timeout, useTimeout);
                        foreach (string sss in memberpaths)
                        {
                            // Keys are compared after diacritic removal, so values that differ
                            // only in accents share one entry. Each file appears once per key, in
                            // first-seen order.
                            string matchkey = RemoveDiacritics(sss);
                            if (m2castsFilteredOnPathMatch.TryGetValue(matchkey, out StringCollection val))
                            {
                                if (!val.Contains(filepath))
                                    val.Add(filepath);
                            }
                            else
                            {
                                val = new StringCollection();
                                m2castsFilteredOnPathMatch.Add(matchkey, val);
                                val.Add(filepath);
                            }
                        }
                    }
                }

                OutlineTree.BeginUpdate();

                foreach (string key in m2castsFilteredOnPathMatch.Keys)
                {
                    // Top nodes are built as in ImportKeywordIndex: a single file becomes the
                    // node's Name, and several become children titled by a section read from each
                    // file.
                    topnode = OutlineTree.Nodes.Add(string.Empty, key);
                    if (m2castsFilteredOnPathMatch.TryGetValue(key, out StringCollection strc))
                    {
                        if (strc.Count == 1)
                        {
                            topnode.Name = strc[0];
                        }
                        else
                        {
                            string dir = Path.GetDirectoryName(ProjectFilePath);
                            foreach (string s in strc)
                            {
                                string filepath = Path.Combine(dir, s);
                                string membername = HtmlLinkUtil.ExtractSection(filepath, Strings.DecodeString(-90827305));
                                topnode.Nodes.Add(s, membername);
                            }
                        }
                    }
                }

                this.SetDirty(true);

                if (topnode != null) topnode.EnsureVisible();
                // Replaces entryGroups, so the next keyword import removes these nodes.
                entryGroups = m2castsFilteredOnPathMatch;
                // The status text reports the number of keys, not files.
                statusLabel.Text = Strings.DecodeString(-90827544) + m2castsFilteredOnPathMatch.Count + Strings.DecodeString(-90827547);
            }
            catch (Exception ex)
            {
                ShowErrorBox(ex);
            }
            finally
            {
                OutlineTree.EndUpdate();
            }
        }

    }
}
