/*
 * Dialog for the import options: an open mode, a display level and a memory size in KB. OK copies
 * them into the public Mode, Level and Limit fields, which stay Page, File and 0 otherwise. The
 * accepted choices are also kept in static fields and restored on Load, so a later instance in the
 * same process starts from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// What the import reads, and at which level.
public enum Mode { Page, Content }
public enum Level { File, Folder }

// Options form.
public sealed class SettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button cancelButton;
    private Button okButton;
    private NumericUpDown memoryBox;
    private ComboBox typeBox;
    private ComboBox displayBox;
    private Label label1;
    private Label label2;
    private Label label3;
    public CheckBox EnabledCheck;

    public Mode Mode;
    public Level Level;
    public int Limit;

    public SettingsForm()
    {
        InitializeComponent();
        typeBox.SelectedValueChanged += TypeBox_SelectedValueChanged;
        // Both lists start disabled, and no code in this class enables them.
        typeBox.Enabled = false;
        displayBox.Enabled = false;
    }

    /// <summary>
    /// Static, so every instance shares them; 95 matches the memory box's initial value.
    /// </summary>
    private static int inputValue = 95;
    private static int typeValue = 0;
    private static int listValue = 0;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // Create components.
    private void InitializeComponent()
    {
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.memoryBox = new System.Windows.Forms.NumericUpDown();
        this.EnabledCheck = new CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.memoryBox)).BeginInit();
        this.SuspendLayout();

        // memoryBox
        this.memoryBox.Location = new System.Drawing.Point(132, 39);
        this.memoryBox.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
        this.memoryBox.Name = "memoryBox";
        this.memoryBox.Size = new System.Drawing.Size(225, 20);
        this.memoryBox.TabIndex = 3;
        this.memoryBox.Value = new decimal(new int[] { 95, 0, 0, 0 });

        this.typeBox = new System.Windows.Forms.ComboBox();
        typeBox.FormattingEnabled = true;
        typeBox.Items.AddRange(new object[] { "Page", "Content" });
        typeBox.Name = "contentBox";
        typeBox.Location = new System.Drawing.Point(132, 12);
        typeBox.Size = new System.Drawing.Size(225, 21);
        typeBox.TabIndex = 4;
        typeBox.DropDownStyle = ComboBoxStyle.DropDownList;

        this.displayBox = new ComboBox();
        displayBox.FormattingEnabled = true;
        displayBox.Items.AddRange(new object[] { "File", "Folder" });
        displayBox.Name = "displayBox";
        displayBox.Location = new System.Drawing.Point(132, 65);
        displayBox.Size = new System.Drawing.Size(225, 21);
        displayBox.TabIndex = 5;
        displayBox.DropDownStyle = ComboBoxStyle.DropDownList;

        this.label1 = new System.Windows.Forms.Label();
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 15);
        label1.Name = "explainLabel";
        label1.Size = new System.Drawing.Size(65, 13);
        label1.TabIndex = 6;
        label1.Text = "Open As:";

        this.label2 = new Label();
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 68);
        label2.Name = "languageLabel";
        label2.Size = new System.Drawing.Size(75, 13);
        label2.TabIndex = 7;
        label2.Text = "Display As:";

        this.label3 = new System.Windows.Forms.Label();
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 41);
        label3.Name = "memoryLabel";
        label3.Size = new System.Drawing.Size(93, 13);
        label3.TabIndex = 8;
        label3.Text = "Memory Size (KB):";

        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(396, 41);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(396, 12);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = "&OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);

        // EnabledCheck
        this.EnabledCheck.AutoSize = true;
        this.EnabledCheck.Checked = true;
        this.EnabledCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.EnabledCheck.Location = new System.Drawing.Point(132, 92);
        this.EnabledCheck.Name = "useForFilesCheckBox";
        this.EnabledCheck.Size = new System.Drawing.Size(221, 17);
        this.EnabledCheck.TabIndex = 9;
        this.EnabledCheck.Text = "Use these settings to open new CHM files.";
        this.EnabledCheck.UseVisualStyleBackColor = true;

        // Assemble.
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(483, 119);
        this.Controls.Add(this.EnabledCheck);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.displayBox);
        this.Controls.Add(this.typeBox);
        this.Controls.Add(this.memoryBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "GridDialog";
        this.Opacity = 0.9D;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "File Listings";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.SettingsForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.memoryBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    // combobox value changed.
    // Enable or disable the memory size box.
    private void TypeBox_SelectedValueChanged(object sender, EventArgs e)
    {
        // Index 0 (Page) disables the memory size; any other index, including -1, enables it.
        if (typeBox.SelectedIndex == 0) // Page
        {
            memoryBox.Enabled = false;
        }
        else
        {
            memoryBox.Enabled = true;
        }
    }

    // Set the initial values.
    private void SettingsForm_Load(object sender, EventArgs e)
    {
        memoryBox.Value = inputValue;
        typeBox.SelectedIndex = typeValue;
        displayBox.SelectedIndex = listValue;
        // Called directly so the memory box follows the restored type.
        TypeBox_SelectedValueChanged(this, EventArgs.Empty);
    }

    // OK button click.
    private void OkButton_Click(object sender, EventArgs e)
    {
        typeValue = typeBox.SelectedIndex;
        // An index outside 0..1, such as -1, beeps and leaves Mode unchanged.
        if (typeValue == 0)
        {
            Mode = Mode.Page;
        }
        else if (typeValue == 1)
        {
            Mode = Mode.Content;
        }
        else
        {
            Console.Beep();
        }

        listValue = displayBox.SelectedIndex;
        if (listValue == 0)
        {
            Level = Level.File;
        }
        else if (listValue == 1)
        {
            Level = Level.Folder;
        }
        else
        {
            Console.Beep();
        }

        // The minimum of 50 and NumericUpDown's default maximum of 100 keep Limit within 50..100.
        Limit = (int)memoryBox.Value;
        inputValue = Limit;
    }
}
