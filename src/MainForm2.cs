using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;

public sealed partial class MainForm2 : Form
{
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
	ToolStrip browserToolStrip;
	ToolStripButton browserBackButton;
	ToolStripButton browserForwardButton;
	MenuStrip mainMenu;
	ToolStripMenuItem fileMenu;
	ToolStripMenuItem editMenu;
	ToolStripMenuItem toolsMenu;
	ToolStripButton refreshButton;
	ToolStripStatusLabel statusLabel;
	ToolStripMenuItem helpMenu;
	ToolStrip mainToolStrip;
	ToolStripButton newButton;
	ToolStripButton openButton;
	ToolStripButton saveButton;
	ImageList toolImages;
	ToolStripSeparator firstToolSeparator;
	ToolStripSeparator secondToolSeparator;
	ToolStripButton stopButton;
	TabPage processTab;
	ComboBox PresetCombo;
	Label processFilterLabel;
	ComboBox LevelCombo;
	TextBox ParamText;
	Label processSearchLabel;
	Label processCountLabel;
	TextBox NameText;
	Label processNameLabel;
	Button processKillButton;
	TabPage PathTab;
	CheckBox EnableOptionACheck;
	CheckBox EnableOptionBCheck;
	CheckBox EnableOptionCCheck;
	CheckBox EnableOptionDCheck;
	Button applyOptionsButton;
	TextBox OutputNameText;
	Label optionsPathLabel;
	CheckBox EnableOptionECheck;
	Button browsePathButton;
	public TextBox ProjectNameText;
	Label outputLabel;
	Button runButton;
	TextBox ExtraPathText;
	Label commandLabel;
	Button clearButton;
	TextBox IncludePathText;
	Label urlLabel;
	Button goButton;
	TextBox IncludeNameText;
	Label logLabel;
	Button copyButton;
	TextBox ExecutablePathText;
	Label notesLabel;
	ToolStripButton logButton;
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
	ToolStripButton exportButton;
	GripSplitContainer secondaryStore;
	ToolStripMenuItem viewMenu;
	ToolStripMenuItem windowMenu;
	ReorderableTreeView OutlineTree;
	ContextMenuStrip entryContextMenu;
	ToolStripMenuItem copyEntryMenuItem;
	ToolStripMenuItem pasteEntryMenuItem;
	ToolStripMenuItem deleteEntryMenuItem;
	ToolStripMenuItem renameEntryMenuItem;
	ToolStripMenuItem selectAllMenuItem;
	ToolStripMenuItem openFileMenuItem;
	ToolStripMenuItem saveFileMenuItem;
	ToolStripMenuItem exitMenuItem;
	ToolStripMenuItem aboutMenuItem;
	ToolStripMenuItem settingsMenuItem;
	ToolStripMenuItem restartMenuItem;
	ToolStripButton quickStartButton;
	ToolStripMenuItem reloadMenuItem;
	ToolStripMenuItem closeMenuItem;
	ToolStripSeparator contextSeparatorOne;
	ToolStripSeparator contextSeparatorTwo;
	ToolStripMenuItem moveUpMenuItem;
	ToolStripMenuItem moveDownMenuItem;
	ImageList contextImages;
	ToolStripSeparator contextSeparatorThree;
	ContextMenuStrip pageContextMenu;
	ToolStripMenuItem pageNewMenuItem;
	ToolStripSeparator pageSeparatorOne;
	ToolStripMenuItem pageCloseMenuItem;
	TextBox detailTextBox;
	Label detailLabel;
	TextBox detailValueTextBox;
	Label detailValueLabel;
	GroupBox detailGroup;
	GroupBox filterGroup;
	ToolStripMenuItem filterMenuItem;
	Button filterApplyButton;
	ToolStripComboBox toolStripZoomCombo;
	ToolStripLabel toolStripZoomLabel;
	ToolStripSeparator thirdToolSeparator;
	ToolStripSeparator fourthToolSeparator;
	ToolStripMenuItem recentMenuItem;
	ToolStripMenuItem recentFileOneMenuItem;
	ToolStripMenuItem recentFileTwoMenuItem;
	ToolStripMenuItem recentFileThreeMenuItem;
	ToolStripMenuItem recentFileFourMenuItem;
	ToolStripMenuItem historyMenuItem;
	ToolStripMenuItem historyBackMenuItem;
	ToolStripMenuItem historyForwardMenuItem;
	ToolStripMenuItem bookmarksMenuItem;
	ToolStripMenuItem addBookmarkMenuItem;
	ToolStripMenuItem removeBookmarkMenuItem;
	ToolStripMenuItem bookmarkListMenuItem;
	ToolStripMenuItem exportMenuItem;
	ToolStripMenuItem importMenuItem;
	ToolStripMenuItem printMenuItem;
	ContextMenuStrip browserContextMenu;
	ToolStripMenuItem browserCopyMenuItem;
	ToolStripMenuItem browserPasteMenuItem;
	ToolStripMenuItem browserCutMenuItem;
	ToolStripMenuItem browserUndoMenuItem;
	ToolStripSeparator browserSeparatorOne;
	ToolStripMenuItem browserRedoMenuItem;
	ToolStripMenuItem browserFindMenuItem;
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
	Button openUrlButton;
	Button closeUrlButton;
	ToolStripMenuItem debugMenuItem;
	ToolStripMenuItem debugStartMenuItem;
	ToolStripSeparator debugSeparatorOne;
	ToolStripMenuItem debugStopMenuItem;
	ToolStripSeparator debugSeparatorTwo;
	Button processStartButton;
	Label processStatusLabel;
	CheckBox UseAltNameCheck;
	ToolStripMenuItem processMenuItem;
	ToolStripSeparator processSeparatorOne;
	ToolStripMenuItem processListMenuItem;
	ToolStripMenuItem processKillMenuItem;
	ToolStripMenuItem processSuspendMenuItem;
	ToolStripMenuItem processResumeMenuItem;
	ToolStripMenuItem processPriorityMenuItem;
	ToolStripMenuItem processAffinityMenuItem;
	ToolStripMenuItem processDetailsMenuItem;
	ToolStripMenuItem processRefreshMenuItem;

