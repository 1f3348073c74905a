using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Dialog prompting user to enter query and replacement patterns.
/// </summary>
public sealed partial class SequenceRenameForm : Form
{
    /// <summary>Variable needed by the Windows Forms Designer.</summary>
    private IContainer components;

    private Button okButton;

    private Button cancelButton;

    private TextBox patternTextBox;

    private TextBox replacementTextBox;
    private Label patternLabel;
    private Label replacementLabel;
    private RadioButton replaceRadioButton;
    private RadioButton appendRadioButton;
    private GroupBox optionGroupBox;
    private RadioButton prependRadioButton;
    private RadioButton overwriteRadioButton;
    private Label startNumberLabel;
    private Label digitsLabel;
    private TextBox startNumberTextBox;
    private TextBox digitsTextBox;
    private Label infoLabel;

    /// <summary>
    /// Public fields that the caller reads after the dialog closes.
    /// </summary>
    public int StartNumber; 
    public int Digits;
    public SearchOptions Options;
    public string Pattern;
    public string Replacement;

    public SequenceRenameForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Releases the resources used by this dialog.
    /// </summary>
    /// <param name="disposing">Value specifying whether to release managed resources.</param>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no components, hence the check.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Focuses and selects the pattern text when the dialog is shown.
    /// </summary>
    /// <param name="e">Arguments to show operation.</param>
    protected override void OnShown(EventArgs e)
    {
        // Focusing and selecting the whole pattern lets typing replace the previous one. The option
        // resets to Replace on every showing, so another choice never carries over.
        patternTextBox.Focus();
        patternTextBox.Select(0, patternTextBox.Text.Length);
        replaceRadioButton.Checked = true;
        base.OnShown(e);
    }
}
