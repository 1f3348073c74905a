/*
 * Dialog offering a pattern text box, eight checkboxes that each stand for one RegexOptions flag,
 * and a timeout checkbox with its own text box. GetRegexOptions combines the checked flags into
 * one value. The pattern, the timeout checkbox and the timeout text are public fields that the
 * caller reads directly. OK closes the dialog through its DialogResult, while its Click handler
 * and the Load handler do nothing. Ignore case, culture invariant and the timeout checkbox start
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// Dialog prompting user to select options to customize regular expression search behaviors.
/// </summary>
public sealed class RegexOptionsForm : Form
{
    /// <summary>Variable needed by the Windows Forms Designer.</summary>
    private IContainer components;

    /// <summary>The Ok button.</summary>
    private Button okButton;

    /// <summary>The textbox holding the pattern.</summary>
    public TextBox PatternTextBox;
    /// <summary>
    /// Each of these eight boxes adds one flag in GetRegexOptions; only ignore case and culture
    /// invariant start checked.
    /// </summary>
    private CheckBox ignoreCaseCheckBox;
    private CheckBox ignoreWhitespaceCheckBox; 
    private CheckBox cultureInvariantCheckBox;
    private CheckBox multilineCheckBox;
    private CheckBox explicitCaptureCheckBox;
    private CheckBox singlelineCheckBox;
    private CheckBox rightToLeftCheckBox;
    private CheckBox ecmaScriptCheckBox;

    /// <summary>The checkbox that enables the timeout.</summary>
    public CheckBox UseTimeoutCheckBox;

    /// <summary>The textbox that holds the timeout value.</summary>
    public TextBox TimeoutTextBox;
    private Label timeoutLabel;

    public RegexOptionsForm()
    {
        this.InitializeComponent();
        // Taken after InitializeComponent has set ClientSize, so the designed size becomes the
        // smallest size the sizable window can be dragged to.
        this.MinimumSize = this.Size; 
    }

    /// <summary>
    /// Closes this dialog.
    /// </summary>
    /// <param name="disposing">
    /// Value indicating whether to release managed resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes this dialog.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new Button();
        PatternTextBox = new TextBox();
        ignoreCaseCheckBox = new CheckBox();
        ignoreWhitespaceCheckBox = new CheckBox();
        cultureInvariantCheckBox = new CheckBox();
        multilineCheckBox = new CheckBox();
        explicitCaptureCheckBox = new CheckBox();
        singlelineCheckBox = new CheckBox();
        rightToLeftCheckBox = new CheckBox();
        ecmaScriptCheckBox = new CheckBox();
        UseTimeoutCheckBox = new CheckBox();
        TimeoutTextBox = new TextBox();
        timeoutLabel = new Label();
        SuspendLayout();

        // 
        // okbutton
        // 
        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(329, 11);
        okButton.Name = Strings.DecodeString(-90829771);
        okButton.Size = new Size(65, 23);
        okButton.TabIndex = 1;
        okButton.Text = Strings.DecodeString(-90829771);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        // 
        // textbox1
        // 
        PatternTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        PatternTextBox.Location = new Point(12, 14);
        PatternTextBox.Name = Strings.DecodeString(-90829632);
        PatternTextBox.Size = new Size(311, 20);
        PatternTextBox.TabIndex = 3;
        PatternTextBox.Text = Strings.DecodeString(-90829604);
        PatternTextBox.TextAlign = HorizontalAlignment.Center;

        // 
        // checkbox1
        // 
        ignoreCaseCheckBox.AutoSize = true;
        ignoreCaseCheckBox.Checked = true;
        ignoreCaseCheckBox.CheckState = CheckState.Checked;
        ignoreCaseCheckBox.Location = new Point(12, 40);
        ignoreCaseCheckBox.Name = Strings.DecodeString(-90829582);
        ignoreCaseCheckBox.Size = new Size(83, 17);
        ignoreCaseCheckBox.TabIndex = 5;
        ignoreCaseCheckBox.Text = Strings.DecodeString(-90829691);
        ignoreCaseCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox2
        // 
        ignoreWhitespaceCheckBox.AutoSize = true;
        ignoreWhitespaceCheckBox.Location = new Point(12, 63);
        ignoreWhitespaceCheckBox.Name = Strings.DecodeString(-90829673);
        ignoreWhitespaceCheckBox.Size = new Size(116, 17);
        ignoreWhitespaceCheckBox.TabIndex = 6;
        ignoreWhitespaceCheckBox.Text = Strings.DecodeString(-90829637);
        ignoreWhitespaceCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox3
        // 
        cultureInvariantCheckBox.AutoSize = true;
        cultureInvariantCheckBox.Checked = true;
        cultureInvariantCheckBox.CheckState = CheckState.Checked;
        cultureInvariantCheckBox.Location = new Point(12, 86);
        cultureInvariantCheckBox.Name = Strings.DecodeString(-90830013);
        cultureInvariantCheckBox.Size = new Size(103, 17);
        cultureInvariantCheckBox.TabIndex = 7;
        cultureInvariantCheckBox.Text = Strings.DecodeString(-90829972);
        cultureInvariantCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox4
        // 
        multilineCheckBox.AutoSize = true;
        multilineCheckBox.Location = new Point(176, 40);
        multilineCheckBox.Name = Strings.DecodeString(-90829964);
        multilineCheckBox.Size = new Size(64, 17);
        multilineCheckBox.TabIndex = 8;
        multilineCheckBox.Text = Strings.DecodeString(-90830074);
        multilineCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox5
        // 
        explicitCaptureCheckBox.AutoSize = true;
        explicitCaptureCheckBox.Location = new Point(176, 86);
        explicitCaptureCheckBox.Name = Strings.DecodeString(-90830058);
        explicitCaptureCheckBox.Size = new Size(99, 17);
        explicitCaptureCheckBox.TabIndex = 9;
        explicitCaptureCheckBox.Text = Strings.DecodeString(-90830018);
        explicitCaptureCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox6
        // 
        singlelineCheckBox.AutoSize = true;
        singlelineCheckBox.Location = new Point(176, 63);
        singlelineCheckBox.Name = Strings.DecodeString(-90829883);
        singlelineCheckBox.Size = new Size(78, 17);
        singlelineCheckBox.TabIndex = 10;
        singlelineCheckBox.Text = Strings.DecodeString(-90829848);
        singlelineCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox7
        // 
        rightToLeftCheckBox.AutoSize = true;
        rightToLeftCheckBox.Location = new Point(303, 63);
        rightToLeftCheckBox.Name = Strings.DecodeString(-90829830);
        rightToLeftCheckBox.Size = new Size(88, 17);
        rightToLeftCheckBox.TabIndex = 11;
        rightToLeftCheckBox.Text = Strings.DecodeString(-90829938);
        rightToLeftCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox8
        // 
        ecmaScriptCheckBox.AutoSize = true;
        ecmaScriptCheckBox.Location = new Point(303, 86);
        ecmaScriptCheckBox.Name = Strings.DecodeString(-90829934);
        ecmaScriptCheckBox.Size = new Size(86, 17);
        ecmaScriptCheckBox.TabIndex = 12;
        ecmaScriptCheckBox.Text = Strings.DecodeString(-90829915);
        ecmaScriptCheckBox.UseVisualStyleBackColor = true;

        // 
        // checkbox9
        // 
        UseTimeoutCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        UseTimeoutCheckBox.AutoSize = true;
        UseTimeoutCheckBox.Checked = true;
        UseTimeoutCheckBox.CheckState = CheckState.Checked;
        UseTimeoutCheckBox.Location = new Point(12, 138);
        UseTimeoutCheckBox.Name = Strings.DecodeString(-90829897);
        UseTimeoutCheckBox.Size = new Size(161, 17);
        UseTimeoutCheckBox.TabIndex = 13;
        UseTimeoutCheckBox.Text = Strings.DecodeString(-90830265);

        UseTimeoutCheckBox.UseVisualStyleBackColor = true;

        // 
        // textbox2
        // 
        TimeoutTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        TimeoutTextBox.Location = new Point(329, 135);
        TimeoutTextBox.Name = Strings.DecodeString(-90830215);
        TimeoutTextBox.Size = new Size(62, 20);
        TimeoutTextBox.TabIndex = 14;
        TimeoutTextBox.Text = Strings.DecodeString(-90809050);
        TimeoutTextBox.TextAlign = HorizontalAlignment.Center;

        // 
        // label1
        // 
        timeoutLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        timeoutLabel.AutoSize = true;
        timeoutLabel.Location = new Point(241, 138);
        timeoutLabel.Name = Strings.DecodeString(-90808398);
        timeoutLabel.Size = new Size(71, 13);
        timeoutLabel.TabIndex = 15;
        timeoutLabel.Text = Strings.DecodeString(-90830326);

        // 
        // options
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(406 , 167);
        this.Controls.Add(timeoutLabel);
        this.Controls.Add(TimeoutTextBox);
        this.Controls.Add(UseTimeoutCheckBox);
        this.Controls.Add(ecmaScriptCheckBox);
        this.Controls.Add(rightToLeftCheckBox);
        this.Controls.Add(singlelineCheckBox);
        this.Controls.Add(explicitCaptureCheckBox);
        this.Controls.Add(multilineCheckBox);
        this.Controls.Add(cultureInvariantCheckBox);
        this.Controls.Add(ignoreWhitespaceCheckBox);
        this.Controls.Add(ignoreCaseCheckBox);
        this.Controls.Add(PatternTextBox);
        this.Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        MaximizeBox = false;
        this.Name = Strings.DecodeString(-90830306);
        Opacity = .9;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = Strings.DecodeString(-90830290);
        Load += new EventHandler(RegexOptionsForm_Load);

        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    /// <param name="sender">The sender object of the event.</param>
    /// <param name="e">The event arguments.</param>
    private void RegexOptionsForm_Load(Object sender, EventArgs e)
    {
        // Do nothing
    }

    /// <summary>Does nothing.</summary>
    private void OkButton_Click(Object sender, EventArgs e)
    {
        // Do nothing
    }

    /// <summary>
    /// Gets the set of options whose checkboxes are currently checked.
    /// </summary>
    /// <returns>The bitwise combination of regular expression options.</returns>
    public RegexOptions GetRegexOptions()
    {
        // Starts from None, so with no box checked the result is 0 and default matching applies.
        // Each checked box ORs in its flag; with only the initial defaults the result is
        // CultureInvariant | IgnoreCase.
        RegexOptions options = RegexOptions.None;
        if (cultureInvariantCheckBox.Checked)
        {
            options |= RegexOptions.CultureInvariant;
        }

        // If ECMAScript is combined with RightToLeft, Singleline, ExplicitCapture or
        // IgnorePatternWhitespace, the Regex constructor throws ArgumentOutOfRangeException.
        if (ecmaScriptCheckBox.Checked)
        {
            options |= RegexOptions.ECMAScript;
        }

        if (explicitCaptureCheckBox.Checked)
        {
            options |= RegexOptions.ExplicitCapture;
        }

        if (ignoreCaseCheckBox.Checked)
        {
            options |= RegexOptions.IgnoreCase;
        }

        if (ignoreWhitespaceCheckBox.Checked)
        {
            options |= RegexOptions.IgnorePatternWhitespace;
        }

        if (multilineCheckBox.Checked)
        {
            // Multiline makes ^ and $ match at line breaks, while Singleline lets . match a
            // newline; the two are independent and can both be set.
            options |= RegexOptions.Multiline;
        }

        if (rightToLeftCheckBox.Checked)
        {
            // RightToLeft makes matching scan from the end of the input toward its start.
            options |= RegexOptions.RightToLeft;
        }

        if (singlelineCheckBox.Checked)
        {
            options |= RegexOptions.Singleline;
        }

        return options;
    }
}