	/// <summary>
	/// Readonly, so it can only be set in the constructor. It holds the array passed in, not a
	/// copy.
	/// </summary>
	readonly string[] commandLineArgs;
	/// <summary>
	/// Starts as an empty string rather than null, so comparisons and concatenation need no null
	/// check.
	/// </summary>
	string lastMessage = string.Empty;
	/// <summary>
	/// The light red row colour, with red kept at 255 and green and blue at 140.
	/// </summary>
	readonly Color DefaultRowColor = Color.FromArgb(255, 140, 140);
	/// <summary>
	/// The light green counterpart, with only the red and green channels swapped from the colour
	/// above.
	/// </summary>
	readonly Color FoundRowColor  = Color.FromArgb(140, 255, 140);
	/// <summary>
	/// List&lt;T&gt; is not thread-safe. Add, remove or enumerate it from one thread, or under a
	/// lock.
	/// </summary>
	readonly List<Process> RunningProcesses = new List<Process>();
	/// <summary>
	/// Marked volatile so a write from one thread is seen by reads on another, but only the
	/// reference swap is atomic; appending to the old text and storing it back can still lose text
	/// if two threads do it at once.
	/// </summary>
	volatile string OutputText = string.Empty;
	/// <summary>
	/// The initial capacity of 20000 characters only avoids early reallocations; the builder still
	/// grows past it. StringBuilder is not thread-safe, so appends from more than one thread need a
	/// lock.
	/// </summary>
	readonly StringBuilder OutputBuilder = new StringBuilder(20000);
	/// <summary>
	/// Stays null until assigned, so any read before then must check for null.
	/// </summary>
	Dictionary<string, StringCollection> entryGroups;
	string InitialDirectory;
	ExternalProcess WindowStatePersistence;
	SplashForm pageLoader;
	LogForm OutputForm;
	FlagOptionsForm OptionsPanel;
	bool isDirty;
	int selectedIndex;

	public MainForm2(string[] argv)
	{
		// Builds the designer controls first, so they exist before any later setup touches them.
		InitializeComponent();
		commandLineArgs = argv;
	}
	
	/// <summary>
	/// The standard Windows Forms dispose pattern. When disposing is false, only base cleanup runs
	/// and managed members are left alone.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// components stays null when the designer created no component that needs disposal, so it
		// is checked first.
		if (disposing && components != null) {
			components.Dispose();
		}
		// Always called, even when components is null, so the form releases its own window handle
		// and child controls.
		base.Dispose(disposing);
	}
}
