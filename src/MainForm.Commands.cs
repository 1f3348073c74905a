/*
 * Menu, button and context-menu handlers for the main form, which edits a project made of a
 * contents tree (ProjectTree), an index tree (OutlineTree), a file list (FileList) and several
 * path text boxes. Most commands work on the selected nodes: a node's Name holds a file path,
 * possibly with an anchor and possibly relative to the folder of ProjectFilePath, and its Text is
 * the label shown to the user. Commands that change labels, lists or settings call SetDirty(true)
 * so the project counts as having unsaved changes. The Opening handlers enable menu items from the
 * selection count and from whether a project is open. Some commands start external programs, and
 * RunFolderProcess starts a hidden background process whose Exited handler runs on the UI thread,
 * checks the output folder and may write a report.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form {
  /// <summary>
  /// The button's own BackColor is where the chosen color is kept. The dialog opens on the current
  /// color, and the project is marked dirty only when the user confirms with OK.
  /// </summary>
  private void PickBackgroundColor(object sender, EventArgs e) {
    ColorDialog colorDialog = new ColorDialog();
    colorDialog.Color = BackgroundColorButton.BackColor;
    colorDialog.FullOpen = true;
    colorDialog.AnyColor = true;
    colorDialog.ShowHelp = false;
    colorDialog.SolidColorOnly = true;
    if (colorDialog.ShowDialog(this) == DialogResult.OK) {
      BackgroundColorButton.BackColor = colorDialog.Color;
      SetDirty(true);
    }
  }

  /// <summary>
  /// Works like PickBackgroundColor, but for ForegroundColorButton. Cancelling leaves both the
  /// color and the dirty flag as they were.
  /// </summary>
  private void PickForegroundColor(object sender, EventArgs e) {
    ColorDialog colorDialog = new ColorDialog();
    colorDialog.Color = ForegroundColorButton.BackColor;
    colorDialog.FullOpen = true;
    colorDialog.AnyColor = true;
    colorDialog.ShowHelp = false;
    colorDialog.SolidColorOnly = true;
    if (colorDialog.ShowDialog(this) == DialogResult.OK) {
      ForegroundColorButton.BackColor = colorDialog.Color;
      SetDirty(true);
    }
  }

  /// <summary>
  /// Opens the compiled output through the shell, so the program registered for its file type
  /// handles it. The path is the project folder joined with the text of ProjectNameText. Any
  /// exception is shown with ShowErrorBox and is not passed on.
  /// </summary>
  private void OpenCompiledFile(object sender, EventArgs e) {
    try {
      string projectDir = Path.GetDirectoryName(ProjectFilePath);
      // When FilePath() is empty, nothing is resolved or launched.
      if (FilePath() == string.Empty) {
        return;
      }

      string filePath = Path.Combine(projectDir, ProjectNameText.Text);
      if (!File.Exists(filePath)) {
        return;
      }

      Process process = new Process();
      process.StartInfo.FileName = filePath;
      // ErrorDialog only has an effect together with UseShellExecute. It lets the system show its
      // own message if the file cannot be opened.
      process.StartInfo.ErrorDialog = true;
      process.StartInfo.UseShellExecute = true;
      process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
      process.Start();
    }
    catch (Exception ex) {
      ShowErrorBox(ex);
    }
  }

  /// <summary>
  /// Sets the contents context menu in three tiers. Adding pages needs zero or one selected node,
  /// the single-node commands need exactly one, and the bulk commands need at least one. For
  /// example, with 3 nodes selected only the bulk items are enabled. When FilePath() is empty,
  /// every item here is disabled whatever the selection.
  /// </summary>
  private void UpdateContentsMenuState(object sender, CancelEventArgs e) {
    int count = ProjectTree.GetSelectedNodes().Count;
    string filePath = FilePath();

    bool noneOrOne = count == 1 || count == 0;
    if (filePath == string.Empty) {
      noneOrOne = false;
    }
    addPagesMenuItem.Enabled = noneOrOne;

    bool single = count == 1;
    if (filePath == string.Empty) {
      single = false;
    }
    renameNodeMenuItem.Enabled = single;
    setHomePageMenuItem.Enabled = single;
    showInFolderMenuItem.Enabled = single;
    openNodeFileMenuItem.Enabled = single;

    bool any = count > 0;
    if (filePath == string.Empty) {
      any = false;
    }
    namesMenu.Enabled = any;
    copyToIndexMenuItem.Enabled = any;
    deleteNodesMenuItem.Enabled = any;
    rewriteMenu.Enabled = any;
    subNodesMenu.Enabled = any;
  }

  /// <summary>
  /// This and the other one-line menu handlers pass the call on to the shared handler, with this as
  /// the sender and empty event args. The menu's own sender and args are ignored.
  /// </summary>
  private void HandleTreeChangedFromMenu(object sender, EventArgs e) {
    HandleTreeChanged(this, EventArgs.Empty);
  }

  /// <summary>
  /// Starts in-place editing of the selected node's label. With no selection it does nothing.
  /// </summary>
  private void BeginRenameSelected(object sender, EventArgs e) {
    TreeNode node = ProjectTree.GetSelectedNode();
    if (node != null) {
      node.BeginEdit();
    }
  }

  private void AddFilesFromMenu(object sender, EventArgs e) {
    AddFilesFromDialog(this, EventArgs.Empty);
  }

  private void SetHomePageFromMenu(object sender, EventArgs e) {
    SetHomePage(this, EventArgs.Empty);
  }

  /// <summary>
  /// Relabels each selected node from its Name without the extension, so "docs/page.htm" becomes
  /// "page". Nodes whose Name is blank keep their label. The dirty flag is set even if no label
  /// changed.
  /// </summary>
  private void StripExtensionsFromNames(object sender, EventArgs e) {
    string fileName;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = node.Name.Trim();
      if (fileName != string.Empty) {
        node.Text = Path.GetFileNameWithoutExtension(fileName);
      }
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Same loop as StripExtensionsFromNames, but it keeps the extension and drops only the folder
  /// part, so "docs/page.htm" becomes "page.htm".
  /// </summary>
  private void ShowFileNamesOnly(object sender, EventArgs e) {
    string fileName;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = node.Name.Trim();
      if (fileName != string.Empty) {
        node.Text = Path.GetFileName(fileName);
      }
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Shows the existing aboutWindow instance without blocking; no new window is created each time.
  /// </summary>
  private void ShowAboutWindow(object sender, EventArgs e) {
    aboutWindow.Show();
  }

  /// <summary>
  /// Close() runs the form's normal closing sequence, the same as closing it from the title bar.
  /// </summary>
  private void ExitApplication(object sender, EventArgs e) {
    Close();
  }

  private void NewProjectFromMenu(object sender, EventArgs e) {
    NewProject(this, EventArgs.Empty);
  }

  private void OpenProjectFromMenu(object sender, EventArgs e) {
    OpenProject(this, EventArgs.Empty);
  }

  /// <summary>
  /// Resolves the selected node's file: the anchor is stripped and a relative name is joined to the
  /// project folder. It then starts a fixed program with a "/select," argument. The file's
  /// existence is not checked first.
  /// </summary>
  private void ShowNodeFileInFolder(object sender, EventArgs e) {
    string projectDir = Path.GetDirectoryName(ProjectFilePath);
    TreeNode node = ProjectTree.GetSelectedNode();
    if (node != null && node.Name != string.Empty) {
      string fileName = HtmlLinkUtil.StripAnchor(node.Name);
      if (!Path.IsPathRooted(fileName)) {
        fileName = Path.Combine(projectDir, fileName);
      }
      // The quotes keep a path that contains spaces together as one argument.
      Process.Start(Strings.DecodeString(-90825621),
                    "/select, \"" + fileName + "\"");
    }
  }

  /// <summary>
  /// Inserts a node with an empty Name (no file behind it) and a fixed default label, then opens it
  /// for editing. With no selection it adds a top-level node with image 0. With a top-level node
  /// selected it adds another top-level node with image 2. With a child selected it adds a sibling
  /// under the same parent with image 0. New nodes always go at the end of their collection, not
  /// next to the selection.
  /// </summary>
  private void AddNewNode(object sender, EventArgs e) {
    TreeNode node = ProjectTree.GetSelectedNode();
    string entry = Strings.DecodeString(-90825714);

    if (node == null) {
      node = ProjectTree.Nodes.Add(string.Empty, entry, 0);
    }
    else {
      TreeNode parentNode = node.Parent;
      if (parentNode == null) {
        node = ProjectTree.Nodes.Add(string.Empty, entry, 2);
      }
      else {
        node = parentNode.Nodes.Add(string.Empty, entry, 0);
      }
    }

    // Focusing the tree and scrolling the node into view before BeginEdit lets the user type the
    // label straight away.
    ProjectTree.Focus();
    node.EnsureVisible();
    node.BeginEdit();

    SetDirty(true);
  }

  /// <summary>
  /// Replaces each of three fixed substrings with one common replacement, in the order written. It
  /// is used to tidy labels taken from page sections.
  /// </summary>
  protected string ReplaceDelimiters(string startval) {
    return startval.Replace(Strings.DecodeString(-90807820),
                            Strings.DecodeString(-90805055))
           .Replace(Strings.DecodeString(-90825698),
                    Strings.DecodeString(-90805055))
           .Replace(Strings.DecodeString(-90825706),
                    Strings.DecodeString(-90805055));
  }

  /// <summary>
  /// For each selected node that has a file, it reads that page from disk and takes a section
  /// picked by a fixed key through HtmlLinkUtil.ExtractSection. The tidied section text becomes the
  /// node's label. The Name is trimmed before its anchor is stripped, and relative names are
  /// resolved against the project folder.
  /// </summary>
  private void NameNodesFromFirstSection(object sender, EventArgs e) {
    string projectDir = Path.GetDirectoryName(ProjectFilePath);
    string fileName, label;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name.Trim());
      if (fileName != string.Empty) {
        if (!Path.IsPathRooted(fileName)) {
          fileName = Path.Combine(projectDir, fileName);
        }
        label = HtmlLinkUtil.ExtractSection(fileName, Strings.DecodeString(-90825682));
        node.Text = ReplaceDelimiters(label);
      }
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Same as NameNodesFromFirstSection, but with a different section key passed to ExtractSection.
  /// </summary>
  private void NameNodesFromSecondSection(object sender, EventArgs e) {
    string projectDir = Path.GetDirectoryName(ProjectFilePath);
    string fileName, label;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name.Trim());
      if (fileName != string.Empty) {
        if (!Path.IsPathRooted(fileName)) {
          fileName = Path.Combine(projectDir, fileName);
        }
        label = HtmlLinkUtil.ExtractSection(fileName, Strings.DecodeString(-90825670));
        node.Text = ReplaceDelimiters(label);
      }
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Same as the other two section-naming commands, but with a third section key.
  /// </summary>
  private void NameNodesFromThirdSection(object sender, EventArgs e) {
    string projectDir = Path.GetDirectoryName(ProjectFilePath);
    string fileName, label;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name.Trim());
      if (fileName != string.Empty) {
        if (!Path.IsPathRooted(fileName)) {
          fileName = Path.Combine(projectDir, fileName);
        }
        label = HtmlLinkUtil.ExtractSection(fileName, Strings.DecodeString(-90825677));
        node.Text = ReplaceDelimiters(label);
      }
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Appends a flat copy of each selected contents node to the end of OutlineTree. The copy gets
  /// the label, the path converted to relative form, the index tree's colors and image 0. Children
  /// of a selected node are not copied, and no check is made for entries that are already in the
  /// index.
  /// </summary>
  private void CopyNodesToIndex(object sender, EventArgs e) {
    TreeNode newNode;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      newNode = new TreeNode();
      newNode.Text = node.Text;
      newNode.Name = ToRelativePath(node.Name);
      newNode.BackColor = OutlineTree.BackColor;
      newNode.ForeColor = OutlineTree.ForeColor;
      newNode.ImageIndex = 0;
      OutlineTree.Nodes.Add(newNode);
    }
    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Lets the user pick several files, starting in the project folder. Each one goes through
  /// AddFileEntry, and the dirty flag is set only if at least one new row was added.
  /// </summary>
  private void AddFilesToList(object sender, EventArgs e) {
    OpenFileDialog openFileDialog = new OpenFileDialog();
    openFileDialog.CheckFileExists = true;
    openFileDialog.Filter = Strings.DecodeString(-90805494);
    openFileDialog.FilterIndex = 0;
    openFileDialog.Multiselect = true;
    openFileDialog.RestoreDirectory = false;
    openFileDialog.InitialDirectory = Path.GetDirectoryName(ProjectFilePath);

    // The two collections come from CollectCheckedPaths with different flags. checkedPaths decides
    // how a row is colored. listedPaths is the duplicate check; AddFileEntry extends it, so
    // picking the same file twice in one dialog adds only one row.
    StringCollection checkedPaths = CollectCheckedPaths(true, true, true);
    bool added = false;
    StringCollection listedPaths = CollectCheckedPaths(false, false, true);

    if (openFileDialog.ShowDialog() == DialogResult.OK) {
      foreach (string fileName in openFileDialog.FileNames) {
        if (AddFileEntry(fileName, checkedPaths.Contains(ToRelativePath(fileName)),
                         ref listedPaths)) {
          added = true;
        }
      }
    }
    if (added) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Returns true only when it adds a new row. A new row has two columns, the file name and the
  /// relative path. Its background is the list's normal color when isChecked is set, and
  /// FoundRowColor otherwise. For an existing entry that is now checked, the row at the same
  /// position is reset to the normal color.
  /// </summary>
  private bool AddFileEntry(string fileName, bool isChecked,
                            ref StringCollection listedPaths) {
    bool isNew = true;
    // The lookup uses the relative form, so absolute and relative spellings of the same file count
    // as one entry.
    int index = listedPaths.IndexOf(ToRelativePath(fileName));
    if (index != -1) {
      isNew = false;
    }

    if (isNew) {
      string[] columns = new string[2];
      columns[0] = Path.GetFileName(fileName);
      columns[1] = ToRelativePath(fileName);
      ListViewItem item = new ListViewItem(columns);
      if (isChecked) {
        item.BackColor = FileList.BackColor;
      }
      else {
        item.BackColor = FoundRowColor;
      }
      FileList.Items.Add(item);
      listedPaths.Add(ToRelativePath(fileName));
    }
    else if (isChecked) {
      // The position found in listedPaths is used as a row index. The row's path text is compared
      // first, so a row that does not line up with the collection is left unchanged. Example:
      // listedPaths ["a.htm", "b.htm"] with b.htm checked gives index 1; row 1 shows "b.htm", so
      // its color is reset.
      int count = FileList.Items.Count;
      if (index < count &&
          FileList.Items[index].SubItems[1].Text == ToRelativePath(fileName)) {
        FileList.Items[index].BackColor = FileList.BackColor;
      }
    }
    return isNew;
  }

  /// <summary>
  /// Renaming and showing a node in its folder need exactly one selected index node; deleting needs
  /// at least one. Unlike the contents menu, there is no check for an open project here.
  /// </summary>
  private void UpdateIndexMenuState(object sender, CancelEventArgs e) {
    int count = OutlineTree.GetSelectedNodes().Count;
    bool single = count == 1;
    renameIndexNodeMenuItem.Enabled = single;
    showIndexNodeInFolderMenuItem.Enabled = single;
    bool any = count > 0;
    deleteIndexNodesMenuItem.Enabled = any;
  }

  /// <summary>
  /// Calls GetSelectedNode() with no null check. It relies on UpdateIndexMenuState enabling this
  /// item only when exactly one node is selected.
  /// </summary>
  private void BeginRenameIndexNode(object sender, EventArgs e) {
    OutlineTree.GetSelectedNode().BeginEdit();
  }

  /// <summary>
  /// The dirty flag is set only when RemoveSelectedNodes reports that it removed something.
  /// </summary>
  private void DeleteSelectedIndexNodes(object sender, EventArgs e) {
    if (OutlineTree.RemoveSelectedNodes() && !isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// Unlike the contents-tree version, the path is resolved through ToAbsolutePath. The program is
  /// started only if that gives a non-empty result.
  /// </summary>
  private void ShowIndexNodeFileInFolder(object sender, EventArgs e) {
    TreeNode node = OutlineTree.GetSelectedNode();
    if (node == null) {
      return;
    }
    string fileName = HtmlLinkUtil.StripAnchor(node.Name);
    fileName = ToAbsolutePath(fileName);
    if (fileName != string.Empty) {
      Process.Start(Strings.DecodeString(-90825621),
                    "/select, \"" + fileName + "\"");
    }
  }

  private void OnTreeSelectionChanged(object sender, TreeViewEventArgs e) {
    RefreshSelectionDetails();
  }

  /// <summary>
  /// Copies the selected index node into the detail boxes: its label goes into detailValueTextBox
  /// and its path into detailTextBox. With no selection both boxes are cleared. The pick button is
  /// enabled only when exactly one node is selected.
  /// </summary>
  protected void RefreshSelectionDetails() {
    indexPickEntryButton.Enabled = OutlineTree.GetSelectedNodes().Count == 1;
    TreeNode node = OutlineTree.GetSelectedNode();
    if (node == null) {
      detailValueTextBox.Text = string.Empty;
      detailTextBox.Text = string.Empty;
      return;
    }
    detailValueTextBox.Text = node.Text;
    detailTextBox.Text = node.Name;
  }

  private void SaveFromMenu(object sender, EventArgs e) {
    HandleSave(this, EventArgs.Empty);
  }

  private void StartConsoleToolFromMenu(object sender, EventArgs e) {
    StartConsoleTool(this, EventArgs.Empty);
  }

  private void StartConsoleTool(object sender, EventArgs e) {
    ConsoleTool.Launch();
  }

  /// <summary>
  /// Returns the full path of the file the running assembly was loaded from.
  /// </summary>
  protected string GetExecutablePath() {
    return Assembly.GetExecutingAssembly().Location;
  }

  /// <summary>
  /// Label is null when the user cancels the edit or leaves it unchanged. Only a real edit updates
  /// the detail box and marks the project dirty.
  /// </summary>
  private void ApplyNodeLabel(object sender, NodeLabelEditEventArgs e) {
    if (e.Label != null) {
      detailValueTextBox.Text = e.Label;
      if (!isDirty) {
        SetDirty(true);
      }
    }
  }

  /// <summary>
  /// Public and shaped like an event handler, so the change events of any control can be wired to
  /// it to flag unsaved work.
  /// </summary>
  public void MarkChanged(object sender, EventArgs e) {
    SetDirty(true);
  }

  /// <summary>
  /// Switches OptionsPanel between shown and hidden on each call.
  /// </summary>
  private void ToggleFlagOptions(object sender, EventArgs e) {
    if (OptionsPanel.Visible) {
      OptionsPanel.Hide();
      return;
    }
    OptionsPanel.Show();
  }

  /// <summary>
  /// Lets the user choose a file for ExecutablePathText. When a fixed subfolder of Program Files
  /// exists, the dialog opens there with the second filter (all files). Otherwise it opens in
  /// Program Files with the first filter. FilterIndex counts from 1. The text box changes only when
  /// the user confirms with OK.
  /// </summary>
  private void BrowseCompilerPath(object sender, EventArgs e) {
    OpenFileDialog openFileDialog = new OpenFileDialog();
    openFileDialog.Filter = "Help files (*.chm)|*.chm|" +
                            "All files (*.*)|*.*";
    openFileDialog.Title = "Select help *.chm file";
    openFileDialog.Multiselect = false;
    openFileDialog.RestoreDirectory = true;

    string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder
                                                          .ProgramFiles);
    string hhaDir = @"HTML Help Workshop";
    string hhaPath = Path.Combine(programFilesFolder, hhaDir);

    if (Directory.Exists(hhaPath)) {
      openFileDialog.InitialDirectory = hhaPath;
      openFileDialog.FilterIndex = 2;
    }
    else {
      openFileDialog.InitialDirectory = programFilesFolder;
      openFileDialog.FilterIndex = 1;
    }

    if (openFileDialog.ShowDialog() == DialogResult.OK) {
      ExecutablePathText.Text = openFileDialog.FileName;
    }
  }

  /// <summary>
  /// Does nothing unless a project path is set. The dialog reopens after a warning until the user
  /// picks a file directly in the project's folder, or cancels. A file in a subfolder fails too,
  /// because the two folder strings must be equal. CheckFileExists is off, so a file that does not
  /// exist yet can be named, but its folder must exist.
  /// </summary>
  private void BrowseForFileInto(ref TextBox textBox, string filter) {
    if (ProjectFilePath == string.Empty) {
      return;
    }

    OpenFileDialog openFileDialog;
    while (true) {
      openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = filter;
      openFileDialog.Title = Strings.DecodeString(-90825910);
      openFileDialog.FilterIndex = 1;
      openFileDialog.Multiselect = false;
      openFileDialog.RestoreDirectory = false;
      openFileDialog.CheckFileExists = false;
      openFileDialog.CheckPathExists = true;
      openFileDialog.InitialDirectory = Path.GetDirectoryName(ProjectFilePath);

      if (openFileDialog.ShowDialog() != DialogResult.OK) {
        return;
      }

      if (Path.GetDirectoryName(openFileDialog.FileName) ==
          Path.GetDirectoryName(ProjectFilePath)) {
        break;
      }

      MessageBox.Show(Strings.DecodeString(-90825861), Strings.DecodeString(-90810349),
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    // The text box receives the relative form of the path. Cancelling leaves it unchanged.
    textBox.Text = ToRelativePath(openFileDialog.FileName);
  }

  /// <summary>
  /// Each of these four handlers fills one path text box, with a fixed file-type filter for the
  /// dialog.
  /// </summary>
  private void BrowseIntoPrimaryPath(object sender, EventArgs e) {
    BrowseForFileInto(ref ProjectNameText, Strings.DecodeString(-90825921));
  }

  private void BrowseIntoSecondaryPath(object sender, EventArgs e) {
    BrowseForFileInto(ref IndexFileText, Strings.DecodeString(-90825763));
  }

  private void BrowseIntoThirdPath(object sender, EventArgs e) {
    BrowseForFileInto(ref IncludePathText, Strings.DecodeString(-90825732));
  }

  private void BrowseIntoFourthPath(object sender, EventArgs e) {
    BrowseForFileInto(ref ContentsFileText, Strings.DecodeString(-90825830));
  }

  /// <summary>
  /// Asks for confirmation first; any answer other than Cancel goes ahead. The browser is stopped
  /// before the selected pages are modified. Each selected node with a file is resolved against the
  /// project folder and passed to CleanIndexTags.
  /// </summary>
  private void CleanIndexTagsOfSelectedPages(object sender, EventArgs e) {
    DialogResult result = MessageBox.Show(Strings.DecodeString(-90825798),
                                          Strings.DecodeString(-90805399),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation);
    if (result == DialogResult.Cancel) {
      return;
    }

    StopBrowser();
    string projectDir = Path.GetDirectoryName(ProjectFilePath);
    string fileName;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name);
      if (fileName != string.Empty) {
        if (!Path.IsPathRooted(fileName)) {
          fileName = Path.Combine(projectDir, fileName);
        }
        HtmlLinkUtil.CleanIndexTags(fileName, true);
      }
    }
  }

  /// <summary>
  /// Renames the selected nodes in selection order, using a counter that starts at the number from
  /// the dialog. For each node, the counter is formatted with a fixed prefix plus the chosen digit
  /// count, and that number replaces a fixed placeholder in the find and replace texts. Replace
  /// swaps the find text for the replace text inside the label, Append adds it at the end, Prepend
  /// adds it at the front, and Overwrite replaces the whole label. The counter goes up once per
  /// node even when Replace finds nothing, so with a start of 5 the nodes get 5, 6 and 7.
  /// </summary>
  private void RenameWithSequence(object sender, EventArgs e) {
    SequenceRenameForm renameDialog = new SequenceRenameForm();
    if (renameDialog.ShowDialog() == DialogResult.OK) {
      string search = renameDialog.GetFindText();
      string replace = renameDialog.GetReplaceText();
      int counter = renameDialog.GetStartNumber();

      // An empty find text shows a warning and leaves every label unchanged. The dialog is
      // disposed on this path as well as at the end.
      if (search == string.Empty) {
        MessageBox.Show(Strings.DecodeString(-90826217), Strings.DecodeString(-90810349),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        renameDialog.Dispose();
        return;
      }

      // The numbers are formatted with a fixed culture rather than the current one, so they do not
      // follow the user's regional settings.
      CultureInfo culture = new CultureInfo(Strings.DecodeString(-90826032));
      string format, number, searchText, replaceText;

      if (renameDialog.GetOption() == SearchOptions.Replace) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          format = Strings.DecodeString(-90826004) + renameDialog.GetDigits();
          number = counter.ToString(format, culture);
          searchText = search.Replace(Strings.DecodeString(-90826012), number);
          replaceText = replace.Replace(Strings.DecodeString(-90826012), number);
          node.Text = node.Text.Replace(searchText, replaceText);
          counter++;
        }
      }
      else if (renameDialog.GetOption() == SearchOptions.Append) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          format = Strings.DecodeString(-90826004) + renameDialog.GetDigits();
          number = counter.ToString(format, culture);
          searchText = search.Replace(Strings.DecodeString(-90826012), number);
          node.Text = node.Text + searchText;
          counter++;
        }
      }
      else if (renameDialog.GetOption() == SearchOptions.Prepend) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          format = Strings.DecodeString(-90826004) + renameDialog.GetDigits();
          number = counter.ToString(format, culture);
          searchText = search.Replace(Strings.DecodeString(-90826012), number);
          node.Text = searchText + node.Text;
          counter++;
        }
      }
      else if (renameDialog.GetOption() == SearchOptions.Overwrite) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          format = Strings.DecodeString(-90826004) + renameDialog.GetDigits();
          number = counter.ToString(format, culture);
          searchText = search.Replace(Strings.DecodeString(-90826012), number);
          node.Text = searchText;
          counter++;
        }
      }

      // This runs after any OK, even if the selected option matched none of the branches.
      SetDirty(true);
    }
    renameDialog.Dispose();
  }

  /// <summary>
  /// Starts a fixed program and passes it the selected node's file, with the anchor stripped and
  /// relative names resolved through ToAbsolutePath.
  /// </summary>
  private void OpenNodeFile(object sender, EventArgs e) {
    TreeNode node = ProjectTree.GetSelectedNode();
    if (node != null && node.Name != string.Empty) {
      string fileName = HtmlLinkUtil.StripAnchor(node.Name);
      if (!Path.IsPathRooted(fileName)) {
        fileName = ToAbsolutePath(fileName);
      }
      Process.Start(Strings.DecodeString(-90825986), fileName);
    }
  }

  /// <summary>
  /// Asks for confirmation, stops the browser, then calls RewriteImageLinks for each selected node.
  /// The anchor-stripped Name is passed as stored, together with the project folder.
  /// </summary>
  private void RewriteImageLinksOfSelectedPages(object sender, EventArgs e) {
    DialogResult result = MessageBox.Show(Strings.DecodeString(-90826112),
                                          Strings.DecodeString(-90805399),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation);
    if (result == DialogResult.Cancel) {
      return;
    }

    StopBrowser();
    string fileName, projectDir;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name);
      projectDir = Path.GetDirectoryName(ProjectFilePath);
      HtmlLinkUtil.RewriteImageLinks(fileName, projectDir);
    }
  }

  /// <summary>
  /// Same confirm, stop and loop pattern, calling RewriteCrossReferences for each selected node.
  /// </summary>
  private void RewriteCrossReferencesOfSelectedPages(object sender, EventArgs e) {
    DialogResult result = MessageBox.Show(Strings.DecodeString(-90826493),
                                          Strings.DecodeString(-90805399),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation);
    if (result == DialogResult.Cancel) {
      return;
    }

    StopBrowser();
    string fileName, projectDir;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name);
      projectDir = Path.GetDirectoryName(ProjectFilePath);
      HtmlLinkUtil.RewriteCrossReferences(fileName, projectDir);
    }
  }

  /// <summary>
  /// Public, so callers can stop the browser before changing pages on disk; the rewrite and clean
  /// commands here call it first.
  /// </summary>
  public void StopBrowser() {
    browser.Stop();
  }

  /// <summary>
  /// Asks with its own confirmation text, then makes the same RewriteCrossReferences pass over the
  /// selected nodes.
  /// </summary>
  private void ConfirmAndRewriteCrossReferences(object sender, EventArgs e) {
    DialogResult result = MessageBox.Show(Strings.DecodeString(-90826342),
                                          Strings.DecodeString(-90805399),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation);
    if (result == DialogResult.Cancel) {
      return;
    }

    StopBrowser();
    string fileName, projectDir;
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      fileName = HtmlLinkUtil.StripAnchor(node.Name);
      projectDir = Path.GetDirectoryName(ProjectFilePath);
      HtmlLinkUtil.RewriteCrossReferences(fileName, projectDir);
    }
  }

  /// <summary>
  /// The case change uses the current culture, as ToUpper and ToLower do without arguments. The
  /// dirty flag is set only when it is not already set. Cancelling the dialog changes nothing.
  /// </summary>
  private void ChangeTextCase(object sender, EventArgs e) {
    ModeSelectionForm formChange = new ModeSelectionForm();
    DialogResult result = formChange.ShowDialog();
    if (result == DialogResult.OK) {
      if (formChange.SelectedMode == SearchMode.UpperCase) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          node.Text = node.Text.ToUpper();
        }
        if (!isDirty) {
          SetDirty(true);
          return;
        }
      }
      else if (formChange.SelectedMode == SearchMode.LowerCase) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          node.Text = node.Text.ToLower();
        }
        if (!isDirty) {
          SetDirty(true);
          return;
        }
      }
      else if (formChange.SelectedMode == SearchMode.EachWord) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          node.Text = ToTitleCase(node.Text, false);
        }
        if (!isDirty) {
          SetDirty(true);
          return;
        }
      }
      else if (formChange.SelectedMode == SearchMode.FirstWord) {
        foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
          node.Text = ToTitleCase(node.Text, true);
        }
        if (!isDirty) {
          SetDirty(true);
        }
      }
    }
  }

  /// <summary>
  /// Applies RemoveDiacritics to each selected label. Characters with no decomposition, such as
  /// "ß", pass through unchanged.
  /// </summary>
  private void ConvertTextToAscii(object sender, EventArgs e) {
    foreach (TreeNode node in ProjectTree.GetSelectedNodes()) {
      node.Text = RemoveDiacritics(node.Text);
    }

    if (!isDirty) {
      SetDirty(true);
    }
  }

  /// <summary>
  /// FormD splits an accented letter into its base letter plus combining marks. Dropping the
  /// NonSpacingMark characters leaves only the base: "é" becomes "e" plus U+0301, which becomes
  /// "e". The result is not normalized back to a composed form.
  /// </summary>
  public static string RemoveDiacritics(string s) {
    string normalizedString = s.Normalize(NormalizationForm.FormD);
    StringBuilder stringBuilder = new StringBuilder();

    foreach (char c in normalizedString) {
      if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) {
        stringBuilder.Append(c);
      }
    }

    return stringBuilder.ToString();
  }

  /// <summary>
  /// With firstWordOnly set, the whole string is lowercased and only its first character is
  /// uppercased: "hELLO wORLD" becomes "Hello world". Otherwise the text is split on spaces, empty
  /// parts are dropped, each word is capitalized and the words are joined with single spaces: "
  /// hello   WORLD " becomes "Hello World". An exception is shown and the string is returned as it
  /// stood at that point. A null input comes back as null.
  /// </summary>
  private string ToTitleCase(string str, bool firstWordOnly) {
    try {
      if (str.Length == 0) {
        return string.Empty;
      }

      if (firstWordOnly) {
        str = str.ToLower();
        // Taking [0] gives a char, and adding the rest of the string to it produces a string
        // again.
        str = str.Substring(0, 1).ToUpper()[0] +
              str.Substring(1, str.Length - 1);
      }
      else {
        string[] words = str.ToLower().Split(new[] { ' ' },
                                             StringSplitOptions.RemoveEmptyEntries);

        str = string.Empty;
        for (int index = 0; index < words.Length; index++) {
          string item = words[index];
          str = str + (index == 0 ? string.Empty : " ") +
                item.Substring(0, 1).ToUpper() +
                item.Substring(1, item.Length - 1);
        }
      }
    }
    catch (Exception ex) {
      ShowErrorBox(ex);
    }

    return str;
  }

  /// <summary>
  /// Shows the exception message in a warning box with a fixed caption. It is static, so no form
  /// state is involved.
  /// </summary>
  private static void ShowErrorBox(Exception ex) {
    MessageBox.Show(ex.Message, Strings.DecodeString(-90810349), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
  }

  private void CompileFromMenu(object sender, EventArgs e) {
    CompileProject(this, e);
  }

  private void OpenCompiledFileFromMenu(object sender, EventArgs e) {
    OpenCompiledFile(this, e);
  }

  /// <summary>
  /// First asks for a file, then for a folder that defaults to the file's folder. Both paths are
  /// converted to short form through GetShortPathName, using a 1000-character buffer, and joined
  /// after a fixed prefix to make the argument line. The process runs hidden and without the shell,
  /// which allows its environment to be set. The folder is stored there under a fixed key, so
  /// OnFolderProcessExited can read it back from StartInfo.
  /// </summary>
  private void RunFolderProcess(object sender, EventArgs e) {
    OpenFileDialog openFileDialog = new OpenFileDialog();
    openFileDialog.Filter = Strings.DecodeString(-90826730);
    openFileDialog.Title = Strings.DecodeString(-90826700);
    openFileDialog.FilterIndex = 0;
    openFileDialog.Multiselect = false;
    openFileDialog.RestoreDirectory = false;
    // InitialDirectory is given the project file path itself, not its folder.
    openFileDialog.InitialDirectory = ProjectFilePath;

    if (openFileDialog.ShowDialog() == DialogResult.OK) {
      FolderBrowserDialog folderDialog = new FolderBrowserDialog();
      folderDialog.Description = Strings.DecodeString(-90826518);
      folderDialog.ShowNewFolderButton = true;
      folderDialog.SelectedPath = Path.GetDirectoryName(openFileDialog.FileName);

      if (folderDialog.ShowDialog() == DialogResult.OK) {
        try {
          StringBuilder shortPath = new StringBuilder(1000);
          UnsafeNativeMethods.GetShortPathName(folderDialog.SelectedPath, shortPath,
                                          shortPath.Capacity);
          string arguments = Strings.DecodeString(-90826925) + shortPath.ToString();
          // Clears the builder so it can be reused for the second conversion without text left
          // over from the first.
          shortPath.Length = 0;
          UnsafeNativeMethods.GetShortPathName(openFileDialog.FileName, shortPath,
                                          shortPath.Capacity);
          arguments = arguments + " " + shortPath.ToString();

          Process process = new Process();
          process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
          process.StartInfo.UseShellExecute = false;
          process.StartInfo.FileName = Strings.DecodeString(-90826907);
          process.StartInfo.Arguments = arguments;
          process.StartInfo.EnvironmentVariables.Add(Strings.DecodeString(-90826894),
                                                     folderDialog.SelectedPath);
          // Exited is raised only when EnableRaisingEvents is set before the process starts, and on
          // the UI thread through the synchronizing object.
          process.EnableRaisingEvents = true;
          process.SynchronizingObject = this;
          process.Exited += OnFolderProcessExited;
          process.Start();
          // RunningProcesses keeps a reference while the process runs; the Exited handler removes
          // it.
          RunningProcesses.Add(process);
          statusLabel.Text = Strings.DecodeString(-90826993);
        }
        catch (Exception ex) {
          ShowErrorBox(ex);
        }
      }
    }
  }

  /// <summary>
  /// Runs on the UI thread when the background process ends. It removes the process from
  /// RunningProcesses and reads the output folder back from StartInfo. If a fixed pattern matches
  /// no files in that folder, it asks Yes or No. On Yes it takes the first match of two other
  /// patterns and writes a report through ReportExporter. Whatever happens, the finally block
  /// resets the status text and forces a garbage collection.
  /// </summary>
  private void OnFolderProcessExited(object sender, EventArgs e) {
    try {
      Process process = (Process)sender;
      RunningProcesses.Remove(process);
      if (process != null &&
          process.StartInfo.EnvironmentVariables.ContainsKey(Strings.DecodeString(-90826894))) {
        string folder = process.StartInfo.EnvironmentVariables[Strings.DecodeString(-90826894)];
        PathFilter filter = new PathFilter(folder, Strings.DecodeString(-90826962), false);
        IEnumerable<FileInfo> files = filter.GetMatchingFiles();

        if (files.Count() == 0) {
          DialogResult result = MessageBox.Show(this, Strings.DecodeString(-90826950),
                                                Strings.DecodeString(-90806253),
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button1);
          if (result == DialogResult.Yes) {
            string firstName = string.Empty;
            string secondName = string.Empty;
            string firstFullName = string.Empty;

            filter = new PathFilter(folder, Strings.DecodeString(-90826850), false);
            files = filter.GetMatchingFiles();
            FileInfo fileInfo;
            if (files.Count() > 0) {
              fileInfo = files.ElementAt(0);
              firstName = fileInfo.Name;
              firstFullName = fileInfo.FullName;
            }

            filter = new PathFilter(folder, Strings.DecodeString(-90826838), false);
            files = filter.GetMatchingFiles();
            if (files.Count() > 0) {
              fileInfo = files.ElementAt(0);
              secondName = fileInfo.Name;
            }

            // The report goes beside the first match, named after its base name plus a fixed
            // suffix: a match at C:\out\book.ext gives C:\out\book followed by that suffix.
            string reportPath = Path.Combine(Path.GetDirectoryName(firstFullName),
                                             Path.GetFileNameWithoutExtension(firstFullName) +
                                             Strings.DecodeString(-90826842));
            ReportExporter.WriteReport(reportPath, firstName, secondName);
          }
        }
      }
      process.Dispose();
    }
    catch (Exception ex) {
      ShowErrorBox(ex);
    }
    finally {
      statusLabel.Text = Strings.DecodeString(-90826831);
      GC.Collect();
    }
  }

  private void AddNodeFromMenu(object sender, EventArgs e) {
    AddNewNode(this, e);
  }

  /// <summary>
  /// Makes three fixed substitutions, one of which turns a fixed string into a space. DecodeMarkers
  /// swaps each pair back, so every space in its input becomes that fixed string, not only the
  /// spaces that EncodeMarkers produced.
  /// </summary>
  private string EncodeMarkers(string text) {
    return text.Replace(Strings.DecodeString(-90827173), Strings.DecodeString(-90827179))
           .Replace(Strings.DecodeString(-90827155), " ")
           .Replace(Strings.DecodeString(-90827161), Strings.DecodeString(-90827151));
  }

  private string DecodeMarkers(string text) {
    return text.Replace(Strings.DecodeString(-90827179), Strings.DecodeString(-90827173))
           .Replace(" ", Strings.DecodeString(-90827155))
           .Replace(Strings.DecodeString(-90827151), Strings.DecodeString(-90827161));
  }

  /// <summary>
  /// The menu item's check state decides whether OutputForm is shown or hidden.
  /// </summary>
  private void ToggleLogWindow(object sender, EventArgs e) {
    if (logWindowMenuItem.Checked) {
      OutputForm.Show();
      return;
    }
    OutputForm.Hide();
  }

  /// <summary>
  /// Sets the check mark from OutputForm's actual visibility, so the two agree even when the window
  /// was shown or hidden some other way.
  /// </summary>
  private void SyncLogWindowCheck(object sender, EventArgs e) {
    logWindowMenuItem.Checked = OutputForm.Visible;
  }

  /// <summary>
  /// Starts a fixed target through Process.Start.
  /// </summary>
  private void OpenHelpUrl(object sender, EventArgs e) {
    Process.Start(Strings.DecodeString(-90827255));
  }

  /// <summary>
  /// Repaints the tabs after the splitter moves.
  /// </summary>
  private void RefreshOnSplitterMove(object sender, SplitterEventArgs e) {
    MainTabs.Refresh();
  }

  private void RunConsoleToolCommand(object sender, EventArgs e) {
    ConsoleTool.LaunchWithArguments(Strings.DecodeString(-90827071));
  }

  /// <summary>
  /// The path is saved only when the file exists, as a one-element array under a fixed settings
  /// key. The form is marked changed either way.
  /// </summary>
  private void SaveCompilerPath(object sender, EventArgs e) {
    try {
      string executablePath = ExecutablePathText.Text;
      if (File.Exists(executablePath)) {
        string key = Strings.DecodeString(-90805401);
        object[] values = new object[1];
        values[0] = executablePath;
        SettingsStore.SaveValues(key, values);
      }
      MarkChanged(sender, e);
    }
    catch (Exception ex) {
      ShowErrorBox(ex);
    }
  }

  private void AddFilesToListFromMenu(object sender, EventArgs e) {
    AddFilesToList(sender, e);
  }

  /// <summary>
  /// Asks first, with No as the default button. On Yes the selected rows are removed and the dirty
  /// flag is set, even if no rows were selected.
  /// </summary>
  private void RemoveSelectedListItems(object sender, EventArgs e) {
    DialogResult result = MessageBox.Show(Strings.DecodeString(-90827053),
                                          Strings.DecodeString(-90805399),
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question,
                                          MessageBoxDefaultButton.Button2);
    if (result == DialogResult.Yes) {
      ListView.SelectedListViewItemCollection selectedItems = FileList.SelectedItems;
      foreach (ListViewItem item in selectedItems) {
        FileList.Items.Remove(item);
      }
      SetDirty(true);
    }
  }

  /// <summary>
  /// The paste item needs at least one selected row. The copy and process items need an open
  /// project.
  /// </summary>
  private void UpdateFileListMenuState(object sender, CancelEventArgs e) {
    if (FileList.SelectedIndices.Count > 0) {
      browserPasteMenuItem.Enabled = true;
    }
    else {
      browserPasteMenuItem.Enabled = false;
    }
    bool hasProject = ProjectFilePath != string.Empty;
    browserCopyMenuItem.Enabled = hasProject;
    processListMenuItem.Enabled = hasProject;
  }

  /// <summary>
  /// Asks for a folder, defaulting to the project folder when a project is open. It then asks Yes,
  /// No or Cancel, with No as the default. Yes and No both call ProcessDirectory, differing only in
  /// the last flag; Cancel does nothing. The browser is stopped before the question.
  /// </summary>
  private void CleanIndexFilesOfFolder(object sender, EventArgs e) {
    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
    folderDialog.Description = Strings.DecodeString(-90827089);
    folderDialog.ShowNewFolderButton = true;
    if (!string.IsNullOrEmpty(ProjectFilePath)) {
      folderDialog.SelectedPath = Path.GetDirectoryName(ProjectFilePath);
    }

    if (folderDialog.ShowDialog() == DialogResult.OK) {
      try {
        StopBrowser();
        DialogResult result = MessageBox.Show(Strings.DecodeString(-90827468),
                                              Strings.DecodeString(-90806253),
                                              MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question,
                                              MessageBoxDefaultButton.Button2);
        if (result == DialogResult.Yes) {
          HtmlLinkUtil.ProcessDirectory(folderDialog.SelectedPath, true, true);
        }
        else if (result == DialogResult.No) {
          HtmlLinkUtil.ProcessDirectory(folderDialog.SelectedPath, true, false);
        }
      }
      catch (Exception ex) {
        ShowErrorBox(ex);
      }
    }
  }

  /// <summary>
  /// The menu check collapses or expands Panel1 and shows or hides detailGroup. The other check and
  /// filterGroup are then re-read from Panel2. A split container does not let both panels collapse
  /// at once. So if the index panel is hidden and the contents panel is unchecked, Panel2 expands
  /// again and the index check comes back on.
  /// </summary>
  private void ShowContentsPanelFromCheck(object sender, EventArgs e) {
    bool visible = contentsPanelMenuItem.Checked;
    secondaryStore.Panel1Collapsed = !visible;
    detailGroup.Visible = visible;
    indexPanelMenuItem.Checked = filterGroup.Visible = !secondaryStore.Panel2Collapsed;
  }

  /// <summary>
  /// Mirror of ShowContentsPanelFromCheck for Panel2 and filterGroup. Afterwards the contents check
  /// and detailGroup are re-read from Panel1.
  /// </summary>
  private void ShowIndexPanelFromCheck(object sender, EventArgs e) {
    bool visible = indexPanelMenuItem.Checked;
    secondaryStore.Panel2Collapsed = !visible;
    filterGroup.Visible = visible;
    contentsPanelMenuItem.Checked = detailGroup.Visible = !secondaryStore.Panel1Collapsed;
  }
}
