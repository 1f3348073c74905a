/*
 * Holds two checklists of integer flags, one for attributes and one for extra checks, with the
 * first four attribute items and the first extra item checked by default. The owner reads the
 * public lists. Every check change calls the owner's MarkChanged, and the recommended button
 * restores the defaults. A user close only hides the form, so its checked state survives between
 * showings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class FlagOptionsForm : Form
{
    private IContainer components;
    /// <summary>
    /// Public so the owning form can read which flags are checked.
    /// </summary>
    public CheckedListBox attributeList;
    public CheckedListBox extraFlagList;
    private Label attributeLabel;
    private Label extraFlagLabel;
    private Button closeButton;
    private Button recommendedButton;

    #region Constructor
    public FlagOptionsForm()
    {
        InitializeComponent();
        
        // Each item pairs a label with an integer value; every value is a distinct power of two
        // within its list, so checked values in one list can be combined bitwise without overlap.
        attributeList.Items.Add(new LabeledValue("Create Demacromatise File with Filenames and Size",1), true);
        attributeList.Items.Add(new LabeledValue("Pick up all FilePaths in Castmember View",2), true);
        attributeList.Items.Add(new LabeledValue("Pick up all labels in Castmember View",4), true);
        attributeList.Items.Add(new LabeledValue("Pick up all RegExp matches in Castmember View",32), true);
        attributeList.Items.Add(new LabeledValue("Scan for '_clone'", 512), false);
        attributeList.Items.Add(new LabeledValue("Scan for '_clonedExtrusion'", 1024), false);
        attributeList.Items.Add(new LabeledValue("Scan for '_extrusion'", 128), false);
        attributeList.Items.Add(new LabeledValue("Scan for '_9_NoAntialias'", 4194304), false);
        attributeList.Items.Add(new LabeledValue("Scan for '_1bit'", 4096), false);
        attributeList.Items.Add(new LabeledValue("Scan for '_16bit'", 8388608), false);

        extraFlagList.Items.Add(new LabeledValue("Add Imagesize Info", 256), true);
        extraFlagList.Items.Add(new LabeledValue("Check Is Already Demacromatized", 512), false);
        extraFlagList.Items.Add(new LabeledValue("Check ChannelCount", 8192), false);
        extraFlagList.Items.Add(new LabeledValue("Check Is Demacromatized According to Length", 16384), false);
    }
    #endregion

    private void FlagOptionsForm_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Only a user close is cancelled and turned into Hide, keeping this instance and its checks;
    /// closes for other reasons, such as the application exiting, go ahead.
    /// </summary>
    private void FlagOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            this.Hide();
        }
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Hide();
    }

    /// <summary>
    /// Restores the constructor's defaults by position: attribute indexes 0 to 3 are checked and
    /// the rest unchecked, and extra index 0 is checked and the rest unchecked. With ten attribute
    /// items, items 4 to 9 are cleared. Changes made here raise ItemCheck, so the owner is marked
    /// changed too.
    /// </summary>
    public void OnResetClick(object sender, EventArgs e)
    {
        int bitmapcount = attributeList.Items.Count;
        for(int i=0;i<bitmapcount;++i)
        {
            if (i > 3)
            {
                attributeList.SetItemChecked(i, false);
            }
            else
            {
                attributeList.SetItemChecked(i, true);
            }
        }

        bitmapcount = extraFlagList.Items.Count;
        for (int i = 0; i < bitmapcount; ++i)
        {
            if (i > 0)
            {
                extraFlagList.SetItemChecked(i, false);
            }
            else
            {
                extraFlagList.SetItemChecked(i, true);
            }
        }
    }

    /// <summary>
    /// ItemCheck fires before the new state is applied, so the owner learns that something changed,
    /// not the final checked set. The null test skips the notification when no owner is set.
    /// </summary>
    private void AttributeList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        MainForm parent = (MainForm)this.Owner;
        if (parent != null)
        {
            parent.MarkChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Same notification as for the attribute list.
    /// </summary>
    private void ExtraFlagList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        MainForm parent = (MainForm)this.Owner;
        if (parent != null)
        {
            parent.MarkChanged(this, EventArgs.Empty);
        }
    }

    #region Disposal
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FlagOptionsForm));
        attributeList = new CheckedListBox();
        extraFlagList = new CheckedListBox();
        attributeLabel = new Label();
        extraFlagLabel = new Label();
        closeButton = new Button();
        recommendedButton = new Button();
        this.SuspendLayout();
        attributeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        attributeList.FormattingEnabled = true;
        attributeList.Location = new Point(15, 25);
        attributeList.Name = Strings.DecodeString(-90830444);
        attributeList.Size = new Size(213, 184);
        attributeList.TabIndex = 22;
        attributeList.ThreeDCheckBoxes = true;
        attributeList.ItemCheck += new ItemCheckEventHandler(AttributeList_ItemCheck);
        extraFlagList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        extraFlagList.FormattingEnabled = true;
        extraFlagList.Location = new Point(251, 25);
        extraFlagList.Name = Strings.DecodeString(-90830428);
        extraFlagList.Size = new Size(213, 184);
        extraFlagList.TabIndex = 23;
        extraFlagList.ThreeDCheckBoxes = true;
        extraFlagList.ItemCheck += new ItemCheckEventHandler(ExtraFlagList_ItemCheck);
        attributeLabel.AutoSize = true;
        attributeLabel.Location = new Point(12, 9);
        attributeLabel.Name = Strings.DecodeString(-90808398);
        attributeLabel.Size = new Size(77, 13);
        attributeLabel.TabIndex = 24;
        attributeLabel.Text = Strings.DecodeString(-90830410);
        extraFlagLabel.AutoSize = true;
        extraFlagLabel.Location = new Point(248, 9);
        extraFlagLabel.Name = Strings.DecodeString(-90808737);
        extraFlagLabel.Size = new Size(125, 13);
        extraFlagLabel.TabIndex = 25;
        extraFlagLabel.Text = Strings.DecodeString(-90830758);
        closeButton.Location = new Point(389, 215);
        closeButton.Name = Strings.DecodeString(-90827641);
        closeButton.Size = new Size(75, 23);
        closeButton.TabIndex = 26;
        closeButton.Text = Strings.DecodeString(-90827607);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += new EventHandler(CloseButton_Click);
        recommendedButton.Location = new Point(251, 215);
        recommendedButton.Name = Strings.DecodeString(-90830745);
        recommendedButton.Size = new Size(122, 23);
        recommendedButton.TabIndex = 27;
        recommendedButton.Text = Strings.DecodeString(-90830837);
        recommendedButton.UseVisualStyleBackColor = true;
        recommendedButton.Click += new EventHandler(OnResetClick);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(476, 243);
        this.Controls.Add(recommendedButton);
        this.Controls.Add(closeButton);
        this.Controls.Add(extraFlagLabel);
        this.Controls.Add(attributeLabel);
        this.Controls.Add(extraFlagList);
        this.Controls.Add(attributeList);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(Strings.DecodeString(-90805136));
        this.MaximizeBox = false;
        this.Name = Strings.DecodeString(-90830831);
        this.Text = Strings.DecodeString(-90830811);
        this.TopMost = true;
        this.Load += new EventHandler(FlagOptionsForm_Load);
        this.FormClosing += new FormClosingEventHandler(FlagOptionsForm_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
