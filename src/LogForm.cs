/*
 * Tool window that shows text output for a process run by its owner. The owner appends or clears
 * text, sets runningProcess and toggles the buttons with SetRunning. The user can stop that
 * process, open the built help file through the owner's paths, or hide the window, which stays
 * alive for reuse.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Drawing;

public sealed class LogForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button btOK;
    public TextBox outputBox;
    private Button btShowChm;
    public Label statusLabel;
    private Button btNavState;
    public Process runningProcess;

    public LogForm()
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogForm));
        this.outputBox = new System.Windows.Forms.TextBox();
        this.btOK = new System.Windows.Forms.Button();
        this.btShowChm = new System.Windows.Forms.Button();
        this.statusLabel = new System.Windows.Forms.Label();
        this.btNavState = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // outputBox
        // 
        this.outputBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.outputBox.BackColor = System.Drawing.Color.WhiteSmoke;
        this.outputBox.Location = new System.Drawing.Point(1, 3);
        this.outputBox.Multiline = true;
        this.outputBox.Name = "eContent";
        this.outputBox.ReadOnly = true;
        this.outputBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.outputBox.Size = new System.Drawing.Size(572, 265);
        this.outputBox.TabIndex = 0;
        this.outputBox.WordWrap = false;
        // 
        // btOK
        // 
        this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btOK.Location = new System.Drawing.Point(494, 274);
        this.btOK.MaximumSize = new System.Drawing.Size(77, 23);
        this.btOK.MinimumSize = new System.Drawing.Size(77, 23);
        this.btOK.Name = "btOK";
        this.btOK.Size = new System.Drawing.Size(77, 23);
        this.btOK.TabIndex = 1;
        this.btOK.Text = "Cancel";
        this.btOK.UseVisualStyleBackColor = true;
        this.btOK.Click += new System.EventHandler(this.btOK_Click);
        // 
        // btShowChm
        // 
        this.btShowChm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btShowChm.Location = new System.Drawing.Point(404, 274);
        this.btShowChm.MaximumSize = new System.Drawing.Size(77, 23);
        this.btShowChm.MinimumSize = new System.Drawing.Size(77, 23);
        this.btShowChm.Name = "btShowChm";
        this.btShowChm.Size = new System.Drawing.Size(77, 23);
        this.btShowChm.TabIndex = 2;
        this.btShowChm.Text = "Open chm";
        this.btShowChm.UseVisualStyleBackColor = true;
        this.btShowChm.Click += new System.EventHandler(this.btShowChm_Click);
        // 
        // statusLabel
        // 
        this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.statusLabel.AutoSize = true;
        this.statusLabel.Location = new System.Drawing.Point(12, 278);
        this.statusLabel.Name = "lNavState";
        this.statusLabel.Size = new System.Drawing.Size(0, 13);
        this.statusLabel.TabIndex = 3;
        // 
        // btNavState
        // 
        this.btNavState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btNavState.Enabled = false;
        this.btNavState.ForeColor = System.Drawing.Color.DarkRed;
        this.btNavState.Location = new System.Drawing.Point(321, 274);
        this.btNavState.MaximumSize = new System.Drawing.Size(77, 23);
        this.btNavState.MinimumSize = new System.Drawing.Size(77, 23);
        this.btNavState.Name = "Stop";
        this.btNavState.Size = new System.Drawing.Size(77, 23);
        this.btNavState.TabIndex = 4;
        this.btNavState.Text = "Stop";
        this.btNavState.UseVisualStyleBackColor = true;
        this.btNavState.Click += new System.EventHandler(this.btNavState_Click);
        // 
        // LogForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(574, 300);
        this.Controls.Add(this.btNavState);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.btShowChm);
        this.Controls.Add(this.btOK);
        this.Controls.Add(this.outputBox);
        this.DoubleBuffered = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimumSize = new System.Drawing.Size(480, 327);
        this.Name = "LogForm";
        this.ShowInTaskbar = false;
        this.Text = "What is live navigation?";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.LogForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private void LogForm_Load(object sender, EventArgs e)
    {
    }

    public void AppendOutput(string txt)
    {
        // The whole text is reassigned on each call, so the cost grows with the length already
        // shown.
        outputBox.Text += txt;
    }

    public void ClearOutput()
    {
        outputBox.Text = string.Empty;
    }

    public void SetRunning(bool val)
    {
        // true enables the open button and disables Stop with an empty status; false does the
        // reverse and shows the stopped message.
        btShowChm.Enabled = val;
        btNavState.Enabled = !val;
        statusLabel.Text = val ? string.Empty : "Live navigation stopped";
    }

    private void btOK_Click(object sender, EventArgs e)
    {
        Hide();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // A close by the user is cancelled and the form only hidden, so one instance is reused and
        // its owner must dispose it; a close by the owner or the application goes ahead.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            Hide();
        }
        base.OnFormClosing(e);
    }

    private void btShowChm_Click(object sender, EventArgs e)
    {
        try
        {
            // The cast throws if the owner is not MainForm; a missing owner just returns.
            MainForm own = (MainForm)Owner;
            if (own == null)
                return;
            Process proc = new Process();      // запускаем сам chm
            // The file opened is the project name text joined to the folder of the owner's
            // FilePath(); with shell execute the system picks the program for it, and ErrorDialog
            // lets it report a failed open itself.
            string path = Path.GetDirectoryName(own.FilePath());
            proc.StartInfo.FileName = Path.Combine(path, own.ProjectNameText.Text);
            proc.StartInfo.ErrorDialog = true;
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            proc.Start();
            // Disposing only releases this Process object; the started program keeps running.
            proc.Dispose();
            WindowState = FormWindowState.Normal;
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private void ShowError(Exception ex)
    {
        MessageBox.Show(ex.Message, "Exception: HTM Help", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private void btNavState_Click(object sender, EventArgs e)
    {
        try
        {
            // Nothing happens while runningProcess is unset; any exception from Kill is shown as a
            // message instead of propagating.
            if (runningProcess != null)
                runningProcess.Kill();
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }
}
