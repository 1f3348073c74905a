/*
 * Dialog for choosing a source folder inside initialPath and an exclusion list. The caller sets
 * initialPath before showing it, and Load copies it into pathBox. Every path edit revalidates and
 * turns OK on or off, and the caller reads the public boxes and check boxes after the dialog
 * closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

public sealed class OptionsForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button btCancel;
    private Button btOK;
    private Button btInputDir;
    private Label labelSourcePath;
    private Label labelOutPath;
    public CheckBox useFilterCheck;
    public TextBox filterBox;
    public CheckBox includeFoldersCheck;
    public TextBox pathBox;
    public CheckBox filterOptionCheck;
    public string initialPath;

    public OptionsForm()
    {
        InitializeComponent();
    }

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.btCancel = new System.Windows.Forms.Button();
        this.btOK = new System.Windows.Forms.Button();
        this.btInputDir = new System.Windows.Forms.Button();
        this.pathBox = new System.Windows.Forms.TextBox();
        this.useFilterCheck = new System.Windows.Forms.CheckBox();
        this.filterBox = new System.Windows.Forms.TextBox();
        this.labelSourcePath = new System.Windows.Forms.Label();
        this.labelOutPath = new System.Windows.Forms.Label();
        this.includeFoldersCheck = new System.Windows.Forms.CheckBox();
        this.filterOptionCheck = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // btCancel
        // 
        this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btCancel.Location = new System.Drawing.Point(370, 146);
        this.btCancel.Name = "btCancel";
        this.btCancel.Size = new System.Drawing.Size(75, 23);
        this.btCancel.TabIndex = 6;
        this.btCancel.Text = "Cancel";
        this.btCancel.UseVisualStyleBackColor = true;
        // 
        // btOK
        // 
        this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btOK.Location = new System.Drawing.Point(289, 146);
        this.btOK.Name = "btOK";
        this.btOK.Size = new System.Drawing.Size(75, 23);
        this.btOK.TabIndex = 5;
        this.btOK.Text = "OK";
        this.btOK.UseVisualStyleBackColor = true;
        // 
        // btInputDir
        // 
        this.btInputDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btInputDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btInputDir.Location = new System.Drawing.Point(407, 14);
        this.btInputDir.Name = "btInputDir";
        this.btInputDir.Size = new System.Drawing.Size(38, 21);
        this.btInputDir.TabIndex = 1;
        this.btInputDir.Text = "...";
        this.btInputDir.UseVisualStyleBackColor = true;
        this.btInputDir.Click += new System.EventHandler(this.btInputDir_Click);
        // 
        // pathBox
        // 
        this.pathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pathBox.Location = new System.Drawing.Point(70, 15);
        this.pathBox.Name = "textBoxOutPath";
        this.pathBox.Size = new System.Drawing.Size(331, 20);
        this.pathBox.TabIndex = 0;
        this.pathBox.TextChanged += new System.EventHandler(this.pathBox_TextChanged);
        // 
        // useFilterCheck
        // 
        this.useFilterCheck.AutoSize = true;
        this.useFilterCheck.Checked = true;
        this.useFilterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.useFilterCheck.Location = new System.Drawing.Point(70, 90);
        this.useFilterCheck.Name = "chbExcludeDirizd";
        this.useFilterCheck.Size = new System.Drawing.Size(137, 17);
        this.useFilterCheck.TabIndex = 3;
        this.useFilterCheck.Text = "Exclude hidden folders";
        this.useFilterCheck.UseVisualStyleBackColor = true;
        this.useFilterCheck.CheckedChanged += new System.EventHandler(this.useFilterCheck_CheckedChanged);
        // 
        // filterBox
        // 
        this.filterBox.Location = new System.Drawing.Point(70, 41);
        this.filterBox.Name = "textBoxExcludePaths";
        this.filterBox.Size = new System.Drawing.Size(331, 20);
        this.filterBox.TabIndex = 2;
        this.filterBox.Text = ".svn;";
        this.filterBox.Leave += new System.EventHandler(this.filterBox_Leave);
        // 
        // labelSourcePath
        // 
        this.labelSourcePath.AutoSize = true;
        this.labelSourcePath.Location = new System.Drawing.Point(9, 18);
        this.labelSourcePath.Name = "labelSourcePath";
        this.labelSourcePath.Size = new System.Drawing.Size(55, 13);
        this.labelSourcePath.TabIndex = 7;
        this.labelSourcePath.Text = "Source dir";
        // 
        // labelOutPath
        // 
        this.labelOutPath.AutoSize = true;
        this.labelOutPath.Location = new System.Drawing.Point(12, 44);
        this.labelOutPath.Name = "labelOutPath";
        this.labelOutPath.Size = new System.Drawing.Size(54, 13);
        this.labelOutPath.TabIndex = 8;
        this.labelOutPath.Text = "Exclude !";
        // 
        // includeFoldersCheck
        // 
        this.includeFoldersCheck.AutoSize = true;
        this.includeFoldersCheck.Checked = true;
        this.includeFoldersCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.includeFoldersCheck.Location = new System.Drawing.Point(70, 67);
        this.includeFoldersCheck.Name = "chbCaseSensitive";
        this.includeFoldersCheck.Size = new System.Drawing.Size(246, 17);
        this.includeFoldersCheck.TabIndex = 4;
        this.includeFoldersCheck.Text = "Case sensitive (e.g. to exclude .svn on OS Linux)";
        this.includeFoldersCheck.UseVisualStyleBackColor = true;
        // 
        // filterOptionCheck
        // 
        this.filterOptionCheck.AutoSize = true;
        this.filterOptionCheck.Checked = true;
        this.filterOptionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.filterOptionCheck.Location = new System.Drawing.Point(70, 113);
        this.filterOptionCheck.Name = "checkBoxIncHtmlNavOff";
        this.filterOptionCheck.Size = new System.Drawing.Size(171, 17);
        this.filterOptionCheck.TabIndex = 9;
        this.filterOptionCheck.Text = "Include $htmlNav_off$ (recommended)";
        this.filterOptionCheck.UseVisualStyleBackColor = true;
        // 
        // OptionsForm
        // 
        this.AcceptButton = this.btOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btCancel;
        this.ClientSize = new System.Drawing.Size(457, 181);
        this.Controls.Add(this.filterOptionCheck);
        this.Controls.Add(this.includeFoldersCheck);
        this.Controls.Add(this.labelOutPath);
        this.Controls.Add(this.labelSourcePath);
        this.Controls.Add(this.filterBox);
        this.Controls.Add(this.useFilterCheck);
        this.Controls.Add(this.pathBox);
        this.Controls.Add(this.btInputDir);
        this.Controls.Add(this.btOK);
        this.Controls.Add(this.btCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "OptionsForm";
        this.Opacity = 0.9D;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Insert files path";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.OptionsForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private void OptionsForm_Load(object sender, EventArgs e)
    {
        // Changing the text here runs pathBox_TextChanged, so OK starts enabled only for a valid
        // path.
        pathBox.Text = initialPath;
    }

    private void filterBox_Leave(object sender, EventArgs e)
    {
        string sor = filterBox.Text;
        string[] items = sor.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        string fin = string.Empty;
        foreach (string item in items)
        {
            string it = item.Trim().Replace(" ", string.Empty).Replace(@"\", string.Empty).Replace("*", string.Empty).Replace("?", string.Empty).Replace("/", string.Empty).Replace(">", string.Empty).Replace("<", string.Empty).Replace("|", string.Empty);
            if (it != string.Empty)
                fin += it + ";";
        }
        filterBox.Text = fin;
    }

    private void btInputDir_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog fbDlg = new FolderBrowserDialog();
        fbDlg.Description = "Select source path";
        fbDlg.ShowNewFolderButton = true;
        // The browser opens at initialPath when one is set; a chosen folder is checked like any
        // typed path.
        if (!string.IsNullOrEmpty(initialPath))
            fbDlg.SelectedPath = initialPath;
        if (fbDlg.ShowDialog() == DialogResult.OK)
            pathBox.Text = fbDlg.SelectedPath;
        fbDlg.Dispose();
    }

    private void pathBox_TextChanged(object sender, EventArgs e)
    {
        string dir = pathBox.Text;
        // A path is accepted only if it exists and is initialPath or a folder inside it; the check
        // is case-sensitive and a null initialPath throws.
        char sep = Path.DirectorySeparatorChar;
        // With initialPath "C:\src\", "C:\src\docs" passes since "C:\src\docs\" starts with
        // "C:\src\", while "C:\srcold" fails as "C:\srcold\" does not.
        if (Directory.Exists(dir) && (dir + sep).StartsWith(initialPath.TrimEnd(sep) + sep))
        {
            pathBox.BackColor = Color.White;
            btOK.Enabled = true;
        }
        else
        {
            pathBox.BackColor = Color.FromArgb(255, 140, 140);
            btOK.Enabled = false;
        }
    }

    private void useFilterCheck_CheckedChanged(object sender, EventArgs e)
    {
        // The second option can be changed only while the first check box is ticked.
        filterOptionCheck.Enabled = useFilterCheck.Checked;
    }
}
