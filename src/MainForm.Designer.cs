using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MainForm: Form
{
    /// <summary>
    /// Builds the main window; layout is suspended until every control is configured, then resumed.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.statusStrip = new System.Windows.Forms.StatusStrip();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolImages = new System.Windows.Forms.ImageList(this.components);
        this.entryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addPagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bookmarkListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.renameNodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.setHomePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showInFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
        this.copyToIndexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.subNodesMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.browserZoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.processAffinityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserZoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.processPriorityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.namesMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.saveFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fourthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.historyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.processResumeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.rewriteMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.openNodeFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.recentFileTwoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.recentFileFourMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.debugMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteNodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextImages = new System.Windows.Forms.ImageList(this.components);
        this.indexContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.renameIndexNodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showIndexNodeInFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteIndexNodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pageSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.browserRedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.processRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.browserCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.processSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.processListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
        this.primaryStore = new GripSplitContainer();
        this.secondaryStore = new GripSplitContainer();
        this.ProjectTree = new ReorderableTreeView();
        this.OutlineTree = new ReorderableTreeView();
        this.MainTabs = new System.Windows.Forms.TabControl();
        this.inputTab = new System.Windows.Forms.TabPage();
        this.detailGroup = new System.Windows.Forms.GroupBox();
        this.contentsPickEntryButton = new System.Windows.Forms.Button();
        this.secondInputLabel = new System.Windows.Forms.Label();
        this.secondInputTextBox = new System.Windows.Forms.TextBox();
        this.inputLabel = new System.Windows.Forms.Label();
        this.inputTextBox = new System.Windows.Forms.TextBox();
        this.filterGroup = new System.Windows.Forms.GroupBox();
        this.indexPickEntryButton = new System.Windows.Forms.Button();
        this.detailValueTextBox = new System.Windows.Forms.TextBox();
        this.detailTextBox = new System.Windows.Forms.TextBox();
        this.detailValueLabel = new System.Windows.Forms.Label();
        this.detailLabel = new System.Windows.Forms.Label();
        this.browserTab = new System.Windows.Forms.TabPage();
        this.browser = new System.Windows.Forms.WebBrowser();
        this.listTab = new System.Windows.Forms.TabPage();
        this.FileList = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.valueColumn = new System.Windows.Forms.ColumnHeader();
        this.processTab = new System.Windows.Forms.TabPage();
        this.advancedGroup = new System.Windows.Forms.GroupBox();
        this.listTypeCombo = new System.Windows.Forms.ComboBox();
        this.listTypeLabel = new System.Windows.Forms.Label();
        this.listRefreshButton = new System.Windows.Forms.Button();
        this.displayGroup = new System.Windows.Forms.GroupBox();
        this.processCountLabel = new System.Windows.Forms.Label();
        this.PresetCombo = new System.Windows.Forms.ComboBox();
        this.processSearchLabel = new System.Windows.Forms.Label();
        this.FontText = new System.Windows.Forms.TextBox();
        this.LevelCombo = new System.Windows.Forms.ComboBox();
        this.setHomePageButton = new System.Windows.Forms.Button();
        this.processFilterLabel = new System.Windows.Forms.Label();
        this.HomePageText = new System.Windows.Forms.TextBox();
        this.processNameLabel = new System.Windows.Forms.Label();
        this.logLabel = new System.Windows.Forms.Label();
        this.NameText = new System.Windows.Forms.TextBox();
        this.chooseFontButton = new System.Windows.Forms.Button();
        this.generalGroup = new System.Windows.Forms.GroupBox();
        this.flagOptionsButton = new System.Windows.Forms.Button();
        this.LanguageCombo = new System.Windows.Forms.ComboBox();
        this.listFilterLabel = new System.Windows.Forms.Label();
        this.listStatusLabel = new System.Windows.Forms.Label();
        this.BackgroundColorButton = new System.Windows.Forms.Button();
        this.ForegroundColorButton = new System.Windows.Forms.Button();
        this.listAddLabel = new System.Windows.Forms.Label();
        this.PathTab = new System.Windows.Forms.TabPage();
        this.UseAltNameCheck = new System.Windows.Forms.CheckBox();
        this.processStatusLabel = new System.Windows.Forms.Label();
        this.reloadProjectButton = new System.Windows.Forms.Button();
        this.browseCompilerButton = new System.Windows.Forms.Button();
        this.ExecutablePathText = new System.Windows.Forms.TextBox();
        this.notesLabel = new System.Windows.Forms.Label();
        this.browseContentsFileButton = new System.Windows.Forms.Button();
        this.ContentsFileText = new System.Windows.Forms.TextBox();
        this.commandLabel = new System.Windows.Forms.Label();
        this.browseThirdPathButton = new System.Windows.Forms.Button();
        this.IncludePathText = new System.Windows.Forms.TextBox();
        this.urlLabel = new System.Windows.Forms.Label();
        this.browsePathButton = new System.Windows.Forms.Button();
        this.ProjectNameText = new System.Windows.Forms.TextBox();
        this.outputLabel = new System.Windows.Forms.Label();
        this.EnableOptionECheck = new System.Windows.Forms.CheckBox();
        this.EnableOptionACheck = new System.Windows.Forms.CheckBox();
        this.EnableOptionBCheck = new System.Windows.Forms.CheckBox();
        this.EnableOptionCCheck = new System.Windows.Forms.CheckBox();
        this.EnableOptionDCheck = new System.Windows.Forms.CheckBox();
        this.browseIndexFileButton = new System.Windows.Forms.Button();
        this.IndexFileText = new System.Windows.Forms.TextBox();
        this.optionsPathLabel = new System.Windows.Forms.Label();
        this.mainToolStrip = new System.Windows.Forms.ToolStrip();
        this.addListFilesButton = new System.Windows.Forms.ToolStripButton();
        this.firstToolSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.addPagesButton = new System.Windows.Forms.ToolStripButton();
        this.addNodeButton = new System.Windows.Forms.ToolStripButton();
        this.openButton = new System.Windows.Forms.ToolStripButton();
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.newProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.debugSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
        this.recentMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.debugSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.dropMissingRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
        this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.browserResetZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserSeparatorFour = new System.Windows.Forms.ToolStripSeparator();
        this.browserPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserHomeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
        this.browserSourceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
        this.contentsPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.indexPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.browserSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.logWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.historyBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.compileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openChmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addBookmarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.runFolderProcessMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cleanFolderIndexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.consoleToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.consoleToolCommandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.documentationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.projectToolStrip = new System.Windows.Forms.ToolStrip();
        this.newProjectButton = new System.Windows.Forms.ToolStripButton();
        this.openProjectButton = new System.Windows.Forms.ToolStripButton();
        this.saveProjectButton = new System.Windows.Forms.ToolStripButton();
        this.secondToolSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.compileButton = new System.Windows.Forms.ToolStripButton();
        this.consoleToolButton = new System.Windows.Forms.ToolStripButton();
        this.openChmButton = new System.Windows.Forms.ToolStripButton();
        this.thirdToolSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripZoomLabel = new System.Windows.Forms.ToolStripLabel();
        this.toolStripZoomCombo = new System.Windows.Forms.ToolStripComboBox();
        this.statusStrip.SuspendLayout();
        this.entryContextMenu.SuspendLayout();
        this.indexContextMenu.SuspendLayout();
        this.fileListContextMenu.SuspendLayout();
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.LeftToolStripPanel.SuspendLayout();
        this.toolStripContainer.TopToolStripPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.primaryStore.Panel1.SuspendLayout();
        this.primaryStore.Panel2.SuspendLayout();
        this.primaryStore.SuspendLayout();
        this.secondaryStore.Panel1.SuspendLayout();
        this.secondaryStore.Panel2.SuspendLayout();
        this.secondaryStore.SuspendLayout();
        this.MainTabs.SuspendLayout();
        this.inputTab.SuspendLayout();
        this.detailGroup.SuspendLayout();
        this.filterGroup.SuspendLayout();
        this.browserTab.SuspendLayout();
        this.listTab.SuspendLayout();
        this.processTab.SuspendLayout();
        this.advancedGroup.SuspendLayout();
        this.displayGroup.SuspendLayout();
        this.generalGroup.SuspendLayout();
        this.PathTab.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.mainMenu.SuspendLayout();
        this.projectToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusLabel});
        this.statusStrip.Location = new System.Drawing.Point(0, 448);
        this.statusStrip.Name = Strings.DecodeString(-90810321);
        this.statusStrip.Size = new System.Drawing.Size(661, 22);
        this.statusStrip.TabIndex = 1;
        this.statusStrip.Text = Strings.DecodeString(-90810321);
        // 
        // statusLabel
        // 
        this.statusLabel.Margin = new System.Windows.Forms.Padding(7, 3, 0, 2);
        this.statusLabel.Name = Strings.DecodeString(-90810318);
        this.statusLabel.Size = new System.Drawing.Size(16, 17);
        this.statusLabel.Text = Strings.DecodeString(-90810161);
        // 
        // toolImages
        // 
        this.toolImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Strings.DecodeString(-90810151))));
        this.toolImages.TransparentColor = System.Drawing.Color.Fuchsia;
        this.toolImages.Images.SetKeyName(0, Strings.DecodeString(-90810138));
        this.toolImages.Images.SetKeyName(1, Strings.DecodeString(-90810123));
        this.toolImages.Images.SetKeyName(2, Strings.DecodeString(-90810236));
        // 
        // entryContextMenu
        // 
        this.entryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addPagesMenuItem,
        this.bookmarkListMenuItem,
        this.renameNodeMenuItem,
        this.setHomePageMenuItem,
        this.showInFolderMenuItem,
        this.contextSeparatorThree,
        this.copyToIndexMenuItem,
        this.subNodesMenu,
        this.namesMenu,
        this.rewriteMenu,
        this.deleteNodesMenuItem});
        this.entryContextMenu.Name = Strings.DecodeString(-90810221);
        this.entryContextMenu.Size = new System.Drawing.Size(188, 230);
        this.entryContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateContentsMenuState);
        // 
        // addPagesMenuItem
        // 
        this.addPagesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90810181))));
        this.addPagesMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.addPagesMenuItem.Name = Strings.DecodeString(-90810543);
        this.addPagesMenuItem.Size = new System.Drawing.Size(187, 22);
        this.addPagesMenuItem.Text = Strings.DecodeString(-90810511);
        this.addPagesMenuItem.Click += new System.EventHandler(this.AddFilesFromMenu);
        // 
        // bookmarkListMenuItem
        // 
        this.bookmarkListMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90810619))));
        this.bookmarkListMenuItem.Name = Strings.DecodeString(-90810561);
        this.bookmarkListMenuItem.Size = new System.Drawing.Size(187, 22);
        this.bookmarkListMenuItem.Text = Strings.DecodeString(-90810413);
        this.bookmarkListMenuItem.Click += new System.EventHandler(this.AddNodeFromMenu);
        // 
        // renameNodeMenuItem
        // 
        this.renameNodeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90810376))));
        this.renameNodeMenuItem.Name = Strings.DecodeString(-90810472);
        this.renameNodeMenuItem.Size = new System.Drawing.Size(187, 22);
        this.renameNodeMenuItem.Text = Strings.DecodeString(-90810462);
        this.renameNodeMenuItem.Click += new System.EventHandler(this.BeginRenameSelected);
        // 
        // setHomePageMenuItem
        // 
        this.setHomePageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90810448))));
        this.setHomePageMenuItem.Name = Strings.DecodeString(-90810759);
        this.setHomePageMenuItem.Size = new System.Drawing.Size(187, 22);
        this.setHomePageMenuItem.Text = Strings.DecodeString(-90810836);
        this.setHomePageMenuItem.Click += new System.EventHandler(this.SetHomePageFromMenu);
        // 
        // showInFolderMenuItem
        // 
        this.showInFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90810679))));
        this.showInFolderMenuItem.Name = Strings.DecodeString(-90810643);
        this.showInFolderMenuItem.Size = new System.Drawing.Size(187, 22);
        this.showInFolderMenuItem.Text = Strings.DecodeString(-90810741);
        this.showInFolderMenuItem.Click += new System.EventHandler(this.ShowNodeFileInFolder);
        // 
        // contextSeparatorThree
        // 
        this.contextSeparatorThree.Name = Strings.DecodeString(-90810727);
        this.contextSeparatorThree.Size = new System.Drawing.Size(184, 6);
        // 
        // copyToIndexMenuItem
        // 
        this.copyToIndexMenuItem.Name = Strings.DecodeString(-90810717);
        this.copyToIndexMenuItem.Size = new System.Drawing.Size(187, 22);
        this.copyToIndexMenuItem.Text = Strings.DecodeString(-90811066);
        this.copyToIndexMenuItem.Click += new System.EventHandler(this.CopyNodesToIndex);
        // 
        // subNodesMenu
        // 
        this.subNodesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browserZoomInMenuItem,
        this.processAffinityMenuItem,
        this.browserZoomOutMenuItem,
        this.processPriorityMenuItem});
        this.subNodesMenu.Name = Strings.DecodeString(-90811029);
        this.subNodesMenu.Size = new System.Drawing.Size(187, 22);
        this.subNodesMenu.Text = Strings.DecodeString(-90811135);
        // 
        // browserZoomInMenuItem
        // 
        this.browserZoomInMenuItem.Name = Strings.DecodeString(-90811115);
        this.browserZoomInMenuItem.Size = new System.Drawing.Size(184, 22);
        this.browserZoomInMenuItem.Text = Strings.DecodeString(-90811085);
        this.browserZoomInMenuItem.Click += new System.EventHandler(this.BuildSubNodesFromHeadings);
        // 
        // processAffinityMenuItem
        // 
        this.processAffinityMenuItem.Name = Strings.DecodeString(-90810914);
        this.processAffinityMenuItem.Size = new System.Drawing.Size(184, 22);
        this.processAffinityMenuItem.Text = Strings.DecodeString(-90810889);
        this.processAffinityMenuItem.Click += new System.EventHandler(this.BuildSubNodesFromAnchors);
        // 
        // browserZoomOutMenuItem
        // 
        this.browserZoomOutMenuItem.Name = Strings.DecodeString(-90810990);
        this.browserZoomOutMenuItem.Size = new System.Drawing.Size(184, 22);
        this.browserZoomOutMenuItem.Text = Strings.DecodeString(-90810956);
        this.browserZoomOutMenuItem.Click += new System.EventHandler(this.BuildSubNodesFromParams);
        // 
        // processPriorityMenuItem
        // 
        this.processPriorityMenuItem.Name = Strings.DecodeString(-90811325);
        this.processPriorityMenuItem.Size = new System.Drawing.Size(184, 22);
        this.processPriorityMenuItem.Text = Strings.DecodeString(-90811296);
        this.processPriorityMenuItem.Click += new System.EventHandler(this.BuildSubNodesFromObjects);
        // 
        // namesMenu
        // 
        this.namesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.selectAllMenuItem,
        this.openFileMenuItem,
        this.contextSeparatorOne,
        this.saveFileMenuItem,
        this.closeMenuItem,
        this.reloadMenuItem,
        this.fourthToolSeparator,
        this.recentMenuItem,
        this.historyMenuItem,
        this.processResumeMenuItem});
        this.namesMenu.Name = Strings.DecodeString(-90811267);
        this.namesMenu.Size = new System.Drawing.Size(187, 22);
        this.namesMenu.Text = Strings.DecodeString(-90811361);
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = Strings.DecodeString(-90811335);
        this.selectAllMenuItem.Size = new System.Drawing.Size(222, 22);
        this.selectAllMenuItem.Text = Strings.DecodeString(-90811175);
        this.selectAllMenuItem.Click += new System.EventHandler(this.StripExtensionsFromNames);
        // 
        // openFileMenuItem
        // 
        this.openFileMenuItem.Name = Strings.DecodeString(-90811158);
        this.openFileMenuItem.Size = new System.Drawing.Size(222, 22);
        this.openFileMenuItem.Text = Strings.DecodeString(-90811261);
        this.openFileMenuItem.Click += new System.EventHandler(this.ShowFileNamesOnly);
        // 
        // contextSeparatorOne
        // 
        this.contextSeparatorOne.Name = Strings.DecodeString(-90811232);
        this.contextSeparatorOne.Size = new System.Drawing.Size(219, 6);
        // 
        // saveFileMenuItem
        // 
        this.saveFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90811574))));
        this.saveFileMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.saveFileMenuItem.Name = Strings.DecodeString(-90811547);
        this.saveFileMenuItem.Size = new System.Drawing.Size(222, 22);
        this.saveFileMenuItem.Text = Strings.DecodeString(-90811622);
        this.saveFileMenuItem.Click += new System.EventHandler(this.NameNodesFromFirstSection);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90811615))));
        this.closeMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.closeMenuItem.Name = Strings.DecodeString(-90811427);
        this.closeMenuItem.Size = new System.Drawing.Size(222, 22);
        this.closeMenuItem.Text = Strings.DecodeString(-90811405);
        this.closeMenuItem.Click += new System.EventHandler(this.NameNodesFromThirdSection);
        // 
        // reloadMenuItem
        // 
        this.reloadMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90811492))));
        this.reloadMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.reloadMenuItem.Name = Strings.DecodeString(-90811832);
        this.reloadMenuItem.Size = new System.Drawing.Size(222, 22);
        this.reloadMenuItem.Text = Strings.DecodeString(-90811794);
        this.reloadMenuItem.Click += new System.EventHandler(this.NameNodesFromSecondSection);
        // 
        // fourthToolSeparator
        // 
        this.fourthToolSeparator.Name = Strings.DecodeString(-90811785);
        this.fourthToolSeparator.Size = new System.Drawing.Size(219, 6);
        // 
        // recentMenuItem
        // 
        this.recentMenuItem.Name = Strings.DecodeString(-90811887);
        this.recentMenuItem.Size = new System.Drawing.Size(222, 22);
        this.recentMenuItem.Text = Strings.DecodeString(-90811867);
        this.recentMenuItem.Click += new System.EventHandler(this.RenameWithSequence);
        // 
        // historyMenuItem
        // 
        this.historyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90811697))));
        this.historyMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.historyMenuItem.Name = Strings.DecodeString(-90811677);
        this.historyMenuItem.Size = new System.Drawing.Size(222, 22);
        this.historyMenuItem.Text = Strings.DecodeString(-90811775);
        this.historyMenuItem.Click += new System.EventHandler(this.ChangeTextCase);
        // 
        // processResumeMenuItem
        // 
        this.processResumeMenuItem.Name = Strings.DecodeString(-90811754);
        this.processResumeMenuItem.Size = new System.Drawing.Size(222, 22);
        this.processResumeMenuItem.Text = Strings.DecodeString(-90812082);
        this.processResumeMenuItem.Click += new System.EventHandler(this.ConvertTextToAscii);
        // 
        // rewriteMenu
        // 
        this.rewriteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.openNodeFileMenuItem,
        this.recentFileTwoMenuItem,
        this.recentFileFourMenuItem,
        this.debugMenuItem});
        this.rewriteMenu.Name = Strings.DecodeString(-90812063);
        this.rewriteMenu.Size = new System.Drawing.Size(187, 22);
        this.rewriteMenu.Text = Strings.DecodeString(-90812155);
        // 
        // openNodeFileMenuItem
        // 
        this.openNodeFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812128))));
        this.openNodeFileMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.openNodeFileMenuItem.Name = Strings.DecodeString(-90811944);
        this.openNodeFileMenuItem.Size = new System.Drawing.Size(245, 22);
        this.openNodeFileMenuItem.Text = Strings.DecodeString(-90811910);
        this.openNodeFileMenuItem.Click += new System.EventHandler(this.OpenNodeFile);
        // 
        // recentFileTwoMenuItem
        // 
        this.recentFileTwoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812019))));
        this.recentFileTwoMenuItem.Name = Strings.DecodeString(-90811973);
        this.recentFileTwoMenuItem.Size = new System.Drawing.Size(245, 22);
        this.recentFileTwoMenuItem.Text = Strings.DecodeString(-90812333);
        this.recentFileTwoMenuItem.Click += new System.EventHandler(this.CleanIndexTagsOfSelectedPages);
        // 
        // recentFileFourMenuItem
        // 
        this.recentFileFourMenuItem.Name = Strings.DecodeString(-90812406);
        this.recentFileFourMenuItem.Size = new System.Drawing.Size(245, 22);
        this.recentFileFourMenuItem.Text = Strings.DecodeString(-90812357);
        this.recentFileFourMenuItem.Click += new System.EventHandler(this.RewriteImageLinksOfSelectedPages);
        // 
        // debugMenuItem
        // 
        this.debugMenuItem.Name = Strings.DecodeString(-90812193);
        this.debugMenuItem.Size = new System.Drawing.Size(245, 22);
        this.debugMenuItem.Text = Strings.DecodeString(-90812285);
        this.debugMenuItem.Visible = false;
        this.debugMenuItem.Click += new System.EventHandler(this.RewriteCrossReferencesOfSelectedPages);
        // 
        // deleteNodesMenuItem
        // 
        this.deleteNodesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812230))));
        this.deleteNodesMenuItem.Name = Strings.DecodeString(-90812578);
        this.deleteNodesMenuItem.Size = new System.Drawing.Size(187, 22);
        this.deleteNodesMenuItem.Text = Strings.DecodeString(-90812548);
        this.deleteNodesMenuItem.Click += new System.EventHandler(this.HandleTreeChangedFromMenu);
        // 
        // contextImages
        // 
        this.contextImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Strings.DecodeString(-90812669))));
        this.contextImages.TransparentColor = System.Drawing.Color.Transparent;
        this.contextImages.Images.SetKeyName(0, Strings.DecodeString(-90812640));
        this.contextImages.Images.SetKeyName(1, Strings.DecodeString(-90812640));
        this.contextImages.Images.SetKeyName(2, Strings.DecodeString(-90812640));
        // 
        // indexContextMenu
        // 
        this.indexContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.renameIndexNodeMenuItem,
        this.showIndexNodeInFolderMenuItem,
        this.deleteIndexNodesMenuItem,
        this.pageSeparatorOne,
        this.browserRedoMenuItem,
        this.processRefreshMenuItem});
        this.indexContextMenu.Name = Strings.DecodeString(-90810221);
        this.indexContextMenu.Size = new System.Drawing.Size(274, 120);
        this.indexContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateIndexMenuState);
        // 
        // renameIndexNodeMenuItem
        // 
        this.renameIndexNodeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812620))));
        this.renameIndexNodeMenuItem.Name = Strings.DecodeString(-90812456);
        this.renameIndexNodeMenuItem.Size = new System.Drawing.Size(273, 22);
        this.renameIndexNodeMenuItem.Text = Strings.DecodeString(-90810462);
        this.renameIndexNodeMenuItem.Click += new System.EventHandler(this.BeginRenameIndexNode);
        // 
        // showIndexNodeInFolderMenuItem
        // 
        this.showIndexNodeInFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812458))));
        this.showIndexNodeInFolderMenuItem.Name = Strings.DecodeString(-90812422);
        this.showIndexNodeInFolderMenuItem.Size = new System.Drawing.Size(273, 22);
        this.showIndexNodeInFolderMenuItem.Text = Strings.DecodeString(-90810741);
        this.showIndexNodeInFolderMenuItem.Click += new System.EventHandler(this.ShowIndexNodeFileInFolder);
        // 
        // deleteIndexNodesMenuItem
        // 
        this.deleteIndexNodesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812536))));
        this.deleteIndexNodesMenuItem.Name = Strings.DecodeString(-90812516);
        this.deleteIndexNodesMenuItem.Size = new System.Drawing.Size(273, 22);
        this.deleteIndexNodesMenuItem.Text = Strings.DecodeString(-90812548);
        this.deleteIndexNodesMenuItem.Click += new System.EventHandler(this.DeleteSelectedIndexNodes);
        // 
        // pageSeparatorOne
        // 
        this.pageSeparatorOne.Name = Strings.DecodeString(-90812502);
        this.pageSeparatorOne.Size = new System.Drawing.Size(270, 6);
        // 
        // browserRedoMenuItem
        // 
        this.browserRedoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812492))));
        this.browserRedoMenuItem.Name = Strings.DecodeString(-90812803);
        this.browserRedoMenuItem.Size = new System.Drawing.Size(273, 22);
        this.browserRedoMenuItem.Text = Strings.DecodeString(-90812896);
        this.browserRedoMenuItem.Click += new System.EventHandler(this.ImportKeywordIndex);
        // 
        // processRefreshMenuItem
        // 
        this.processRefreshMenuItem.Name = Strings.DecodeString(-90812710);
        this.processRefreshMenuItem.Size = new System.Drawing.Size(273, 22);
        this.processRefreshMenuItem.Text = Strings.DecodeString(-90812681);
        this.processRefreshMenuItem.Click += new System.EventHandler(this.ImportByPattern);
        // 
        // fileListContextMenu
        // 
        this.fileListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browserCopyMenuItem,
        this.browserPasteMenuItem,
        this.processSeparatorOne,
        this.processListMenuItem});
        this.fileListContextMenu.Name = Strings.DecodeString(-90812758);
        this.fileListContextMenu.Size = new System.Drawing.Size(270, 76);
        this.fileListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateFileListMenuState);
        // 
        // browserCopyMenuItem
        // 
        this.browserCopyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90812750))));
        this.browserCopyMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.browserCopyMenuItem.Name = Strings.DecodeString(-90813085);
        this.browserCopyMenuItem.Size = new System.Drawing.Size(269, 22);
        this.browserCopyMenuItem.Text = Strings.DecodeString(-90813154);
        this.browserCopyMenuItem.Click += new System.EventHandler(this.AddFilesToListFromMenu);
        // 
        // browserPasteMenuItem
        // 
        this.browserPasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90813123))));
        this.browserPasteMenuItem.Name = Strings.DecodeString(-90812959);
        this.browserPasteMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
        this.browserPasteMenuItem.Size = new System.Drawing.Size(269, 22);
        this.browserPasteMenuItem.Text = Strings.DecodeString(-90813025);
        this.browserPasteMenuItem.Click += new System.EventHandler(this.RemoveSelectedListItems);
        // 
        // processSeparatorOne
        // 
        this.processSeparatorOne.Name = Strings.DecodeString(-90813004);
        this.processSeparatorOne.Size = new System.Drawing.Size(266, 6);
        // 
        // processListMenuItem
        // 
        this.processListMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90813345))));
        this.processListMenuItem.ImageTransparentColor = System.Drawing.Color.White;
        this.processListMenuItem.Name = Strings.DecodeString(-90813321);
        this.processListMenuItem.Size = new System.Drawing.Size(269, 22);
        this.processListMenuItem.Text = Strings.DecodeString(-90813399);
        this.processListMenuItem.Click += new System.EventHandler(this.RebuildFileList);
        // 
        // toolStripContainer.ContentPanel
        // 
        this.toolStripContainer.ContentPanel.Controls.Add(this.primaryStore);
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(637, 399);
        this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        // 
        // toolStripContainer.LeftToolStripPanel
        // 
        this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.mainToolStrip);
        this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
        this.toolStripContainer.Name = Strings.DecodeString(-90813380);
        this.toolStripContainer.Size = new System.Drawing.Size(661, 448);
        this.toolStripContainer.TabIndex = 3;
        this.toolStripContainer.Text = Strings.DecodeString(-90813380);
        // 
        // toolStripContainer.TopToolStripPanel
        // 
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainMenu);
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.projectToolStrip);
        // 
        // primaryStore
        // 
        this.primaryStore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.primaryStore.Dock = System.Windows.Forms.DockStyle.Fill;
        this.primaryStore.Location = new System.Drawing.Point(0, 0);
        this.primaryStore.Name = Strings.DecodeString(-90813242);
        this.primaryStore.Panel1.Controls.Add(this.secondaryStore);
        this.primaryStore.Panel2.BackColor = System.Drawing.SystemColors.Control;
        this.primaryStore.Panel2.Controls.Add(this.MainTabs);
        this.primaryStore.Size = new System.Drawing.Size(637, 399);
        this.primaryStore.SplitterDistance = 243;
        this.primaryStore.SplitterWidth = 9;
        this.primaryStore.TabIndex = 0;
        this.primaryStore.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.RefreshOnSplitterMove);
        // 
        // secondaryStore
        // 
        this.secondaryStore.BackColor = System.Drawing.Color.Gray;
        this.secondaryStore.ContextMenuStrip = this.indexContextMenu;
        this.secondaryStore.Dock = System.Windows.Forms.DockStyle.Fill;
        this.secondaryStore.Location = new System.Drawing.Point(0, 0);
        this.secondaryStore.Name = Strings.DecodeString(-90813204);
        this.secondaryStore.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.secondaryStore.Panel1.Controls.Add(this.ProjectTree);
        this.secondaryStore.Panel2.Controls.Add(this.OutlineTree);
        this.secondaryStore.Size = new System.Drawing.Size(243, 399);
        this.secondaryStore.SplitterDistance = 217;
        this.secondaryStore.SplitterWidth = 9;
        this.secondaryStore.TabIndex = 1;
        // 
        // ProjectTree
        // 
        this.ProjectTree.AllowDrop = true;
        this.ProjectTree.ContextMenuStrip = this.entryContextMenu;
        this.ProjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ProjectTree.HideSelection = false;
        this.ProjectTree.ImageIndex = 0;
        this.ProjectTree.ImageList = this.toolImages;
        this.ProjectTree.LabelEdit = true;
        this.ProjectTree.Location = new System.Drawing.Point(0, 0);
        this.ProjectTree.Name = Strings.DecodeString(-90813198);
        this.ProjectTree.SelectedImageIndex = 0;
        this.ProjectTree.SetSelectedNodes((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject(Strings.DecodeString(-90813307))));
        this.ProjectTree.SetSelectedForeColor(System.Drawing.Color.Empty);
        this.ProjectTree.SetSelectedBackColor(System.Drawing.Color.Empty);
        this.ProjectTree.Size = new System.Drawing.Size(243, 217);
        this.ProjectTree.TabIndex = 0;
        this.ProjectTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleLabelEdit);
        this.ProjectTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeCollapse);
        this.ProjectTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeExpand);
        this.ProjectTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeSelect);
        // 
        // OutlineTree
        // 
        this.OutlineTree.AllowDrop = true;
        this.OutlineTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.OutlineTree.ImageIndex = 0;
        this.OutlineTree.ImageList = this.contextImages;
        this.OutlineTree.LabelEdit = true;
        this.OutlineTree.Location = new System.Drawing.Point(0, 0);
        this.OutlineTree.Name = Strings.DecodeString(-90813274);
        this.OutlineTree.SelectedImageIndex = 0;
        this.OutlineTree.SetSelectedNodes((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject(Strings.DecodeString(-90813621))));
        this.OutlineTree.SetSelectedForeColor(System.Drawing.Color.Empty);
        this.OutlineTree.SetSelectedBackColor(System.Drawing.Color.Empty);
        this.OutlineTree.ShowLines = false;
        this.OutlineTree.Size = new System.Drawing.Size(243, 173);
        this.OutlineTree.TabIndex = 0;
        this.OutlineTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ApplyNodeLabel);
        // 
        // MainTabs
        // 
        this.MainTabs.Controls.Add(this.inputTab);
        this.MainTabs.Controls.Add(this.browserTab);
        this.MainTabs.Controls.Add(this.listTab);
        this.MainTabs.Controls.Add(this.processTab);
        this.MainTabs.Controls.Add(this.PathTab);
        this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainTabs.Location = new System.Drawing.Point(0, 0);
        this.MainTabs.Name = Strings.DecodeString(-90813586);
        this.MainTabs.SelectedIndex = 0;
        this.MainTabs.Size = new System.Drawing.Size(385, 399);
        this.MainTabs.TabIndex = 0;
        this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.PreviewSelectedNode);
        // 
        // inputTab
        // 
        this.inputTab.Controls.Add(this.detailGroup);
        this.inputTab.Controls.Add(this.filterGroup);
        this.inputTab.Location = new System.Drawing.Point(4, 22);
        this.inputTab.Name = Strings.DecodeString(-90813584);
        this.inputTab.Padding = new System.Windows.Forms.Padding(3);
        this.inputTab.Size = new System.Drawing.Size(377, 373);
        this.inputTab.TabIndex = 0;
        this.inputTab.Text = Strings.DecodeString(-90813681);
        this.inputTab.UseVisualStyleBackColor = true;
        // 
        // detailGroup
        // 
        this.detailGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.detailGroup.Controls.Add(this.contentsPickEntryButton);
        this.detailGroup.Controls.Add(this.secondInputLabel);
        this.detailGroup.Controls.Add(this.secondInputTextBox);
        this.detailGroup.Controls.Add(this.inputLabel);
        this.detailGroup.Controls.Add(this.inputTextBox);
        this.detailGroup.Location = new System.Drawing.Point(8, 19);
        this.detailGroup.Name = Strings.DecodeString(-90813674);
        this.detailGroup.Size = new System.Drawing.Size(361, 114);
        this.detailGroup.TabIndex = 16;
        this.detailGroup.TabStop = false;
        this.detailGroup.Text = Strings.DecodeString(-90813640);
        // 
        // contentsPickEntryButton
        // 
        this.contentsPickEntryButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.contentsPickEntryButton.Location = new System.Drawing.Point(228, 82);
        this.contentsPickEntryButton.Name = Strings.DecodeString(-90813499);
        this.contentsPickEntryButton.Size = new System.Drawing.Size(116, 23);
        this.contentsPickEntryButton.TabIndex = 0;
        this.contentsPickEntryButton.Text = Strings.DecodeString(-90813460);
        this.contentsPickEntryButton.UseVisualStyleBackColor = true;
        this.contentsPickEntryButton.Click += new System.EventHandler(this.PickPageEntryForContentsNode);
        // 
        // secondInputLabel
        // 
        this.secondInputLabel.AutoSize = true;
        this.secondInputLabel.Location = new System.Drawing.Point(12, 33);
        this.secondInputLabel.Name = Strings.DecodeString(-90808398);
        this.secondInputLabel.Size = new System.Drawing.Size(41, 13);
        this.secondInputLabel.TabIndex = 0;
        this.secondInputLabel.Text = Strings.DecodeString(-90808922);
        // 
        // secondInputTextBox
        // 
        this.secondInputTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.secondInputTextBox.Location = new System.Drawing.Point(96, 30);
        this.secondInputTextBox.Name = Strings.DecodeString(-90813454);
        this.secondInputTextBox.ReadOnly = true;
        this.secondInputTextBox.Size = new System.Drawing.Size(248, 20);
        this.secondInputTextBox.TabIndex = 4;
        // 
        // inputLabel
        // 
        this.inputLabel.AutoSize = true;
        this.inputLabel.Location = new System.Drawing.Point(12, 59);
        this.inputLabel.Name = Strings.DecodeString(-90808737);
        this.inputLabel.Size = new System.Drawing.Size(54, 13);
        this.inputLabel.TabIndex = 5;
        this.inputLabel.Text = Strings.DecodeString(-90813568);
        // 
        // inputTextBox
        // 
        this.inputTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.inputTextBox.Location = new System.Drawing.Point(96, 56);
        this.inputTextBox.Name = Strings.DecodeString(-90813551);
        this.inputTextBox.ReadOnly = true;
        this.inputTextBox.Size = new System.Drawing.Size(248, 20);
        this.inputTextBox.TabIndex = 6;
        // 
        // filterGroup
        // 
        this.filterGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.filterGroup.Controls.Add(this.indexPickEntryButton);
        this.filterGroup.Controls.Add(this.detailValueTextBox);
        this.filterGroup.Controls.Add(this.detailTextBox);
        this.filterGroup.Controls.Add(this.detailValueLabel);
        this.filterGroup.Controls.Add(this.detailLabel);
        this.filterGroup.Location = new System.Drawing.Point(8, 250);
        this.filterGroup.Name = Strings.DecodeString(-90813533);
        this.filterGroup.Size = new System.Drawing.Size(361, 117);
        this.filterGroup.TabIndex = 15;
        this.filterGroup.TabStop = false;
        this.filterGroup.Text = Strings.DecodeString(-90813513);
        // 
        // indexPickEntryButton
        // 
        this.indexPickEntryButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.indexPickEntryButton.Location = new System.Drawing.Point(228, 87);
        this.indexPickEntryButton.Name = Strings.DecodeString(-90813866);
        this.indexPickEntryButton.Size = new System.Drawing.Size(116, 23);
        this.indexPickEntryButton.TabIndex = 0;
        this.indexPickEntryButton.Text = Strings.DecodeString(-90813460);
        this.indexPickEntryButton.UseVisualStyleBackColor = true;
        this.indexPickEntryButton.Click += new System.EventHandler(this.PickPageEntryForIndexNode);
        // 
        // detailValueTextBox
        // 
        this.detailValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.detailValueTextBox.Location = new System.Drawing.Point(95, 35);
        this.detailValueTextBox.Name = Strings.DecodeString(-90813826);
        this.detailValueTextBox.ReadOnly = true;
        this.detailValueTextBox.Size = new System.Drawing.Size(249, 20);
        this.detailValueTextBox.TabIndex = 12;
        // 
        // detailTextBox
        // 
        this.detailTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.detailTextBox.Location = new System.Drawing.Point(95, 61);
        this.detailTextBox.Name = Strings.DecodeString(-90813938);
        this.detailTextBox.ReadOnly = true;
        this.detailTextBox.Size = new System.Drawing.Size(249, 20);
        this.detailTextBox.TabIndex = 14;
        // 
        // detailValueLabel
        // 
        this.detailValueLabel.AutoSize = true;
        this.detailValueLabel.Location = new System.Drawing.Point(14, 38);
        this.detailValueLabel.Name = Strings.DecodeString(-90813934);
        this.detailValueLabel.Size = new System.Drawing.Size(41, 13);
        this.detailValueLabel.TabIndex = 11;
        this.detailValueLabel.Text = Strings.DecodeString(-90808922);
        // 
        // detailLabel
        // 
        this.detailLabel.AutoSize = true;
        this.detailLabel.Location = new System.Drawing.Point(14, 64);
        this.detailLabel.Name = Strings.DecodeString(-90813920);
        this.detailLabel.Size = new System.Drawing.Size(54, 13);
        this.detailLabel.TabIndex = 13;
        this.detailLabel.Text = Strings.DecodeString(-90813568);
        // 
        // browserTab
        // 
        this.browserTab.Controls.Add(this.browser);
        this.browserTab.Location = new System.Drawing.Point(4, 22);
        this.browserTab.Name = Strings.DecodeString(-90813890);
        this.browserTab.Padding = new System.Windows.Forms.Padding(3);
        this.browserTab.Size = new System.Drawing.Size(377, 371);
        this.browserTab.TabIndex = 1;
        this.browserTab.Text = Strings.DecodeString(-90813747);
        this.browserTab.UseVisualStyleBackColor = true;
        // 
        // browser
        // 
        this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.browser.Location = new System.Drawing.Point(3, 3);
        this.browser.MinimumSize = new System.Drawing.Size(20, 20);
        this.browser.Name = Strings.DecodeString(-90813730);
        this.browser.Size = new System.Drawing.Size(371, 367);
        this.browser.TabIndex = 0;
        // 
        // listTab
        // 
        this.listTab.Controls.Add(this.FileList);
        this.listTab.Location = new System.Drawing.Point(4, 22);
        this.listTab.Name = Strings.DecodeString(-90813728);
        this.listTab.Size = new System.Drawing.Size(377, 371);
        this.listTab.TabIndex = 4;
        this.listTab.Text = Strings.DecodeString(-90813697);
        this.listTab.UseVisualStyleBackColor = true;
        // 
        // FileList
        // 
        this.FileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.nameColumn,
        this.valueColumn});
        this.FileList.ContextMenuStrip = this.fileListContextMenu;
        this.FileList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FileList.FullRowSelect = true;
        this.FileList.GridLines = true;
        this.FileList.Location = new System.Drawing.Point(0, 0);
        this.FileList.Name = Strings.DecodeString(-90813809);
        this.FileList.Size = new System.Drawing.Size(377, 373);
        this.FileList.TabIndex = 0;
        this.FileList.UseCompatibleStateImageBehavior = false;
        this.FileList.View = System.Windows.Forms.View.Details;
        // 
        // nameColumn
        // 
        this.nameColumn.Text = Strings.DecodeString(-90813793);
        this.nameColumn.Width = 250;
        // 
        // valueColumn
        // 
        this.valueColumn.Text = Strings.DecodeString(-90813777);
        this.valueColumn.Width = 600;
        // 
        // processTab
        // 
        this.processTab.AutoScroll = true;
        this.processTab.Controls.Add(this.advancedGroup);
        this.processTab.Controls.Add(this.displayGroup);
        this.processTab.Controls.Add(this.generalGroup);
        this.processTab.Location = new System.Drawing.Point(4, 22);
        this.processTab.Name = Strings.DecodeString(-90814136);
        this.processTab.Size = new System.Drawing.Size(377, 371);
        this.processTab.TabIndex = 2;
        this.processTab.Text = Strings.DecodeString(-90814137);
        this.processTab.UseVisualStyleBackColor = true;
        // 
        // advancedGroup
        // 
        this.advancedGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.advancedGroup.Controls.Add(this.listTypeCombo);
        this.advancedGroup.Controls.Add(this.listTypeLabel);
        this.advancedGroup.Controls.Add(this.listRefreshButton);
        this.advancedGroup.Location = new System.Drawing.Point(3, 268);
        this.advancedGroup.Name = Strings.DecodeString(-90814100);
        this.advancedGroup.Size = new System.Drawing.Size(366, 86);
        this.advancedGroup.TabIndex = 23;
        this.advancedGroup.TabStop = false;
        this.advancedGroup.Text = Strings.DecodeString(-90814084);
        // 
        // listTypeCombo
        // 
        this.listTypeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listTypeCombo.DropDownHeight = 200;
        this.listTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.listTypeCombo.Enabled = false;
        this.listTypeCombo.FormattingEnabled = true;
        this.listTypeCombo.IntegralHeight = false;
        this.listTypeCombo.Location = new System.Drawing.Point(90, 19);
        this.listTypeCombo.MaxDropDownItems = 15;
        this.listTypeCombo.Name = Strings.DecodeString(-90814200);
        this.listTypeCombo.Size = new System.Drawing.Size(219, 21);
        this.listTypeCombo.TabIndex = 0;
        // 
        // listTypeLabel
        // 
        this.listTypeLabel.AutoSize = true;
        this.listTypeLabel.Location = new System.Drawing.Point(9, 22);
        this.listTypeLabel.Name = Strings.DecodeString(-90814184);
        this.listTypeLabel.Size = new System.Drawing.Size(58, 13);
        this.listTypeLabel.TabIndex = 19;
        this.listTypeLabel.Text = Strings.DecodeString(-90814186);
        // 
        // listRefreshButton
        // 
        this.listRefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.listRefreshButton.Enabled = false;
        this.listRefreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.listRefreshButton.Location = new System.Drawing.Point(317, 19);
        this.listRefreshButton.Name = Strings.DecodeString(-90814169);
        this.listRefreshButton.Size = new System.Drawing.Size(36, 20);
        this.listRefreshButton.TabIndex = 1;
        this.listRefreshButton.Text = Strings.DecodeString(-90814155);
        this.listRefreshButton.UseVisualStyleBackColor = true;
        // 
        // displayGroup
        // 
        this.displayGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.displayGroup.Controls.Add(this.processCountLabel);
        this.displayGroup.Controls.Add(this.PresetCombo);
        this.displayGroup.Controls.Add(this.processSearchLabel);
        this.displayGroup.Controls.Add(this.FontText);
        this.displayGroup.Controls.Add(this.LevelCombo);
        this.displayGroup.Controls.Add(this.setHomePageButton);
        this.displayGroup.Controls.Add(this.processFilterLabel);
        this.displayGroup.Controls.Add(this.HomePageText);
        this.displayGroup.Controls.Add(this.processNameLabel);
        this.displayGroup.Controls.Add(this.logLabel);
        this.displayGroup.Controls.Add(this.NameText);
        this.displayGroup.Controls.Add(this.chooseFontButton);
        this.displayGroup.Location = new System.Drawing.Point(3, 4);
        this.displayGroup.Name = Strings.DecodeString(-90814001);
        this.displayGroup.Size = new System.Drawing.Size(366, 174);
        this.displayGroup.TabIndex = 22;
        this.displayGroup.TabStop = false;
        this.displayGroup.Text = Strings.DecodeString(-90813985);
        // 
        // processCountLabel
        // 
        this.processCountLabel.AutoSize = true;
        this.processCountLabel.Location = new System.Drawing.Point(12, 22);
        this.processCountLabel.Name = Strings.DecodeString(-90808883);
        this.processCountLabel.Size = new System.Drawing.Size(61, 13);
        this.processCountLabel.TabIndex = 1;
        this.processCountLabel.Text = Strings.DecodeString(-90813971);
        // 
        // PresetCombo
        // 
        this.PresetCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.PresetCombo.DropDownHeight = 200;
        this.PresetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.PresetCombo.FormattingEnabled = true;
        this.PresetCombo.IntegralHeight = false;
        this.PresetCombo.Items.AddRange(new object[] {
        Strings.DecodeString(-90813954),
        Strings.DecodeString(-90814075),
        Strings.DecodeString(-90814039),
        Strings.DecodeString(-90814017),
        Strings.DecodeString(-90814397),
        Strings.DecodeString(-90814357),
        Strings.DecodeString(-90814350),
        Strings.DecodeString(-90814457),
        Strings.DecodeString(-90814403),
        Strings.DecodeString(-90814249),
        Strings.DecodeString(-90814211),
        Strings.DecodeString(-90814336),
        Strings.DecodeString(-90814316),
        Strings.DecodeString(-90814286),
        Strings.DecodeString(-90814625),
        Strings.DecodeString(-90814608),
        Strings.DecodeString(-90814689),
        Strings.DecodeString(-90814658),
        Strings.DecodeString(-90814512),
        Strings.DecodeString(-90814480),
        Strings.DecodeString(-90814576),
        Strings.DecodeString(-90814540),
        Strings.DecodeString(-90814871),
        Strings.DecodeString(-90814961),
        Strings.DecodeString(-90814940),
        Strings.DecodeString(-90814774),
        Strings.DecodeString(-90814753),
        Strings.DecodeString(-90814723),
        Strings.DecodeString(-90814820),
        Strings.DecodeString(-90814786),
        Strings.DecodeString(-90815139),
        Strings.DecodeString(-90815110),
        Strings.DecodeString(-90815207),
        Strings.DecodeString(-90815170),
        Strings.DecodeString(-90815024),
        Strings.DecodeString(-90814977),
        Strings.DecodeString(-90815077),
        Strings.DecodeString(-90815058),
        Strings.DecodeString(-90815054),
        Strings.DecodeString(-90815399),
        Strings.DecodeString(-90815392),
        Strings.DecodeString(-90815480),
        Strings.DecodeString(-90815448),
        Strings.DecodeString(-90815435),
        Strings.DecodeString(-90815269),
        Strings.DecodeString(-90815249),
        Strings.DecodeString(-90815244),
        Strings.DecodeString(-90815332),
        Strings.DecodeString(-90815300),
        Strings.DecodeString(-90815651),
        Strings.DecodeString(-90815647),
        Strings.DecodeString(-90815739),
        Strings.DecodeString(-90815688),
        Strings.DecodeString(-90815538),
        Strings.DecodeString(-90815533),
        Strings.DecodeString(-90815501),
        Strings.DecodeString(-90815585),
        Strings.DecodeString(-90815578),
        Strings.DecodeString(-90815923),
        Strings.DecodeString(-90815889),
        Strings.DecodeString(-90815985),
        Strings.DecodeString(-90815955),
        Strings.DecodeString(-90815794),
        Strings.DecodeString(-90815775),
        Strings.DecodeString(-90815844),
        Strings.DecodeString(-90815812),
        Strings.DecodeString(-90816176),
        Strings.DecodeString(-90816142),
        Strings.DecodeString(-90816237),
        Strings.DecodeString(-90816051),
        Strings.DecodeString(-90816021),
        Strings.DecodeString(-90816115),
        Strings.DecodeString(-90816084),
        Strings.DecodeString(-90816435),
        Strings.DecodeString(-90816406),
        Strings.DecodeString(-90816498),
        Strings.DecodeString(-90816474),
        Strings.DecodeString(-90816314),
        Strings.DecodeString(-90816264),
        Strings.DecodeString(-90816371),
        Strings.DecodeString(-90816366)});
        this.PresetCombo.Location = new System.Drawing.Point(93, 19);
        this.PresetCombo.MaxDropDownItems = 15;
        this.PresetCombo.Name = Strings.DecodeString(-90816327);
        this.PresetCombo.Size = new System.Drawing.Size(259, 21);
        this.PresetCombo.TabIndex = 0;
        this.PresetCombo.SelectedIndexChanged += new System.EventHandler(this.MarkChanged);
        // 
        // processSearchLabel
        // 
        this.processSearchLabel.AutoSize = true;
        this.processSearchLabel.Location = new System.Drawing.Point(12, 49);
        this.processSearchLabel.Name = Strings.DecodeString(-90800310);
        this.processSearchLabel.Size = new System.Drawing.Size(71, 13);
        this.processSearchLabel.TabIndex = 2;
        this.processSearchLabel.Text = Strings.DecodeString(-90800313);
        // 
        // FontText
        // 
        this.FontText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.FontText.Location = new System.Drawing.Point(93, 46);
        this.FontText.Name = Strings.DecodeString(-90800276);
        this.FontText.ReadOnly = true;
        this.FontText.Size = new System.Drawing.Size(215, 20);
        this.FontText.TabIndex = 1;
        this.FontText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // LevelCombo
        // 
        this.LevelCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.LevelCombo.DropDownHeight = 200;
        this.LevelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.LevelCombo.FormattingEnabled = true;
        this.LevelCombo.IntegralHeight = false;
        this.LevelCombo.Items.AddRange(new object[] {
        Strings.DecodeString(-90800270),
        Strings.DecodeString(-90800381),
        Strings.DecodeString(-90800351),
        Strings.DecodeString(-90800192),
        Strings.DecodeString(-90800152),
        Strings.DecodeString(-90800133),
        Strings.DecodeString(-90800254),
        Strings.DecodeString(-90800234),
        Strings.DecodeString(-90800199),
        Strings.DecodeString(-90800565),
        Strings.DecodeString(-90800545),
        Strings.DecodeString(-90800542),
        Strings.DecodeString(-90800524),
        Strings.DecodeString(-90800636),
        Strings.DecodeString(-90800620),
        Strings.DecodeString(-90800602),
        Strings.DecodeString(-90800438),
        Strings.DecodeString(-90800417),
        Strings.DecodeString(-90800414),
        Strings.DecodeString(-90800397),
        Strings.DecodeString(-90800505)});
        this.LevelCombo.Location = new System.Drawing.Point(93, 72);
        this.LevelCombo.MaxDropDownItems = 15;
        this.LevelCombo.Name = Strings.DecodeString(-90800466);
        this.LevelCombo.Size = new System.Drawing.Size(259, 21);
        this.LevelCombo.TabIndex = 3;
        this.LevelCombo.SelectedIndexChanged += new System.EventHandler(this.MarkChanged);
        // 
        // setHomePageButton
        // 
        this.setHomePageButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.setHomePageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.setHomePageButton.Location = new System.Drawing.Point(272, 125);
        this.setHomePageButton.Name = Strings.DecodeString(-90800450);
        this.setHomePageButton.Size = new System.Drawing.Size(80, 41);
        this.setHomePageButton.TabIndex = 6;
        this.setHomePageButton.Text = Strings.DecodeString(-90800832);
        this.setHomePageButton.UseVisualStyleBackColor = true;
        this.setHomePageButton.Click += new System.EventHandler(this.SetHomePage);
        // 
        // processFilterLabel
        // 
        this.processFilterLabel.AutoSize = true;
        this.processFilterLabel.Location = new System.Drawing.Point(12, 75);
        this.processFilterLabel.Name = Strings.DecodeString(-90800792);
        this.processFilterLabel.Size = new System.Drawing.Size(57, 13);
        this.processFilterLabel.TabIndex = 5;
        this.processFilterLabel.Text = Strings.DecodeString(-90800795);
        // 
        // HomePageText
        // 
        this.HomePageText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.HomePageText.Location = new System.Drawing.Point(93, 125);
        this.HomePageText.Name = Strings.DecodeString(-90800777);
        this.HomePageText.ReadOnly = true;
        this.HomePageText.Size = new System.Drawing.Size(173, 20);
        this.HomePageText.TabIndex = 5;
        // 
        // processNameLabel
        // 
        this.processNameLabel.AutoSize = true;
        this.processNameLabel.Location = new System.Drawing.Point(12, 102);
        this.processNameLabel.Name = Strings.DecodeString(-90800870);
        this.processNameLabel.Size = new System.Drawing.Size(75, 13);
        this.processNameLabel.TabIndex = 6;
        this.processNameLabel.Text = Strings.DecodeString(-90800873);
        // 
        // logLabel
        // 
        this.logLabel.AutoSize = true;
        this.logLabel.Location = new System.Drawing.Point(12, 128);
        this.logLabel.Name = Strings.DecodeString(-90800836);
        this.logLabel.Size = new System.Drawing.Size(77, 13);
        this.logLabel.TabIndex = 9;
        this.logLabel.Text = Strings.DecodeString(-90800694);
        // 
        // NameText
        // 
        this.NameText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.NameText.Location = new System.Drawing.Point(93, 99);
        this.NameText.Name = Strings.DecodeString(-90800688);
        this.NameText.Size = new System.Drawing.Size(259, 20);
        this.NameText.TabIndex = 4;
        this.NameText.Text = Strings.DecodeString(-90800670);
        this.NameText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // chooseFontButton
        // 
        this.chooseFontButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.chooseFontButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.chooseFontButton.Location = new System.Drawing.Point(316, 46);
        this.chooseFontButton.Name = Strings.DecodeString(-90808352);
        this.chooseFontButton.Size = new System.Drawing.Size(36, 20);
        this.chooseFontButton.TabIndex = 2;
        this.chooseFontButton.Text = Strings.DecodeString(-90814155);
        this.chooseFontButton.UseVisualStyleBackColor = true;
        this.chooseFontButton.Click += new System.EventHandler(this.HandleChooseFont);
        // 
        // generalGroup
        // 
        this.generalGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.generalGroup.Controls.Add(this.flagOptionsButton);
        this.generalGroup.Controls.Add(this.LanguageCombo);
        this.generalGroup.Controls.Add(this.listFilterLabel);
        this.generalGroup.Controls.Add(this.listStatusLabel);
        this.generalGroup.Controls.Add(this.BackgroundColorButton);
        this.generalGroup.Controls.Add(this.ForegroundColorButton);
        this.generalGroup.Controls.Add(this.listAddLabel);
        this.generalGroup.Location = new System.Drawing.Point(3, 183);
        this.generalGroup.Name = Strings.DecodeString(-90808640);
        this.generalGroup.Size = new System.Drawing.Size(366, 80);
        this.generalGroup.TabIndex = 21;
        this.generalGroup.TabStop = false;
        this.generalGroup.Text = Strings.DecodeString(-90800642);
        // 
        // flagOptionsButton
        // 
        this.flagOptionsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.flagOptionsButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.flagOptionsButton.Location = new System.Drawing.Point(271, 46);
        this.flagOptionsButton.Name = Strings.DecodeString(-90800760);
        this.flagOptionsButton.Size = new System.Drawing.Size(79, 23);
        this.flagOptionsButton.TabIndex = 3;
        this.flagOptionsButton.Text = Strings.DecodeString(-90800763);
        this.flagOptionsButton.UseVisualStyleBackColor = true;
        this.flagOptionsButton.Click += new System.EventHandler(this.ToggleFlagOptions);
        // 
        // LanguageCombo
        // 
        this.LanguageCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.LanguageCombo.DropDownHeight = 200;
        this.LanguageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.LanguageCombo.FormattingEnabled = true;
        this.LanguageCombo.IntegralHeight = false;
        this.LanguageCombo.Items.AddRange(new object[] {
        Strings.DecodeString(-90800747),
        Strings.DecodeString(-90800736)});
        this.LanguageCombo.Location = new System.Drawing.Point(95, 19);
        this.LanguageCombo.MaxDropDownItems = 15;
        this.LanguageCombo.Name = Strings.DecodeString(-90800707);
        this.LanguageCombo.Size = new System.Drawing.Size(255, 21);
        this.LanguageCombo.TabIndex = 0;
        this.LanguageCombo.SelectedIndexChanged += new System.EventHandler(this.MarkChanged);
        // 
        // listFilterLabel
        // 
        this.listFilterLabel.AutoSize = true;
        this.listFilterLabel.Location = new System.Drawing.Point(14, 22);
        this.listFilterLabel.Name = Strings.DecodeString(-90801073);
        this.listFilterLabel.Size = new System.Drawing.Size(69, 13);
        this.listFilterLabel.TabIndex = 13;
        this.listFilterLabel.Text = Strings.DecodeString(-90801059);
        // 
        // listStatusLabel
        // 
        this.listStatusLabel.AutoSize = true;
        this.listStatusLabel.Location = new System.Drawing.Point(27, 51);
        this.listStatusLabel.Name = Strings.DecodeString(-90801056);
        this.listStatusLabel.Size = new System.Drawing.Size(62, 13);
        this.listStatusLabel.TabIndex = 1;
        this.listStatusLabel.Text = Strings.DecodeString(-90801026);
        // 
        // BackgroundColorButton
        // 
        this.BackgroundColorButton.BackColor = System.Drawing.Color.White;
        this.BackgroundColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.BackgroundColorButton.Location = new System.Drawing.Point(95, 46);
        this.BackgroundColorButton.Name = Strings.DecodeString(-90801152);
        this.BackgroundColorButton.Size = new System.Drawing.Size(48, 23);
        this.BackgroundColorButton.TabIndex = 1;
        this.BackgroundColorButton.UseVisualStyleBackColor = false;
        this.BackgroundColorButton.Click += new System.EventHandler(this.PickBackgroundColor);
        // 
        // ForegroundColorButton
        // 
        this.ForegroundColorButton.BackColor = System.Drawing.Color.Black;
        this.ForegroundColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.ForegroundColorButton.Location = new System.Drawing.Point(210, 46);
        this.ForegroundColorButton.Name = Strings.DecodeString(-90801130);
        this.ForegroundColorButton.Size = new System.Drawing.Size(48, 23);
        this.ForegroundColorButton.TabIndex = 2;
        this.ForegroundColorButton.UseVisualStyleBackColor = false;
        this.ForegroundColorButton.Click += new System.EventHandler(this.PickForegroundColor);
        // 
        // listAddLabel
        // 
        this.listAddLabel.AutoSize = true;
        this.listAddLabel.Location = new System.Drawing.Point(148, 51);
        this.listAddLabel.Name = Strings.DecodeString(-90801092);
        this.listAddLabel.Size = new System.Drawing.Size(58, 13);
        this.listAddLabel.TabIndex = 16;
        this.listAddLabel.Text = Strings.DecodeString(-90800950);
        // 
        // PathTab
        // 
        this.PathTab.Controls.Add(this.UseAltNameCheck);
        this.PathTab.Controls.Add(this.processStatusLabel);
        this.PathTab.Controls.Add(this.reloadProjectButton);
        this.PathTab.Controls.Add(this.browseCompilerButton);
        this.PathTab.Controls.Add(this.ExecutablePathText);
        this.PathTab.Controls.Add(this.notesLabel);
        this.PathTab.Controls.Add(this.browseContentsFileButton);
        this.PathTab.Controls.Add(this.ContentsFileText);
        this.PathTab.Controls.Add(this.commandLabel);
        this.PathTab.Controls.Add(this.browseThirdPathButton);
        this.PathTab.Controls.Add(this.IncludePathText);
        this.PathTab.Controls.Add(this.urlLabel);
        this.PathTab.Controls.Add(this.browsePathButton);
        this.PathTab.Controls.Add(this.ProjectNameText);
        this.PathTab.Controls.Add(this.outputLabel);
        this.PathTab.Controls.Add(this.EnableOptionECheck);
        this.PathTab.Controls.Add(this.EnableOptionACheck);
        this.PathTab.Controls.Add(this.EnableOptionBCheck);
        this.PathTab.Controls.Add(this.EnableOptionCCheck);
        this.PathTab.Controls.Add(this.EnableOptionDCheck);
        this.PathTab.Controls.Add(this.browseIndexFileButton);
        this.PathTab.Controls.Add(this.IndexFileText);
        this.PathTab.Controls.Add(this.optionsPathLabel);
        this.PathTab.Location = new System.Drawing.Point(4, 22);
        this.PathTab.Name = Strings.DecodeString(-90800932);
        this.PathTab.Size = new System.Drawing.Size(377, 371);
        this.PathTab.TabIndex = 3;
        this.PathTab.Text = Strings.DecodeString(-90800917);
        this.PathTab.UseVisualStyleBackColor = true;
        // 
        // UseAltNameCheck
        // 
        this.UseAltNameCheck.AutoSize = true;
        this.UseAltNameCheck.Checked = true;
        this.UseAltNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.UseAltNameCheck.Location = new System.Drawing.Point(16, 72);
        this.UseAltNameCheck.Name = Strings.DecodeString(-90800902);
        this.UseAltNameCheck.Size = new System.Drawing.Size(159, 17);
        this.UseAltNameCheck.TabIndex = 2;
        this.UseAltNameCheck.Text = Strings.DecodeString(-90801015);
        this.UseAltNameCheck.UseVisualStyleBackColor = true;
        this.UseAltNameCheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // processStatusLabel
        // 
        this.processStatusLabel.AutoSize = true;
        this.processStatusLabel.Location = new System.Drawing.Point(13, 346);
        this.processStatusLabel.Name = Strings.DecodeString(-90800982);
        this.processStatusLabel.Size = new System.Drawing.Size(317, 13);
        this.processStatusLabel.TabIndex = 37;
        this.processStatusLabel.Text = Strings.DecodeString(-90800985);
        // 
        // reloadProjectButton
        // 
        this.reloadProjectButton.Location = new System.Drawing.Point(16, 320);
        this.reloadProjectButton.Name = Strings.DecodeString(-90801283);
        this.reloadProjectButton.Size = new System.Drawing.Size(312, 23);
        this.reloadProjectButton.TabIndex = 16;
        this.reloadProjectButton.Text = Strings.DecodeString(-90801393);
        this.reloadProjectButton.UseVisualStyleBackColor = true;
        this.reloadProjectButton.Click += new System.EventHandler(this.ConfirmAndReset);
        // 
        // browseCompilerButton
        // 
        this.browseCompilerButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browseCompilerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.browseCompilerButton.Location = new System.Drawing.Point(333, 279);
        this.browseCompilerButton.Name = Strings.DecodeString(-90801349);
        this.browseCompilerButton.Size = new System.Drawing.Size(36, 20);
        this.browseCompilerButton.TabIndex = 15;
        this.browseCompilerButton.Text = Strings.DecodeString(-90814155);
        this.browseCompilerButton.UseVisualStyleBackColor = true;
        this.browseCompilerButton.Click += new System.EventHandler(this.BrowseCompilerPath);
        // 
        // ExecutablePathText
        // 
        this.ExecutablePathText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.ExecutablePathText.Location = new System.Drawing.Point(94, 279);
        this.ExecutablePathText.Name = Strings.DecodeString(-90800917);
        this.ExecutablePathText.Size = new System.Drawing.Size(233, 20);
        this.ExecutablePathText.TabIndex = 14;
        this.ExecutablePathText.Text = Strings.DecodeString(-90801207);
        this.ExecutablePathText.TextChanged += new System.EventHandler(this.SaveCompilerPath);
        // 
        // notesLabel
        // 
        this.notesLabel.AutoSize = true;
        this.notesLabel.Location = new System.Drawing.Point(13, 282);
        this.notesLabel.Name = Strings.DecodeString(-90801157);
        this.notesLabel.Size = new System.Drawing.Size(53, 13);
        this.notesLabel.TabIndex = 33;
        this.notesLabel.Text = Strings.DecodeString(-90801271);
        // 
        // browseContentsFileButton
        // 
        this.browseContentsFileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browseContentsFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.browseContentsFileButton.Location = new System.Drawing.Point(333, 253);
        this.browseContentsFileButton.Name = Strings.DecodeString(-90801254);
        this.browseContentsFileButton.Size = new System.Drawing.Size(36, 20);
        this.browseContentsFileButton.TabIndex = 13;
        this.browseContentsFileButton.Text = Strings.DecodeString(-90814155);
        this.browseContentsFileButton.UseVisualStyleBackColor = true;
        this.browseContentsFileButton.Click += new System.EventHandler(this.BrowseIntoFourthPath);
        // 
        // ContentsFileText
        // 
        this.ContentsFileText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.ContentsFileText.Location = new System.Drawing.Point(94, 253);
        this.ContentsFileText.Name = Strings.DecodeString(-90801240);
        this.ContentsFileText.Size = new System.Drawing.Size(233, 20);
        this.ContentsFileText.TabIndex = 12;
        this.ContentsFileText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // commandLabel
        // 
        this.commandLabel.AutoSize = true;
        this.commandLabel.Location = new System.Drawing.Point(13, 256);
        this.commandLabel.Name = Strings.DecodeString(-90801224);
        this.commandLabel.Size = new System.Drawing.Size(58, 13);
        this.commandLabel.TabIndex = 30;
        this.commandLabel.Text = Strings.DecodeString(-90801226);
        // 
        // browseThirdPathButton
        // 
        this.browseThirdPathButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browseThirdPathButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.browseThirdPathButton.Location = new System.Drawing.Point(333, 227);
        this.browseThirdPathButton.Name = Strings.DecodeString(-90801575);
        this.browseThirdPathButton.Size = new System.Drawing.Size(36, 20);
        this.browseThirdPathButton.TabIndex = 11;
        this.browseThirdPathButton.Text = Strings.DecodeString(-90814155);
        this.browseThirdPathButton.UseVisualStyleBackColor = true;
        this.browseThirdPathButton.Click += new System.EventHandler(this.BrowseIntoThirdPath);
        // 
        // IncludePathText
        // 
        this.IncludePathText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.IncludePathText.Location = new System.Drawing.Point(94, 227);
        this.IncludePathText.Name = Strings.DecodeString(-90801577);
        this.IncludePathText.Size = new System.Drawing.Size(233, 20);
        this.IncludePathText.TabIndex = 10;
        this.IncludePathText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // urlLabel
        // 
        this.urlLabel.AutoSize = true;
        this.urlLabel.Location = new System.Drawing.Point(13, 230);
        this.urlLabel.Name = Strings.DecodeString(-90801562);
        this.urlLabel.Size = new System.Drawing.Size(54, 13);
        this.urlLabel.TabIndex = 27;
        this.urlLabel.Text = Strings.DecodeString(-90801548);
        // 
        // browsePathButton
        // 
        this.browsePathButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browsePathButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.browsePathButton.Location = new System.Drawing.Point(333, 175);
        this.browsePathButton.Name = Strings.DecodeString(-90801659);
        this.browsePathButton.Size = new System.Drawing.Size(36, 20);
        this.browsePathButton.TabIndex = 7;
        this.browsePathButton.Text = Strings.DecodeString(-90814155);
        this.browsePathButton.UseVisualStyleBackColor = true;
        this.browsePathButton.Click += new System.EventHandler(this.BrowseIntoPrimaryPath);
        // 
        // ProjectNameText
        // 
        this.ProjectNameText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.ProjectNameText.Location = new System.Drawing.Point(94, 175);
        this.ProjectNameText.Name = Strings.DecodeString(-90801645);
        this.ProjectNameText.Size = new System.Drawing.Size(233, 20);
        this.ProjectNameText.TabIndex = 6;
        this.ProjectNameText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // outputLabel
        // 
        this.outputLabel.AutoSize = true;
        this.outputLabel.Location = new System.Drawing.Point(13, 178);
        this.outputLabel.Name = Strings.DecodeString(-90801630);
        this.outputLabel.Size = new System.Drawing.Size(79, 13);
        this.outputLabel.TabIndex = 24;
        this.outputLabel.Text = Strings.DecodeString(-90801601);
        // 
        // EnableOptionECheck
        // 
        this.EnableOptionECheck.AutoSize = true;
        this.EnableOptionECheck.Location = new System.Drawing.Point(16, 49);
        this.EnableOptionECheck.Name = Strings.DecodeString(-90801467);
        this.EnableOptionECheck.Size = new System.Drawing.Size(236, 17);
        this.EnableOptionECheck.TabIndex = 1;
        this.EnableOptionECheck.Text = Strings.DecodeString(-90801451);
        this.EnableOptionECheck.UseVisualStyleBackColor = true;
        this.EnableOptionECheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // EnableOptionACheck
        // 
        this.EnableOptionACheck.AutoSize = true;
        this.EnableOptionACheck.Location = new System.Drawing.Point(16, 118);
        this.EnableOptionACheck.Name = Strings.DecodeString(-90801529);
        this.EnableOptionACheck.Size = new System.Drawing.Size(101, 17);
        this.EnableOptionACheck.TabIndex = 4;
        this.EnableOptionACheck.Text = Strings.DecodeString(-90801513);
        this.EnableOptionACheck.UseVisualStyleBackColor = true;
        this.EnableOptionACheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // EnableOptionBCheck
        // 
        this.EnableOptionBCheck.AutoSize = true;
        this.EnableOptionBCheck.Checked = true;
        this.EnableOptionBCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.EnableOptionBCheck.Location = new System.Drawing.Point(16, 95);
        this.EnableOptionBCheck.Name = Strings.DecodeString(-90801473);
        this.EnableOptionBCheck.Size = new System.Drawing.Size(116, 17);
        this.EnableOptionBCheck.TabIndex = 3;
        this.EnableOptionBCheck.Text = Strings.DecodeString(-90801855);
        this.EnableOptionBCheck.UseVisualStyleBackColor = true;
        this.EnableOptionBCheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // EnableOptionCCheck
        // 
        this.EnableOptionCCheck.AutoSize = true;
        this.EnableOptionCCheck.Location = new System.Drawing.Point(16, 141);
        this.EnableOptionCCheck.Name = Strings.DecodeString(-90801813);
        this.EnableOptionCCheck.Size = new System.Drawing.Size(113, 17);
        this.EnableOptionCCheck.TabIndex = 5;
        this.EnableOptionCCheck.Text = Strings.DecodeString(-90801797);
        this.EnableOptionCCheck.UseVisualStyleBackColor = true;
        this.EnableOptionCCheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // EnableOptionDCheck
        // 
        this.EnableOptionDCheck.AutoSize = true;
        this.EnableOptionDCheck.Checked = true;
        this.EnableOptionDCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.EnableOptionDCheck.Location = new System.Drawing.Point(16, 26);
        this.EnableOptionDCheck.Name = Strings.DecodeString(-90801917);
        this.EnableOptionDCheck.Size = new System.Drawing.Size(188, 17);
        this.EnableOptionDCheck.TabIndex = 0;
        this.EnableOptionDCheck.Text = Strings.DecodeString(-90801880);
        this.EnableOptionDCheck.UseVisualStyleBackColor = true;
        this.EnableOptionDCheck.CheckedChanged += new System.EventHandler(this.MarkChanged);
        // 
        // browseIndexFileButton
        // 
        this.browseIndexFileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browseIndexFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.browseIndexFileButton.Location = new System.Drawing.Point(333, 201);
        this.browseIndexFileButton.Name = Strings.DecodeString(-90808436);
        this.browseIndexFileButton.Size = new System.Drawing.Size(36, 20);
        this.browseIndexFileButton.TabIndex = 9;
        this.browseIndexFileButton.Text = Strings.DecodeString(-90814155);
        this.browseIndexFileButton.UseVisualStyleBackColor = true;
        this.browseIndexFileButton.Click += new System.EventHandler(this.BrowseIntoSecondaryPath);
        // 
        // IndexFileText
        // 
        this.IndexFileText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.IndexFileText.Location = new System.Drawing.Point(94, 201);
        this.IndexFileText.Name = Strings.DecodeString(-90801725);
        this.IndexFileText.Size = new System.Drawing.Size(233, 20);
        this.IndexFileText.TabIndex = 8;
        this.IndexFileText.TextChanged += new System.EventHandler(this.MarkChanged);
        // 
        // optionsPathLabel
        // 
        this.optionsPathLabel.AutoSize = true;
        this.optionsPathLabel.Location = new System.Drawing.Point(13, 204);
        this.optionsPathLabel.Name = Strings.DecodeString(-90801710);
        this.optionsPathLabel.Size = new System.Drawing.Size(75, 13);
        this.optionsPathLabel.TabIndex = 16;
        this.optionsPathLabel.Text = Strings.DecodeString(-90801681);
        // 
        // mainToolStrip
        // 
        this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addListFilesButton,
        this.firstToolSeparator,
        this.addPagesButton,
        this.addNodeButton,
        this.openButton});
        this.mainToolStrip.Location = new System.Drawing.Point(0, 3);
        this.mainToolStrip.Name = Strings.DecodeString(-90801674);
        this.mainToolStrip.Size = new System.Drawing.Size(24, 109);
        this.mainToolStrip.TabIndex = 0;
        // 
        // addListFilesButton
        // 
        this.addListFilesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addListFilesButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90801767))));
        this.addListFilesButton.ImageTransparentColor = System.Drawing.Color.White;
        this.addListFilesButton.Name = Strings.DecodeString(-90801754);
        this.addListFilesButton.Size = new System.Drawing.Size(22, 20);
        this.addListFilesButton.Text = Strings.DecodeString(-90802099);
        this.addListFilesButton.Click += new System.EventHandler(this.AddFilesToList);
        // 
        // firstToolSeparator
        // 
        this.firstToolSeparator.Name = Strings.DecodeString(-90802069);
        this.firstToolSeparator.Size = new System.Drawing.Size(22, 6);
        // 
        // addPagesButton
        // 
        this.addPagesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addPagesButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802059))));
        this.addPagesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addPagesButton.Name = Strings.DecodeString(-90802150);
        this.addPagesButton.Size = new System.Drawing.Size(22, 20);
        this.addPagesButton.Text = Strings.DecodeString(-90802135);
        this.addPagesButton.Click += new System.EventHandler(this.AddFilesFromDialog);
        // 
        // addNodeButton
        // 
        this.addNodeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addNodeButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90801970))));
        this.addNodeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addNodeButton.Name = Strings.DecodeString(-90801961);
        this.addNodeButton.Size = new System.Drawing.Size(22, 20);
        this.addNodeButton.Text = Strings.DecodeString(-90810413);
        this.addNodeButton.Click += new System.EventHandler(this.AddNewNode);
        // 
        // openButton
        // 
        this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openButton.Enabled = false;
        this.openButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90801926))));
        this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openButton.Name = Strings.DecodeString(-90802035);
        this.openButton.Size = new System.Drawing.Size(22, 20);
        this.openButton.Text = Strings.DecodeString(-90802022);
        this.openButton.Click += new System.EventHandler(this.HandleTreeChanged);
        // 
        // mainMenu
        // 
        this.mainMenu.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.mainMenu.Dock = System.Windows.Forms.DockStyle.None;
        this.mainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
        this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileMenu,
        this.viewMenu,
        this.historyBackMenuItem,
        this.addBookmarkMenuItem,
        this.toolsMenu});
        this.mainMenu.Location = new System.Drawing.Point(0, 0);
        this.mainMenu.Name = Strings.DecodeString(-90801999);
        this.mainMenu.Size = new System.Drawing.Size(661, 24);
        this.mainMenu.TabIndex = 3;
        this.mainMenu.Text = Strings.DecodeString(-90801999);
        // 
        // fileMenu
        // 
        this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.newProjectMenuItem,
        this.openProjectMenuItem,
        this.saveMenuItem,
        this.debugSeparatorTwo,
        this.recentMenu,
        this.contextSeparatorTwo,
        this.exitMenuItem});
        this.fileMenu.Name = Strings.DecodeString(-90802368);
        this.fileMenu.Size = new System.Drawing.Size(37, 20);
        this.fileMenu.Text = Strings.DecodeString(-90802324);
        // 
        // newProjectMenuItem
        // 
        this.newProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802312))));
        this.newProjectMenuItem.Name = Strings.DecodeString(-90802413);
        this.newProjectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
        this.newProjectMenuItem.Size = new System.Drawing.Size(221, 22);
        this.newProjectMenuItem.Text = Strings.DecodeString(-90802232);
        this.newProjectMenuItem.Click += new System.EventHandler(this.NewProjectFromMenu);
        // 
        // openProjectMenuItem
        // 
        this.openProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802222))));
        this.openProjectMenuItem.Name = Strings.DecodeString(-90802293);
        this.openProjectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
        this.openProjectMenuItem.Size = new System.Drawing.Size(221, 22);
        this.openProjectMenuItem.Text = Strings.DecodeString(-90802258);
        this.openProjectMenuItem.Click += new System.EventHandler(this.OpenProjectFromMenu);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802251))));
        this.saveMenuItem.Name = Strings.DecodeString(-90802578);
        this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
        this.saveMenuItem.Size = new System.Drawing.Size(221, 22);
        this.saveMenuItem.Text = Strings.DecodeString(-90802687);
        this.saveMenuItem.Click += new System.EventHandler(this.SaveFromMenu);
        // 
        // debugSeparatorTwo
        // 
        this.debugSeparatorTwo.Name = Strings.DecodeString(-90802667);
        this.debugSeparatorTwo.Size = new System.Drawing.Size(218, 6);
        // 
        // recentMenu
        // 
        this.recentMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.debugSeparatorOne,
        this.dropMissingRecentMenuItem,
        this.clearRecentMenuItem});
        this.recentMenu.Name = Strings.DecodeString(-90802640);
        this.recentMenu.Size = new System.Drawing.Size(221, 22);
        this.recentMenu.Text = Strings.DecodeString(-90802474);
        this.recentMenu.DropDownOpening += new System.EventHandler(this.RefreshRecentMenu);
        // 
        // debugSeparatorOne
        // 
        this.debugSeparatorOne.Name = Strings.DecodeString(-90802435);
        this.debugSeparatorOne.Size = new System.Drawing.Size(203, 6);
        // 
        // dropMissingRecentMenuItem
        // 
        this.dropMissingRecentMenuItem.Name = Strings.DecodeString(-90802536);
        this.dropMissingRecentMenuItem.Size = new System.Drawing.Size(206, 22);
        this.dropMissingRecentMenuItem.Text = Strings.DecodeString(-90802499);
        this.dropMissingRecentMenuItem.Click += new System.EventHandler(this.DropMissingRecentFiles);
        // 
        // clearRecentMenuItem
        // 
        this.clearRecentMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802853))));
        this.clearRecentMenuItem.Name = Strings.DecodeString(-90802827);
        this.clearRecentMenuItem.Size = new System.Drawing.Size(206, 22);
        this.clearRecentMenuItem.Text = Strings.DecodeString(-90802903);
        this.clearRecentMenuItem.Click += new System.EventHandler(this.ConfirmClearRecentFiles);
        // 
        // contextSeparatorTwo
        // 
        this.contextSeparatorTwo.Name = Strings.DecodeString(-90802891);
        this.contextSeparatorTwo.Size = new System.Drawing.Size(218, 6);
        // 
        // exitMenuItem
        // 
        this.exitMenuItem.Name = Strings.DecodeString(-90802721);
        this.exitMenuItem.Size = new System.Drawing.Size(221, 22);
        this.exitMenuItem.Text = Strings.DecodeString(-90802693);
        this.exitMenuItem.Click += new System.EventHandler(this.ExitApplication);
        // 
        // viewMenu
        // 
        this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browserResetZoomMenuItem,
        this.browserHomeMenuItem,
        this.browserSeparatorTwo,
        this.contentsPanelMenuItem,
        this.indexPanelMenuItem,
        this.browserSeparatorOne,
        this.logWindowMenuItem});
        this.viewMenu.Name = Strings.DecodeString(-90802697);
        this.viewMenu.Size = new System.Drawing.Size(44, 20);
        this.viewMenu.Text = Strings.DecodeString(-90802797);
        this.viewMenu.DropDownOpening += new System.EventHandler(this.SyncLogWindowCheck);
        // 
        // browserResetZoomMenuItem
        // 
        this.browserResetZoomMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browserPrintMenuItem,
        this.browserSaveMenuItem,
        this.browserSeparatorFour,
        this.browserPropertiesMenuItem});
        this.browserResetZoomMenuItem.Name = Strings.DecodeString(-90802769);
        this.browserResetZoomMenuItem.Size = new System.Drawing.Size(202, 22);
        this.browserResetZoomMenuItem.Text = Strings.DecodeString(-90803126);
        // 
        // browserPrintMenuItem
        // 
        this.browserPrintMenuItem.Name = Strings.DecodeString(-90803110);
        this.browserPrintMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserPrintMenuItem.Text = Strings.DecodeString(-90803077);
        this.browserPrintMenuItem.Click += new System.EventHandler(this.ExpandContentsTree);
        // 
        // browserSaveMenuItem
        // 
        this.browserSaveMenuItem.Name = Strings.DecodeString(-90803187);
        this.browserSaveMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserSaveMenuItem.Text = Strings.DecodeString(-90803168);
        this.browserSaveMenuItem.Click += new System.EventHandler(this.CollapseContentsTree);
        // 
        // browserSeparatorFour
        // 
        this.browserSeparatorFour.Name = Strings.DecodeString(-90803148);
        this.browserSeparatorFour.Size = new System.Drawing.Size(133, 6);
        // 
        // browserPropertiesMenuItem
        // 
        this.browserPropertiesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90802977))));
        this.browserPropertiesMenuItem.Name = Strings.DecodeString(-90802954);
        this.browserPropertiesMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserPropertiesMenuItem.Text = Strings.DecodeString(-90803049);
        this.browserPropertiesMenuItem.Click += new System.EventHandler(this.SortContentsTree);
        // 
        // browserHomeMenuItem
        // 
        this.browserHomeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.browserStopMenuItem,
        this.browserRefreshMenuItem,
        this.browserSeparatorThree,
        this.browserSourceMenuItem});
        this.browserHomeMenuItem.Name = Strings.DecodeString(-90803015);
        this.browserHomeMenuItem.Size = new System.Drawing.Size(202, 22);
        this.browserHomeMenuItem.Text = Strings.DecodeString(-90803365);
        // 
        // browserStopMenuItem
        // 
        this.browserStopMenuItem.Name = Strings.DecodeString(-90803347);
        this.browserStopMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserStopMenuItem.Text = Strings.DecodeString(-90803077);
        this.browserStopMenuItem.Click += new System.EventHandler(this.ExpandIndexTree);
        // 
        // browserRefreshMenuItem
        // 
        this.browserRefreshMenuItem.Name = Strings.DecodeString(-90803441);
        this.browserRefreshMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserRefreshMenuItem.Text = Strings.DecodeString(-90803168);
        this.browserRefreshMenuItem.Click += new System.EventHandler(this.CollapseIndexTree);
        // 
        // browserSeparatorThree
        // 
        this.browserSeparatorThree.Name = Strings.DecodeString(-90803421);
        this.browserSeparatorThree.Size = new System.Drawing.Size(133, 6);
        // 
        // browserSourceMenuItem
        // 
        this.browserSourceMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90803250))));
        this.browserSourceMenuItem.Name = Strings.DecodeString(-90803232);
        this.browserSourceMenuItem.Size = new System.Drawing.Size(136, 22);
        this.browserSourceMenuItem.Text = Strings.DecodeString(-90803049);
        this.browserSourceMenuItem.Click += new System.EventHandler(this.SortIndexTree);
        // 
        // browserSeparatorTwo
        // 
        this.browserSeparatorTwo.Name = Strings.DecodeString(-90803316);
        this.browserSeparatorTwo.Size = new System.Drawing.Size(199, 6);
        // 
        // contentsPanelMenuItem
        // 
        this.contentsPanelMenuItem.Checked = true;
        this.contentsPanelMenuItem.CheckOnClick = true;
        this.contentsPanelMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.contentsPanelMenuItem.Name = Strings.DecodeString(-90803305);
        this.contentsPanelMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
        | System.Windows.Forms.Keys.Space) 
        | System.Windows.Forms.Keys.Alt)));
        this.contentsPanelMenuItem.Size = new System.Drawing.Size(202, 22);
        this.contentsPanelMenuItem.Text = Strings.DecodeString(-90803640);
        this.contentsPanelMenuItem.Click += new System.EventHandler(this.ShowContentsPanelFromCheck);
        // 
        // indexPanelMenuItem
        // 
        this.indexPanelMenuItem.Checked = true;
        this.indexPanelMenuItem.CheckOnClick = true;
        this.indexPanelMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.indexPanelMenuItem.Name = Strings.DecodeString(-90803622);
        this.indexPanelMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
        | System.Windows.Forms.Keys.Space) 
        | System.Windows.Forms.Keys.Alt)));
        this.indexPanelMenuItem.Size = new System.Drawing.Size(202, 22);
        this.indexPanelMenuItem.Text = Strings.DecodeString(-90803587);
        this.indexPanelMenuItem.Click += new System.EventHandler(this.ShowIndexPanelFromCheck);
        // 
        // browserSeparatorOne
        // 
        this.browserSeparatorOne.Name = Strings.DecodeString(-90803711);
        this.browserSeparatorOne.Size = new System.Drawing.Size(199, 6);
        // 
        // logWindowMenuItem
        // 
        this.logWindowMenuItem.CheckOnClick = true;
        this.logWindowMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90803669))));
        this.logWindowMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.logWindowMenuItem.Name = Strings.DecodeString(-90803513);
        this.logWindowMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
        this.logWindowMenuItem.Size = new System.Drawing.Size(202, 22);
        this.logWindowMenuItem.Text = Strings.DecodeString(-90803459);
        this.logWindowMenuItem.Click += new System.EventHandler(this.ToggleLogWindow);
        // 
        // historyBackMenuItem
        // 
        this.historyBackMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.compileMenuItem,
        this.openChmMenuItem});
        this.historyBackMenuItem.Name = Strings.DecodeString(-90803580);
        this.historyBackMenuItem.Size = new System.Drawing.Size(59, 20);
        this.historyBackMenuItem.Text = Strings.DecodeString(-90803549);
        // 
        // compileMenuItem
        // 
        this.compileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90803534))));
        this.compileMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.compileMenuItem.Name = Strings.DecodeString(-90803860);
        this.compileMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
        this.compileMenuItem.Size = new System.Drawing.Size(172, 22);
        this.compileMenuItem.Text = Strings.DecodeString(-90803968);
        this.compileMenuItem.Click += new System.EventHandler(this.CompileFromMenu);
        // 
        // openChmMenuItem
        // 
        this.openChmMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90803946))));
        this.openChmMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.openChmMenuItem.Name = Strings.DecodeString(-90803761);
        this.openChmMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
        this.openChmMenuItem.Size = new System.Drawing.Size(172, 22);
        this.openChmMenuItem.Text = Strings.DecodeString(-90803742);
        this.openChmMenuItem.Click += new System.EventHandler(this.OpenCompiledFileFromMenu);
        // 
        // addBookmarkMenuItem
        // 
        this.addBookmarkMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.runFolderProcessMenuItem,
        this.cleanFolderIndexMenuItem,
        this.addFolderMenuItem});
        this.addBookmarkMenuItem.Name = Strings.DecodeString(-90803721);
        this.addBookmarkMenuItem.Size = new System.Drawing.Size(48, 20);
        this.addBookmarkMenuItem.Text = Strings.DecodeString(-90803820);
        // 
        // runFolderProcessMenuItem
        // 
        this.runFolderProcessMenuItem.Name = Strings.DecodeString(-90803807);
        this.runFolderProcessMenuItem.Size = new System.Drawing.Size(244, 22);
        this.runFolderProcessMenuItem.Text = Strings.DecodeString(-90804155);
        this.runFolderProcessMenuItem.Click += new System.EventHandler(this.RunFolderProcess);
        // 
        // cleanFolderIndexMenuItem
        // 
        this.cleanFolderIndexMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804115))));
        this.cleanFolderIndexMenuItem.Name = Strings.DecodeString(-90804206);
        this.cleanFolderIndexMenuItem.Size = new System.Drawing.Size(244, 22);
        this.cleanFolderIndexMenuItem.Text = Strings.DecodeString(-90804031);
        this.cleanFolderIndexMenuItem.Click += new System.EventHandler(this.CleanIndexFilesOfFolder);
        // 
        // addFolderMenuItem
        // 
        this.addFolderMenuItem.Name = Strings.DecodeString(-90803990);
        this.addFolderMenuItem.Size = new System.Drawing.Size(244, 22);
        this.addFolderMenuItem.Text = Strings.DecodeString(-90804072);
        this.addFolderMenuItem.Click += new System.EventHandler(this.AddFilesFromFolder);
        // 
        // toolsMenu
        // 
        this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.consoleToolMenuItem,
        this.consoleToolCommandMenuItem,
        this.documentationMenuItem,
        this.helpUrlMenuItem,
        this.aboutMenuItem});
        this.toolsMenu.Name = Strings.DecodeString(-90804033);
        this.toolsMenu.Size = new System.Drawing.Size(44, 20);
        this.toolsMenu.Text = Strings.DecodeString(-90804389);
        // 
        // consoleToolMenuItem
        // 
        this.consoleToolMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804393))));
        this.consoleToolMenuItem.Name = Strings.DecodeString(-90804470);
        this.consoleToolMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
        this.consoleToolMenuItem.Size = new System.Drawing.Size(189, 22);
        this.consoleToolMenuItem.Text = Strings.DecodeString(-90804389);
        this.consoleToolMenuItem.Click += new System.EventHandler(this.StartConsoleToolFromMenu);
        // 
        // consoleToolCommandMenuItem
        // 
        this.consoleToolCommandMenuItem.Name = Strings.DecodeString(-90804457);
        this.consoleToolCommandMenuItem.Size = new System.Drawing.Size(189, 22);
        this.consoleToolCommandMenuItem.Text = Strings.DecodeString(-90804426);
        this.consoleToolCommandMenuItem.Click += new System.EventHandler(this.RunConsoleToolCommand);
        // 
        // documentationMenuItem
        // 
        this.documentationMenuItem.Name = Strings.DecodeString(-90804283);
        this.documentationMenuItem.Size = new System.Drawing.Size(189, 22);
        this.documentationMenuItem.Text = Strings.DecodeString(-90804226);
        this.documentationMenuItem.Click += new System.EventHandler(this.LaunchDocumentation);
        // 
        // helpUrlMenuItem
        // 
        this.helpUrlMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804326))));
        this.helpUrlMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
        this.helpUrlMenuItem.Name = Strings.DecodeString(-90804304);
        this.helpUrlMenuItem.Size = new System.Drawing.Size(189, 22);
        this.helpUrlMenuItem.Text = Strings.DecodeString(-90804656);
        this.helpUrlMenuItem.Click += new System.EventHandler(this.OpenHelpUrl);
        // 
        // aboutMenuItem
        // 
        this.aboutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804633))));
        this.aboutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        this.aboutMenuItem.Name = Strings.DecodeString(-90804710);
        this.aboutMenuItem.Size = new System.Drawing.Size(189, 22);
        this.aboutMenuItem.Text = Strings.DecodeString(-90804697);
        this.aboutMenuItem.Click += new System.EventHandler(this.ShowAboutWindow);
        // 
        // projectToolStrip
        // 
        this.projectToolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.projectToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.newProjectButton,
        this.openProjectButton,
        this.saveProjectButton,
        this.secondToolSeparator,
        this.compileButton,
        this.consoleToolButton,
        this.openChmButton,
        this.thirdToolSeparator,
        this.toolStripZoomLabel,
        this.toolStripZoomCombo});
        this.projectToolStrip.Location = new System.Drawing.Point(0, 24);
        this.projectToolStrip.Name = Strings.DecodeString(-90804684);
        this.projectToolStrip.Size = new System.Drawing.Size(661, 25);
        this.projectToolStrip.Stretch = true;
        this.projectToolStrip.TabIndex = 0;
        // 
        // newProjectButton
        // 
        this.newProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newProjectButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804520))));
        this.newProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newProjectButton.Name = Strings.DecodeString(-90804504);
        this.newProjectButton.Size = new System.Drawing.Size(23, 22);
        this.newProjectButton.Text = Strings.DecodeString(-90804510);
        this.newProjectButton.Click += new System.EventHandler(this.NewProject);
        // 
        // openProjectButton
        // 
        this.openProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openProjectButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804492))));
        this.openProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openProjectButton.Name = Strings.DecodeString(-90804603);
        this.openProjectButton.Size = new System.Drawing.Size(23, 22);
        this.openProjectButton.Text = Strings.DecodeString(-90804592);
        this.openProjectButton.Click += new System.EventHandler(this.OpenProject);
        // 
        // saveProjectButton
        // 
        this.saveProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.saveProjectButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804573))));
        this.saveProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveProjectButton.Name = Strings.DecodeString(-90804556);
        this.saveProjectButton.Size = new System.Drawing.Size(23, 22);
        this.saveProjectButton.Text = Strings.DecodeString(-90804913);
        this.saveProjectButton.Click += new System.EventHandler(this.HandleSave);
        // 
        // secondToolSeparator
        // 
        this.secondToolSeparator.Name = Strings.DecodeString(-90804910);
        this.secondToolSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // compileButton
        // 
        this.compileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.compileButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804868))));
        this.compileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.compileButton.Name = Strings.DecodeString(-90804978);
        this.compileButton.Size = new System.Drawing.Size(23, 22);
        this.compileButton.Text = Strings.DecodeString(-90804966);
        this.compileButton.Click += new System.EventHandler(this.CompileProject);
        // 
        // consoleToolButton
        // 
        this.consoleToolButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.consoleToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.consoleToolButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804945))));
        this.consoleToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.consoleToolButton.Name = Strings.DecodeString(-90804788);
        this.consoleToolButton.Size = new System.Drawing.Size(23, 22);
        this.consoleToolButton.Text = Strings.DecodeString(-90804781);
        this.consoleToolButton.Click += new System.EventHandler(this.StartConsoleTool);
        // 
        // openChmButton
        // 
        this.openChmButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openChmButton.Image = ((System.Drawing.Image)(resources.GetObject(Strings.DecodeString(-90804754))));
        this.openChmButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openChmButton.Name = Strings.DecodeString(-90804750);
        this.openChmButton.Size = new System.Drawing.Size(23, 22);
        this.openChmButton.Text = Strings.DecodeString(-90804864);
        this.openChmButton.Click += new System.EventHandler(this.OpenCompiledFile);
        // 
        // thirdToolSeparator
        // 
        this.thirdToolSeparator.Margin = new System.Windows.Forms.Padding(50, 0, 0, 0);
        this.thirdToolSeparator.Name = Strings.DecodeString(-90804824);
        this.thirdToolSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripZoomLabel
        // 
        this.toolStripZoomLabel.Name = Strings.DecodeString(-90804814);
        this.toolStripZoomLabel.Size = new System.Drawing.Size(81, 22);
        this.toolStripZoomLabel.Text = Strings.DecodeString(-90805160);
        // 
        // toolStripZoomCombo
        // 
        this.toolStripZoomCombo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
        this.toolStripZoomCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.toolStripZoomCombo.Enabled = false;
        this.toolStripZoomCombo.Name = Strings.DecodeString(-90805138);
        this.toolStripZoomCombo.Size = new System.Drawing.Size(121, 25);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(661, 470);
        this.Controls.Add(this.toolStripContainer);
        this.Controls.Add(this.statusStrip);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(Strings.DecodeString(-90805136))));
        this.MinimumSize = new System.Drawing.Size(600, 450);
        this.Name = Strings.DecodeString(-90805247);
        this.Text = Strings.DecodeString(-90805230);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
        this.Load += new System.EventHandler(this.HandleFormLoad);
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.entryContextMenu.ResumeLayout(false);
        this.indexContextMenu.ResumeLayout(false);
        this.fileListContextMenu.ResumeLayout(false);
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.LeftToolStripPanel.ResumeLayout(false);
        this.toolStripContainer.LeftToolStripPanel.PerformLayout();
        this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
        this.toolStripContainer.TopToolStripPanel.PerformLayout();
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.primaryStore.Panel1.ResumeLayout(false);
        this.primaryStore.Panel2.ResumeLayout(false);
        this.primaryStore.ResumeLayout(false);
        this.secondaryStore.Panel1.ResumeLayout(false);
        this.secondaryStore.Panel2.ResumeLayout(false);
        this.secondaryStore.ResumeLayout(false);
        this.MainTabs.ResumeLayout(false);
        this.inputTab.ResumeLayout(false);
        this.detailGroup.ResumeLayout(false);
        this.detailGroup.PerformLayout();
        this.filterGroup.ResumeLayout(false);
        this.filterGroup.PerformLayout();
        this.browserTab.ResumeLayout(false);
        this.listTab.ResumeLayout(false);
        this.processTab.ResumeLayout(false);
        this.advancedGroup.ResumeLayout(false);
        this.advancedGroup.PerformLayout();
        this.displayGroup.ResumeLayout(false);
        this.displayGroup.PerformLayout();
        this.generalGroup.ResumeLayout(false);
        this.generalGroup.PerformLayout();
        this.PathTab.ResumeLayout(false);
        this.PathTab.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.projectToolStrip.ResumeLayout(false);
        this.projectToolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
