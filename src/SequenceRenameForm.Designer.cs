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
        int.TryParse(startNumberTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out StartNumber);
        int.TryParse(digitsTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Digits);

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
        optionGroupBox = new GroupBox();
        replaceRadioButton = new RadioButton();
        appendRadioButton = new RadioButton();
        prependRadioButton = new RadioButton();
        overwriteRadioButton = new RadioButton();
        startNumberLabel = new Label();
        digitsLabel = new Label();
        startNumberTextBox = new TextBox();
        digitsTextBox = new TextBox();
        infoLabel = new Label();
        optionGroupBox.SuspendLayout();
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

        startNumberLabel.AutoSize = true;
        startNumberLabel.Location = new Point(12, 67);
        startNumberLabel.Name = "startNumberLabel";
        startNumberLabel.TabIndex = 4;
        startNumberLabel.Text = "Start at:";

        startNumberTextBox.Location = new Point(90, 64);
        startNumberTextBox.Name = "startNumberTextBox";
        startNumberTextBox.Size = new Size(60, 20);
        startNumberTextBox.TabIndex = 5;
        startNumberTextBox.Text = "1";

        digitsLabel.AutoSize = true;
        digitsLabel.Location = new Point(170, 67);
        digitsLabel.Name = "digitsLabel";
        digitsLabel.TabIndex = 6;
        digitsLabel.Text = "Digits:";

        digitsTextBox.Location = new Point(280, 64);
        digitsTextBox.Name = "digitsTextBox";
        digitsTextBox.Size = new Size(60, 20);
        digitsTextBox.TabIndex = 7;
        digitsTextBox.Text = "1";

        optionGroupBox.Controls.Add(replaceRadioButton);
        optionGroupBox.Controls.Add(appendRadioButton);
        optionGroupBox.Controls.Add(prependRadioButton);
        optionGroupBox.Controls.Add(overwriteRadioButton);
        optionGroupBox.Location = new Point(12, 92);
        optionGroupBox.Name = "optionGroupBox";
        optionGroupBox.Size = new Size(328, 70);
        optionGroupBox.TabIndex = 8;
        optionGroupBox.TabStop = false;
        optionGroupBox.Text = "Counter";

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
        Controls.Add(startNumberLabel);
        Controls.Add(startNumberTextBox);
        Controls.Add(digitsLabel);
        Controls.Add(digitsTextBox);
        Controls.Add(optionGroupBox);
        Controls.Add(infoLabel);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "SequenceRenameForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Rename with counter";

        optionGroupBox.ResumeLayout(false);
        optionGroupBox.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
