/*
 * Shows a dialog where the user picks one entry from a combo box, then splits the picked entry
 * into a name and a value. The constructor puts a fixed first item in the list and adds the
 * entries extracted from the path with its anchor removed. It then preselects the entry that
 * matches the path's anchor. Clicking OK parses the selection into SelectedName and SelectedValue,
 * which the caller reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ItemPickerForm : Form
{
    /// <summary>Variable needed by the Windows Forms Designer.</summary>
    private IContainer components;

    /// <summary>Cancel button.</summary>
    private Button cancelButton;

    /// <summary>OK button.</summary>
    private Button okButton;

    /// <summary>Dropdown box listing the entries read from the file.</summary>
    private ComboBox entriesComboBox;

    /// <summary>Descriptive label.</summary>
    private Label descriptionLabel;

    /// <summary>Checkbox to remember the choice.</summary>
    public CheckBox RememberChoiceCheckBox;

    /// <summary>Name part of the chosen entry.</summary>
    public string SelectedName;

    /// <summary>Value part of the chosen entry.</summary>
    public string SelectedValue;

    public ItemPickerForm(string pathName)
    {
        this.InitializeComponent();
        // Item 0 is the default selection, and OkButton_Click treats it as the no-choice item by
        // clearing both results.
        entriesComboBox.Items.Add(Strings.DecodeString(-90808909));
        entriesComboBox.SelectedIndex = 0;

        string anchorName = HtmlLinkUtil.GetAnchorName(pathName);
        string pagePath = HtmlLinkUtil.StripAnchor(pathName);
        System.Collections.Specialized.StringCollection entries = HtmlLinkUtil.ExtractParamEntries(pagePath);

        foreach (string entry in entries)
        {
            entriesComboBox.Items.Add(entry.Replace(Strings.DecodeString(-90809280), Strings.DecodeString(-90809255)));
        }

        // Every item is tested, so when several start with the anchor name plus the decoded
        // suffix, the last of them stays selected; when none match, item 0 stays selected.
        foreach (string item in entriesComboBox.Items)
        {
            if (item.StartsWith(anchorName + Strings.DecodeString(-90809260)))
            {
                entriesComboBox.SelectedItem = item;
            }
        }
    }

    /// <summary>
    /// Disposes this dialog.
    /// </summary>
    /// <param name="disposing">Value indicating whether to release managed resources.</param>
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
        cancelButton = new Button();
        okButton = new Button();
        entriesComboBox = new ComboBox();
        descriptionLabel = new Label();
        RememberChoiceCheckBox = new CheckBox();
        this.SuspendLayout();

        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(378, 41);
        cancelButton.Name = Strings.DecodeString(-90808352);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = Strings.DecodeString(-90809236);
        cancelButton.UseVisualStyleBackColor = true;

        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(378, 12);
        okButton.Name = Strings.DecodeString(-90808436);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = Strings.DecodeString(-90809223);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        entriesComboBox.DropDownHeight = 150;
        entriesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        entriesComboBox.FormattingEnabled = true;
        entriesComboBox.IntegralHeight = false;
        entriesComboBox.Location = new Point(12, 12);
        entriesComboBox.Name = Strings.DecodeString(-90809230);
        entriesComboBox.Size = new Size(356, 21);
        entriesComboBox.TabIndex = 3;

        descriptionLabel.Location = new Point(9, 40);
        descriptionLabel.Name = Strings.DecodeString(-90808398);
        descriptionLabel.Size = new Size(359, 34);
        descriptionLabel.TabIndex = 4;
        descriptionLabel.Text = Strings.DecodeString(-90809342);

        RememberChoiceCheckBox.AutoSize = true;
        RememberChoiceCheckBox.Location = new Point(26, 78);
        RememberChoiceCheckBox.Name = Strings.DecodeString(-90809089);
        RememberChoiceCheckBox.Size = new Size(349, 17);
        RememberChoiceCheckBox.TabIndex = 5;
        RememberChoiceCheckBox.Text = Strings.DecodeString(-90809215);

        RememberChoiceCheckBox.UseVisualStyleBackColor = true;
        AcceptButton = okButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(465, 102);
        this.Controls.Add(RememberChoiceCheckBox);
        this.Controls.Add(descriptionLabel);
        this.Controls.Add(entriesComboBox);
        this.Controls.Add(okButton);
        this.Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        this.Name = Strings.DecodeString(-90809507);
        Opacity = .9;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = Strings.DecodeString(-90809500);
        TopMost = true;
        Load += new EventHandler(ItemPickerForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Empty handler attached to Load, so nothing further happens when the dialog is shown.
    /// </summary>
    private void ItemPickerForm_Load(object sender , EventArgs e)
    {}

    /// <summary>
    /// The OK button's DialogResult closes the dialog with OK even when this handler beeps, so in
    /// that case SelectedName and SelectedValue keep whatever they held before.
    /// </summary>
    private void OkButton_Click(object sender , EventArgs e)
    {
        try
        {
            string macroSpec = (string)entriesComboBox.SelectedItem;
            // Example: for "name:123value" the colon is at index 4, so SelectedName is "name" and
            // SelectedValue, read from index 8, is "value"; the three characters after the colon
            // are skipped.
            int separatorIndex = macroSpec.IndexOf(':');
            int lastIndex = macroSpec.Length;

            if (separatorIndex == -1 || macroSpec == Strings.DecodeString(-90808909))
            {
                SelectedName = string.Empty;
                SelectedValue = string.Empty;
                return;
            }

            if (separatorIndex != lastIndex)
            {
                SelectedName = macroSpec.Substring(0, separatorIndex);
                SelectedValue = macroSpec.Substring(separatorIndex + 4);
            }
        }

        catch(System.Exception)
        {
            // Reached when there is no selection, or when the selection ends before the colon
            // index plus 4 and Substring throws.
            System.Console.Beep();
            return;
        }
    }
}
