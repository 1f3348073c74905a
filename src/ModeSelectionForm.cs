/*
 * Dialog with four radio buttons; clicking OK sets SelectedMode to the SearchMode of the checked
 * button. Load checks the each-word button so that a choice is always preset. The OK and Cancel
 * buttons close the dialog through their DialogResult. SelectedMode holds UpperCase, the enum's
 * zero value, until OK assigns it, so after Cancel it keeps its earlier value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>Case change applied to the selected node texts, one per radio button.</summary>
public enum SearchMode { UpperCase, LowerCase, EachWord, FirstWord }

/// <summary>
/// Dialog prompting the user to choose a search mode.
/// </summary>
public sealed class ModeSelectionForm : Form
{
    /// <summary>Type of transformation to perform.</summary>
    public SearchMode SelectedMode;

    /// <summary>Variable needed by the Windows Forms Designer.</summary>
    private IContainer components;

    /// <summary>Mode group box.</summary>
    private GroupBox modeGroupBox;

    /// <summary>
    /// All four buttons sit in modeGroupBox, so checking one unchecks the others.
    /// </summary>
    private RadioButton upperCaseRadioButton;

    private RadioButton firstWordRadioButton;

    private RadioButton eachWordRadioButton;

    private RadioButton lowerCaseRadioButton;

    /// <summary>The Cancel button.</summary>
    private Button cancelButton;

    /// <summary>The Ok button.</summary>
    private Button okButton;

    public ModeSelectionForm()
    {
        this.InitializeComponent();
    }

    /// <summary>Sets the default radio button as checked.</summary>
    private void ModeSelectionForm_Load(Object sender, System.EventArgs e)
    {
        // Runs when the dialog is first shown; because the user cannot uncheck every button in the
        // group, one of the branches in OkButton_Click then applies.
        eachWordRadioButton.Checked = true;
    }

    /// <summary>Sets checked behavior accordingly.</summary>
    private void OkButton_Click(Object sender, EventArgs e)
    {
        // The buttons are tested in group order and the first checked one returns, so the later
        // tests run only when an earlier button is unchecked.
        if (upperCaseRadioButton.Checked)
        {
            SelectedMode = SearchMode.UpperCase;
            return;
        }

        if (lowerCaseRadioButton.Checked)
        {
            SelectedMode = SearchMode.LowerCase;
            return;
        }

        if (eachWordRadioButton.Checked)
        {
            SelectedMode = SearchMode.EachWord;
            return;
        }

        if (firstWordRadioButton.Checked)
        {
            SelectedMode = SearchMode.FirstWord;
            return;
        }
    }

    /// <summary>
    /// Closes this dialog box.
    /// </summary>
    /// <param name="disposing">
    /// Value indicating whether to release managed resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes this dialog.
    /// </summary>
    private void InitializeComponent()
    {
        modeGroupBox = new GroupBox();
        firstWordRadioButton = new RadioButton();
        eachWordRadioButton = new RadioButton();
        lowerCaseRadioButton = new RadioButton();
        upperCaseRadioButton = new RadioButton();
        cancelButton = new Button();
        okButton = new Button();
        modeGroupBox.SuspendLayout();
        SuspendLayout();

        // 
        // groupbox1
        // 
        modeGroupBox.Controls.Add(firstWordRadioButton);
        modeGroupBox.Controls.Add(eachWordRadioButton);
        modeGroupBox.Controls.Add(lowerCaseRadioButton);
        modeGroupBox.Controls.Add(upperCaseRadioButton);
        modeGroupBox.Location = new Point(12, 12);
        modeGroupBox.Name = Strings.DecodeString(-90808640);
        modeGroupBox.Size = new Size(227, 135);
        modeGroupBox.TabIndex = 0;
        modeGroupBox.TabStop = false;
        modeGroupBox.Text = Strings.DecodeString(-90809482);

        // 
        // radiobutton4
        // 
        firstWordRadioButton.AutoSize = true;
        firstWordRadioButton.Location = new Point(23, 92);
        firstWordRadioButton.Name = Strings.DecodeString(-90809572);
        firstWordRadioButton.Size = new Size(163, 17);
        firstWordRadioButton.TabIndex = 3;
        firstWordRadioButton.TabStop = true;
        firstWordRadioButton.Text = Strings.DecodeString(-90809562);
        firstWordRadioButton.UseVisualStyleBackColor = true;

        // 
        // radiobutton3
        // 
        eachWordRadioButton.AutoSize = true;
        eachWordRadioButton.Location = new Point(23, 70);
        eachWordRadioButton.Name = Strings.DecodeString(-90809378);
        eachWordRadioButton.Size = new Size(127, 17);
        eachWordRadioButton.TabIndex = 2;
        eachWordRadioButton.TabStop = true;
        eachWordRadioButton.Text = Strings.DecodeString(-90809372);
        eachWordRadioButton.UseVisualStyleBackColor = true;

        // 
        // radiobutton2
        // 
        lowerCaseRadioButton.AutoSize = true;
        lowerCaseRadioButton.Location = new Point(23, 47);
        lowerCaseRadioButton.Name = Strings.DecodeString(-90809469);
        lowerCaseRadioButton.Size = new Size(73, 17);
        lowerCaseRadioButton.TabIndex = 1;
        lowerCaseRadioButton.TabStop = true;
        lowerCaseRadioButton.Text = Strings.DecodeString(-90809449);
        lowerCaseRadioButton.UseVisualStyleBackColor = true;

        // 
        // radiobutton1
        // 
        upperCaseRadioButton.AutoSize = true;
        upperCaseRadioButton.Location = new Point(23, 24);
        upperCaseRadioButton.Name = Strings.DecodeString(-90809433);
        upperCaseRadioButton.Size = new Size(90, 17);
        upperCaseRadioButton.TabIndex = 0;
        upperCaseRadioButton.TabStop = true;
        upperCaseRadioButton.Text = Strings.DecodeString(-90809781);
        upperCaseRadioButton.UseVisualStyleBackColor = true;

        // 
        // cancelbutton
        // 
        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(263, 124);
        cancelButton.Name = Strings.DecodeString(-90808352);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = Strings.DecodeString(-90809236);
        cancelButton.UseVisualStyleBackColor = true;

        // 
        // okbutton
        // 
        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(263, 95);
        okButton.Name = Strings.DecodeString(-90808436);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = Strings.DecodeString(-90809223);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        // 
        // replacement
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(350, 161);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        Controls.Add(modeGroupBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        this.Name = Strings.DecodeString(-90809765);
        Opacity = .9;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = Strings.DecodeString(-90809748);
        TopMost = true;
        Load += new EventHandler(ModeSelectionForm_Load);

        modeGroupBox.ResumeLayout(false);
        modeGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }
}
