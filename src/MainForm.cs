/*
 * Holds the window's controls, the command-line arguments it was started with, and working state:
 * a list of processes, output text with a large preallocated buffer, string collections keyed by
 * name, a file path and a dirty flag. The constructor calls InitializeComponent first and only
 * then stores the arguments. Dispose releases the component container before the base form's own
 * cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Dispose releases this container only when disposing is true and the field is non-null.
	/// </summary>
	IContainer components;
	StatusStrip statusStrip;
	ToolStripContainer toolStripContainer;
	GripSplitContainer primaryStore;
	ReorderableTreeView ProjectTree;
	TabControl MainTabs;
	TabPage inputTab;
	TextBox inputTextBox;
	Label inputLabel;
	TextBox secondInputTextBox;
	Label secondInputLabel;
	TabPage browserTab;
	WebBrowser browser;
	ToolStrip projectToolStrip;
	ToolStripButton openProjectButton;
	ToolStripButton saveProjectButton;
	MenuStrip mainMenu;
	ToolStripMenuItem fileMenu;
	ToolStripMenuItem exitMenuItem;
	ToolStripMenuItem toolsMenu;
	ToolStripButton newProjectButton;
	ToolStripStatusLabel statusLabel;
	ToolStripMenuItem aboutMenuItem;
	ToolStrip mainToolStrip;
	ToolStripButton addPagesButton;
	ToolStripButton openButton;
	ToolStripButton addListFilesButton;
	ImageList toolImages;
	ToolStripSeparator firstToolSeparator;
	ToolStripSeparator secondToolSeparator;
	ToolStripButton compileButton;
	TabPage processTab;
	ComboBox PresetCombo;
	Label processFilterLabel;
	ComboBox LevelCombo;
	TextBox FontText;
	Label processSearchLabel;
	Label processCountLabel;
	TextBox NameText;
	Label processNameLabel;
	Button chooseFontButton;
	TabPage PathTab;
	CheckBox EnableOptionACheck;
	CheckBox EnableOptionBCheck;
	CheckBox EnableOptionCCheck;
	CheckBox EnableOptionDCheck;
	Button browseIndexFileButton;
	TextBox IndexFileText;
	Label optionsPathLabel;
	CheckBox EnableOptionECheck;
	Button browsePathButton;
	public TextBox ProjectNameText;
	Label outputLabel;
	Button browseContentsFileButton;
	TextBox ContentsFileText;
	Label commandLabel;
	Button browseThirdPathButton;
	TextBox IncludePathText;
	Label urlLabel;
	Button setHomePageButton;
	TextBox HomePageText;
	Label logLabel;
	Button browseCompilerButton;
	TextBox ExecutablePathText;
	Label notesLabel;
	ToolStripButton consoleToolButton;
	TabPage listTab;
	ListView FileList;
	ColumnHeader nameColumn;
	ColumnHeader valueColumn;
	Label listFilterLabel;
	ComboBox LanguageCombo;
	Button ForegroundColorButton;
	Label listAddLabel;
	Button BackgroundColorButton;
	Label listStatusLabel;
	Button listRefreshButton;
	Label listTypeLabel;
	ComboBox listTypeCombo;
	GroupBox generalGroup;
	GroupBox displayGroup;
	GroupBox advancedGroup;
	ToolStripButton openChmButton;
	GripSplitContainer secondaryStore;
	ToolStripMenuItem viewMenu;
	ToolStripMenuItem indexPanelMenuItem;
	ReorderableTreeView OutlineTree;
	ContextMenuStrip entryContextMenu;
	ToolStripMenuItem deleteNodesMenuItem;
	ToolStripMenuItem renameNodeMenuItem;
	ToolStripMenuItem addPagesMenuItem;
	ToolStripMenuItem namesMenu;
	ToolStripMenuItem selectAllMenuItem;
	ToolStripMenuItem openFileMenuItem;
	ToolStripMenuItem saveFileMenuItem;
	ToolStripMenuItem setHomePageMenuItem;
	ToolStripMenuItem newProjectMenuItem;
	ToolStripMenuItem openProjectMenuItem;
	ToolStripMenuItem showInFolderMenuItem;
	ToolStripButton addNodeButton;
	ToolStripMenuItem reloadMenuItem;
	ToolStripMenuItem closeMenuItem;
	ToolStripSeparator contextSeparatorOne;
	ToolStripSeparator contextSeparatorTwo;
	ToolStripMenuItem consoleToolMenuItem;
	ToolStripMenuItem copyToIndexMenuItem;
	ImageList contextImages;
	ToolStripSeparator contextSeparatorThree;
	ContextMenuStrip indexContextMenu;
	ToolStripMenuItem showIndexNodeInFolderMenuItem;
	ToolStripSeparator pageSeparatorOne;
	ToolStripMenuItem deleteIndexNodesMenuItem;
	TextBox detailTextBox;
	Label detailLabel;
	TextBox detailValueTextBox;
	Label detailValueLabel;
	GroupBox detailGroup;
	GroupBox filterGroup;
	ToolStripMenuItem saveMenuItem;
	Button flagOptionsButton;
	ToolStripComboBox toolStripZoomCombo;
	ToolStripLabel toolStripZoomLabel;
	ToolStripSeparator thirdToolSeparator;
	ToolStripSeparator fourthToolSeparator;
	ToolStripMenuItem recentMenuItem;
	ToolStripMenuItem rewriteMenu;
	ToolStripMenuItem recentFileTwoMenuItem;
	ToolStripMenuItem openNodeFileMenuItem;
	ToolStripMenuItem recentFileFourMenuItem;
	ToolStripMenuItem historyMenuItem;
	ToolStripMenuItem historyBackMenuItem;
	ToolStripMenuItem compileMenuItem;
	ToolStripMenuItem openChmMenuItem;
	ToolStripMenuItem addBookmarkMenuItem;
	ToolStripMenuItem runFolderProcessMenuItem;
	ToolStripMenuItem bookmarkListMenuItem;
	ToolStripMenuItem logWindowMenuItem;
	ToolStripMenuItem helpUrlMenuItem;
	ToolStripMenuItem consoleToolCommandMenuItem;
	ContextMenuStrip fileListContextMenu;
	ToolStripMenuItem browserCopyMenuItem;
	ToolStripMenuItem browserPasteMenuItem;
	ToolStripMenuItem cleanFolderIndexMenuItem;
	ToolStripMenuItem contentsPanelMenuItem;
	ToolStripSeparator browserSeparatorOne;
	ToolStripMenuItem browserRedoMenuItem;
	ToolStripMenuItem subNodesMenu;
	ToolStripMenuItem browserZoomInMenuItem;
	ToolStripMenuItem browserZoomOutMenuItem;
	ToolStripMenuItem browserResetZoomMenuItem;
	ToolStripMenuItem browserPrintMenuItem;
	ToolStripMenuItem browserSaveMenuItem;
	ToolStripSeparator browserSeparatorTwo;
	ToolStripMenuItem browserHomeMenuItem;
	ToolStripMenuItem browserStopMenuItem;
	ToolStripMenuItem browserRefreshMenuItem;
	ToolStripSeparator browserSeparatorThree;
	ToolStripMenuItem browserSourceMenuItem;
	ToolStripSeparator browserSeparatorFour;
	ToolStripMenuItem browserPropertiesMenuItem;
	Button indexPickEntryButton;
	Button contentsPickEntryButton;
	ToolStripMenuItem debugMenuItem;
	ToolStripMenuItem recentMenu;
	ToolStripSeparator debugSeparatorOne;
	ToolStripMenuItem clearRecentMenuItem;
	ToolStripSeparator debugSeparatorTwo;
	Button reloadProjectButton;
	Label processStatusLabel;
	CheckBox UseAltNameCheck;
	ToolStripMenuItem dropMissingRecentMenuItem;
	ToolStripSeparator processSeparatorOne;
	ToolStripMenuItem processListMenuItem;
	ToolStripMenuItem addFolderMenuItem;
	ToolStripMenuItem documentationMenuItem;
	ToolStripMenuItem processResumeMenuItem;
	ToolStripMenuItem processPriorityMenuItem;
	ToolStripMenuItem processAffinityMenuItem;
	ToolStripMenuItem renameIndexNodeMenuItem;
	ToolStripMenuItem processRefreshMenuItem;

	/// <summary>
	/// Set once in the constructor to the caller's array itself, not a copy; readonly fixes the
	/// reference, but the array's elements can still change.
	/// </summary>
	readonly string[] commandLineArgs;
	/// <summary>
	/// Starts as the empty string rather than null.
	/// </summary>
	string lastPreviewedFile = string.Empty;
	/// <summary>
	/// FromArgb with three arguments means red, green, blue at full alpha, so this is an opaque
	/// light red: 255, 140, 140.
	/// </summary>
	readonly Color DefaultRowColor = Color.FromArgb(255, 140, 140);
	/// <summary>
	/// The same components with red and green swapped, giving an opaque light green.
	/// </summary>
	readonly Color FoundRowColor  = Color.FromArgb(140, 255, 140);
	/// <summary>
	/// Readonly and created here, so the list object never changes; only its contents do.
	/// </summary>
	readonly List<Process> RunningProcesses = new List<Process>();
	/// <summary>
	/// Volatile, so each read on one thread sees the latest value written on another; it starts
	/// empty, not null.
	/// </summary>
	volatile string OutputText = string.Empty;
	/// <summary>
	/// The 20000 is only an initial character capacity; the builder grows past it when needed, and
	/// the figure just saves early reallocations.
	/// </summary>
	readonly StringBuilder OutputBuilder = new StringBuilder(20000);
	/// <summary>
	/// Has no initializer, so it is null until something assigns it.
	/// </summary>
	Dictionary<string, StringCollection> entryGroups;
	string ProjectFilePath;
	/// <summary>
	/// These four start null; the constructor creates none of them.
	/// </summary>
	ExternalProcess ConsoleTool;
	SplashForm aboutWindow;
	LogForm OutputForm;
	FlagOptionsForm OptionsPanel;
	/// <summary>
	/// Both start at their defaults: false and 0.
	/// </summary>
	bool isDirty;
	int nodeDepth;

	/// <summary>
	/// Controls exist before the arguments are stored, and the arguments are only kept here, not
	/// acted on.
	/// </summary>
	public MainForm(string[] argv)
	{
		InitializeComponent();
		commandLineArgs = argv;
	}
	
	/// <summary>
	/// The container is disposed only on explicit disposal, since during finalization its managed
	/// objects may already be gone; base.Dispose runs in both cases and stays last.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
