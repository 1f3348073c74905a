using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>What the counter text does to each selected node's text.</summary>
public enum SearchOptions { Replace, Append, Prepend, Overwrite }

public sealed partial class SequenceRenameForm
{
    public string GetFindText()
    {
        return Pattern;
    }

    public string GetReplaceText()
    {
        return Replacement;
    }

    public int GetStartNumber()
    {
        return StartNumber;
    }

    public int GetDigits()
    {
        return Digits;
    }

    public SearchOptions GetOption()
    {
        return Options;
    }

    /// <summary>Takes what was entered into the public fields.</summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        Pattern = patternTextBox.Text;
        Replacement = replacementTextBox.Text;
        int.TryParse(startTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out StartNumber);
        int.TryParse(lengthTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Digits);

        if (appendRadioButton.Checked)
            Options = SearchOptions.Append;
        else if (prependRadioButton.Checked)
            Options = SearchOptions.Prepend;
        else if (overwriteRadioButton.Checked)
            Options = SearchOptions.Overwrite;
        else
            Options = SearchOptions.Replace;
    }

    /// <summary>
    /// Initializes this dialog.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new Button();
        cancelButton = new Button();
        patternTextBox = new TextBox();
        replacementTextBox = new TextBox();
        patternLabel = new Label();
        replacementLabel = new Label();
        scopeGroupBox = new GroupBox();
        replaceRadioButton = new RadioButton();
        appendRadioButton = new RadioButton();
        prependRadioButton = new RadioButton();
        overwriteRadioButton = new RadioButton();
        startLabel = new Label();
        lengthLabel = new Label();
        startTextBox = new TextBox();
        lengthTextBox = new TextBox();
        infoLabel = new Label();
        scopeGroupBox.SuspendLayout();
        SuspendLayout();

        patternLabel.AutoSize = true;
        patternLabel.Location = new Point(12, 15);
        patternLabel.Name = "patternLabel";
        patternLabel.TabIndex = 0;
        patternLabel.Text = "Find:";

        patternTextBox.Location = new Point(90, 12);
        patternTextBox.Name = "patternTextBox";
        patternTextBox.Size = new Size(250, 20);
        patternTextBox.TabIndex = 1;

        replacementLabel.AutoSize = true;
        replacementLabel.Location = new Point(12, 41);
        replacementLabel.Name = "replacementLabel";
        replacementLabel.TabIndex = 2;
        replacementLabel.Text = "Replace with:";

        replacementTextBox.Location = new Point(90, 38);
        replacementTextBox.Name = "replacementTextBox";
        replacementTextBox.Size = new Size(250, 20);
        replacementTextBox.TabIndex = 3;

        startLabel.AutoSize = true;
        startLabel.Location = new Point(12, 67);
        startLabel.Name = "startLabel";
        startLabel.TabIndex = 4;
        startLabel.Text = "Start at:";

        startTextBox.Location = new Point(90, 64);
        startTextBox.Name = "startTextBox";
        startTextBox.Size = new Size(60, 20);
        startTextBox.TabIndex = 5;
        startTextBox.Text = "1";

        lengthLabel.AutoSize = true;
        lengthLabel.Location = new Point(170, 67);
        lengthLabel.Name = "lengthLabel";
        lengthLabel.TabIndex = 6;
        lengthLabel.Text = "Digits:";

        lengthTextBox.Location = new Point(280, 64);
        lengthTextBox.Name = "lengthTextBox";
        lengthTextBox.Size = new Size(60, 20);
        lengthTextBox.TabIndex = 7;
        lengthTextBox.Text = "1";

        scopeGroupBox.Controls.Add(replaceRadioButton);
        scopeGroupBox.Controls.Add(appendRadioButton);
        scopeGroupBox.Controls.Add(prependRadioButton);
        scopeGroupBox.Controls.Add(overwriteRadioButton);
        scopeGroupBox.Location = new Point(12, 92);
        scopeGroupBox.Name = "scopeGroupBox";
        scopeGroupBox.Size = new Size(328, 70);
        scopeGroupBox.TabIndex = 8;
        scopeGroupBox.TabStop = false;
        scopeGroupBox.Text = "Counter";

        replaceRadioButton.AutoSize = true;
        replaceRadioButton.Location = new Point(15, 20);
        replaceRadioButton.Name = "replaceRadioButton";
        replaceRadioButton.TabIndex = 0;
        replaceRadioButton.Text = "Replace";

        appendRadioButton.AutoSize = true;
        appendRadioButton.Location = new Point(170, 20);
        appendRadioButton.Name = "appendRadioButton";
        appendRadioButton.TabIndex = 1;
        appendRadioButton.Text = "Append";

        prependRadioButton.AutoSize = true;
        prependRadioButton.Location = new Point(15, 44);
        prependRadioButton.Name = "prependRadioButton";
        prependRadioButton.TabIndex = 2;
        prependRadioButton.Text = "Prepend";

        overwriteRadioButton.AutoSize = true;
        overwriteRadioButton.Location = new Point(170, 44);
        overwriteRadioButton.Name = "overwriteRadioButton";
        overwriteRadioButton.TabIndex = 3;
        overwriteRadioButton.Text = "Overwrite";

        infoLabel.Location = new Point(12, 170);
        infoLabel.Name = "infoLabel";
        infoLabel.Size = new Size(328, 30);
        infoLabel.TabIndex = 9;
        infoLabel.Text = "The counter replaces its token in the find and replace texts.";

        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(184, 206);
        okButton.Name = "okButton";
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 10;
        okButton.Text = "OK";
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(265, 206);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 11;
        cancelButton.Text = "Cancel";
        cancelButton.UseVisualStyleBackColor = true;

        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(352, 241);
        Controls.Add(patternLabel);
        Controls.Add(patternTextBox);
        Controls.Add(replacementLabel);
        Controls.Add(replacementTextBox);
        Controls.Add(startLabel);
        Controls.Add(startTextBox);
        Controls.Add(lengthLabel);
        Controls.Add(lengthTextBox);
        Controls.Add(scopeGroupBox);
        Controls.Add(infoLabel);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "SequenceRenameForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Rename with counter";

        scopeGroupBox.ResumeLayout(false);
        scopeGroupBox.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
