/*
 * Runs an external executable on the saved project file and streams its standard output into a
 * separate output window, and also loads a project file into the form's controls. CompileProject
 * saves first, then starts the process with its output redirected. Each output line goes to
 * OutputHandler, which rebuilds the shown text from OutputBuilder, and OnProcessExited finishes
 * the run on the UI thread. LoadTextFile reads an options section through regular expressions and
 * then a list of included files; after SetFilePath it parses two tag-structured files into
 * ProjectTree and OutlineTree, finding file entries by their position in the shared include list.
 * Closing the form asks about unsaved changes and stores the bounds of both windows in the order
 * RestoreWindowRectangle reads them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Security.Principal;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Collections.Generic;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Saves, checks the executable path, then starts the executable with the project file as its
    /// argument. It returns without starting anything when validation fails, when the save leaves
    /// no file path, or when the executable is missing. Output arrives later on OutputHandler, and
    /// the end of the run on OnProcessExited.
    /// </summary>
    private void CompileProject(object sender, EventArgs e)
    {
        if (!ValidateHomePage())
        {
            return;
        }

        // The process reads the file from disk, so the editor contents are saved first. An empty
        // FilePath() afterwards means no file was written, and the run is abandoned.
        HandleSave(this, EventArgs.Empty);
        if (FilePath() == string.Empty)
        {
            return;
        }

        // When the executable is missing, the path tab is shown and the whole path text is
        // selected, so typing replaces it at once.
        if (!File.Exists(ExecutablePathText.Text))
        {
            MessageBox.Show(Strings.DecodeString(-90807607),
                            Strings.DecodeString(-90810349),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
            this.MainTabs.SelectedTab = this.PathTab;
            this.ExecutablePathText.Focus();
            this.ExecutablePathText.Select(0, ExecutablePathText.Text.Length);
            return;
        }

        // Both the visible box and the cached OutputText are cleared, because OnProcessExited
        // places the caret using OutputText.Length.
        this.OutputForm.outputBox.Text = this.OutputText = string.Empty;
        // The output form is shown, owned by this form, only when it is hidden, so an open one is
        // reused.
        if (!this.OutputForm.Visible)
        {
            this.OutputForm.Show(this);
        }

        this.OutputForm.ClearOutput();
        // SetRunning is called with false here and with true in OnProcessExited, once the process
        // has ended.
        this.OutputForm.SetRunning(false);
        StopBrowser();
        Process process = new Process();
        // The process stays in RunningProcesses until OnProcessExited removes it.
        this.RunningProcesses.Add(process);

        process.StartInfo.FileName = ExecutablePathText.Text;
        // The project path is placed between two copies of the same decoded string, the one the
        // tree parsers strip from link values.
        process.StartInfo.Arguments = Strings.DecodeString(-90808033) + FilePath() + Strings.DecodeString(-90808033);

        // Redirecting standard output requires UseShellExecute to be false; with it true, Start
        // throws.
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.RedirectStandardOutput = true;
        // Standard error is left to the process, as nothing here reads it.
        process.StartInfo.RedirectStandardError = false;
        process.StartInfo.CreateNoWindow = true;
        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        // Without EnableRaisingEvents the Exited event, and so OnProcessExited, would never fire.
        process.EnableRaisingEvents = true;
        process.OutputDataReceived +=
            new DataReceivedEventHandler(this.OutputHandler);
        process.Exited += this.OnProcessExited;

        process.Start();
        // PriorityClass can only be set on a started process, so it follows Start.
        process.PriorityClass = ProcessPriorityClass.Normal;

        this.OutputForm.runningProcess = process;
        // OutputBuilder is emptied before BeginOutputReadLine, because from that call on
        // OutputHandler may append to it from another thread.
        OutputBuilder.Length = 0;
        process.BeginOutputReadLine();
    }

    /// <summary>
    /// Runs from the Exited event on a thread other than the UI thread. Any exception, including
    /// one from the Invoke, is shown with ShowErrorBox and does not escape the event.
    /// </summary>
    private void OnProcessExited(Object sender, EventArgs e)
    {
        try
        {
            Process process = (Process)sender;
            RunningProcesses.Remove(process);

            // WaitForExit with no timeout also waits until the redirected output has been read to
            // its end. Every OutputHandler call has then finished, so OutputText is final before
            // the box is scrolled.
            process.WaitForExit();

            // The controls are updated on the UI thread.
            this.Invoke(new MethodInvoker(delegate
            {
                this.OutputForm.SetRunning(true);

                //Scroll Textbox to last
                this.OutputForm.outputBox.Select(
                    this.OutputText.Length, 0);
                this.OutputForm.outputBox.ScrollToCaret();
            }));
            // Invoke blocks until the delegate has run on the UI thread, so the process is
            // disposed only after the box has been updated.
            process.Dispose();
        }
        catch (Exception exc)
        {
            ShowErrorBox(exc);
        }
    }

    /// <summary>
    /// Receives the standard output of the running process and shows it once a line is complete.
    /// </summary>
    /// <param name="sender">Ignored</param>
    /// <param name="args">The received output line</param>
    private void OutputHandler(Object sender, DataReceivedEventArgs args)
    {
        // Called on a thread-pool thread for each line; Data holds the line without its line
        // terminator.
        string line = args.Data;
        this.OutputBuilder.Append(line);
        // Every line, an empty one included, is shown at once, followed by a newline. For example,
        // "a", "b" gives "a" and "b" on lines of their own. A null Data at end of stream appends
        // nothing and triggers no flush.
        if (line != null) {
            // The whole accumulated text is written to the box on every line. For example, the
            // third line of output rewrites all three lines.
            TextBox consoleTextBox =
                this.OutputForm.outputBox;
            OutputBuilder.Append(Environment.NewLine);

            // LockWindowUpdate gets the box's handle before the text is replaced and IntPtr.Zero
            // after it, so the replacement and the first caret move happen between the two calls.
            this.OutputForm.outputBox.Invoke(
                new UnsafeNativeMethods.IntPtrCallback(UnsafeNativeMethods.LockWindowUpdate),
                new object[] { this.OutputForm.outputBox.Handle });
            // OutputText is written here on the worker thread and read on the UI thread by
            // OnProcessExited and by the delegates below.
            this.OutputText = OutputBuilder.ToString();
            consoleTextBox.Invoke(new MethodInvoker(delegate { consoleTextBox.Text = this.OutputText; }));

            // The caret moves to the end of the new text; this runs through Invoke because it
            // touches the control.
            this.OutputForm.outputBox.Invoke(
                new UnsafeNativeMethods.IntPtrCallback(MoveOutputCaret),
                new object[] { (IntPtr)this.OutputText.Length });
            this.OutputForm.outputBox.Invoke(
                new UnsafeNativeMethods.IntPtrCallback(UnsafeNativeMethods.LockWindowUpdate),
                new object[] { IntPtr.Zero });
            // Runs after the unlock and scrolls to the end again, now that the box repaints.
            this.OutputForm.outputBox.Invoke(
                new UnsafeNativeMethods.IntPtrCallback(MoveOutputCaret),
                new object[] { (IntPtr)this.OutputText.Length });
        }
    }

    /// <summary>
    /// Puts an empty selection at position, an index into the box's text, and scrolls it into view.
    /// It takes an IntPtr and returns 0 only so that it fits the IntPtrCallback delegate passed to
    /// Invoke.
    /// </summary>
    private int MoveOutputCaret(IntPtr position)
    {
        this.OutputForm.outputBox.Select((int) position, 0);
        this.OutputForm.outputBox.ScrollToCaret();
        return 0;
    }

    /// <summary>
    /// A Cancel in the save question leaves the current document untouched. The document is reset
    /// and the chosen file loaded only after OK in the dialog, so dismissing the dialog also keeps
    /// the current document.
    /// </summary>
    private void OpenProject(object sender, EventArgs e)
    {
        if (!AskToSaveChanges())
        {
            return;
        }

        OpenFileDialog openFileDialog = new OpenFileDialog();

        openFileDialog.Filter = Strings.DecodeString(-90806212);
        openFileDialog.FilterIndex = 0;
        openFileDialog.Multiselect = false;
        openFileDialog.RestoreDirectory = false;

        // Browsing starts in ProjectFilePath. With RestoreDirectory false, the dialog may leave
        // the process's current directory at the folder the user browsed to.
        openFileDialog.InitialDirectory = this.ProjectFilePath;

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            ResetDocument();
            LoadTextFile(openFileDialog.FileName);
        }
    }

    /// <summary>
    /// Returns false only when the user picks Cancel. Yes calls HandleSave and continues, No
    /// continues without saving, and with no unsaved changes nothing is asked and the result is
    /// true.
    /// </summary>
    protected bool AskToSaveChanges()
    {
        if (HasUnsavedChanges())
        {
            DialogResult result = MessageBox.Show(Strings.DecodeString(-90808041), Strings.DecodeString(-90806253),
              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                HandleSave(this, EventArgs.Empty);
            }
            else if (result == DialogResult.Cancel)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Fills the form in four steps: skip to a start marker, gather option lines, read the include
    /// list, then parse the contents and index files the options name. A missing start marker makes
    /// ReadLine return null, and Trim on it throws. That exception, like any other, is shown in a
    /// message box. The finally block closes the streams and marks the document clean after
    /// success, after an error and after the early return.
    /// </summary>
    private void LoadTextFile(string filename)
    {
        // A null or empty name returns before anything is recorded or changed.
        if (string.IsNullOrEmpty(filename))
        {
            return;
        }

        // The file is added to the recent list before it is opened, so it is recorded even when
        // reading then fails.
        RecentFiles.AddRecent(filename);

        FileStream fs = null;
        StreamReader reader = null;

        bool mode_new = false;

        try
        {
            // The file is opened read-only and shared for reading: other programs may read it
            // meanwhile but not open it for writing.
            fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 1000);
            reader = new StreamReader(fs, Encoding.Default);

            // Lines before the start marker are skipped; each line is trimmed and then compared
            // case-sensitively.
            while (true)
            {
                if (reader.ReadLine().Trim() == Strings.DecodeString(-90809856))
                {
                    break;
                }
            }

            String str_option = string.Empty;
            String line_tmp;

            // Option lines are joined into str_option, each followed by a separator, so that every
            // pattern below searches one string. The loop ends at end of file or at one of two
            // markers. mode_new records which marker ended it, which tells the include-list step
            // whether it still has to look for the start of the file list.
            while (true)
            {
                line_tmp = reader.ReadLine();

                if (line_tmp != null)
                {
                    line_tmp = line_tmp.Trim();
                }
                else
                {
                    mode_new = false;
                    break;
                }

                if (line_tmp == Strings.DecodeString(-90810363))
                {
                    mode_new = true;
                    break;
                }
                else if (line_tmp == Strings.DecodeString(-90807836))
                {
                    mode_new = false;
                    break;
                }
                else
                {
                    str_option += line_tmp + Strings.DecodeString(-90807820);
                }
            }

            // Each setting is read the same way: a case-insensitive match on str_option, with the
            // first group as the value and a fixed default when nothing matches. Groups.Count
            // comes from the pattern, not from the match, so m.Success is the test that changes
            // from file to file.
            Regex reComp = new Regex(Strings.DecodeString(-90807923), RegexOptions.IgnoreCase);
            Match m = reComp.Match(str_option);

            if (m.Success && m.Groups.Count > 1)
            {
                EnableOptionECheck.Checked = ParseSettingBool(m.Groups[1].Value);
            }
            else
            {
                // Defaults differ by setting: options E, C and A default to unchecked, and B and D
                // to checked.
                EnableOptionECheck.Checked = false;
            }

            reComp = new Regex(Strings.DecodeString(-90807903), RegexOptions.IgnoreCase);
            m = reComp.Match(str_option);

            if (m.Success && m.Groups.Count > 1)
            {
                EnableOptionBCheck.Checked = ParseSettingBool(m.Groups[1].Value);
            }
            else
            {
                EnableOptionBCheck.Checked = true;
            }

            reComp = new Regex(Strings.DecodeString(-90808196), RegexOptions.IgnoreCase);
            m = reComp.Match(str_option);

            if (m.Success && m.Groups.Count > 1)
            {
                ProjectNameText.Text = m.Groups[1].Value;
            }
            else
            {
                // Without a name setting, the name is the file name without its extension plus a
                // decoded suffix. For Demo.ext the name starts with "Demo".
                ProjectNameText.Text = Path.GetFileNameWithoutExtension(filename) + Strings.DecodeString(-90809723);
            }

            reComp = new Regex(Strings.DecodeString(-90808302), RegexOptions.IgnoreCase);
            m = reComp.Match(str_option);

            // The include-path setting gates every later setting, the include list and both tree
            // files. Without it, only the warning in the else branch is shown.
            if (m.Success && m.Groups.Count > 1)
            {
                IncludePathText.Text = m.Groups[1].Value;

                reComp = new Regex(Strings.DecodeString(-90808120), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    HomePageText.Text = m.Groups[1].Value;
                }
                else
                {
                    HomePageText.Text = string.Empty;
                }

                reComp = new Regex(Strings.DecodeString(-90808082), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    EnableOptionDCheck.Checked = ParseSettingBool(m.Groups[1].Value);
                }
                else
                {
                    EnableOptionDCheck.Checked = true;
                }

                reComp = new Regex(Strings.DecodeString(-90808168), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    // An explicit contents file name also checks UseAltNameCheck. Otherwise the
                    // name is derived from the project file name and the box is unchecked.
                    ContentsFileText.Text = m.Groups[1].Value;
                    UseAltNameCheck.Checked = true;
                }
                else
                {
                    ContentsFileText.Text = Path.GetFileNameWithoutExtension(filename) + Strings.DecodeString(-90806085);
                    UseAltNameCheck.Checked = false;
                }

                reComp = new Regex(Strings.DecodeString(-90808133), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                // The trimmed first group is compared with the first token of each preset item,
                // split on spaces and commas. The first item whose token equals it is selected;
                // with no equal token, the selection stays as it was.
                if (m.Success && m.Groups.Count > 2)
                {
                    String s = m.Groups[1].Value.Trim();
                    char[] separator = new char[] { ' ', ',' };

                    for (int i = PresetCombo.Items.Count, n = 0; n < i; n++)
                    {
                        string[] s2 = ((string)PresetCombo.Items[n]).Split(separator);

                        if (s2.Length > 0 && s2[0] == s)
                        {
                            PresetCombo.SelectedIndex = n;
                            break;
                        }
                    }
                }
                else if (m.Success && m.Groups.Count > 0)
                {
                    // A match against a pattern with fewer groups selects item 23 directly.
                    PresetCombo.SelectedIndex = 23;
                }
                else
                {
                    // When this setting is absent, the warning is shown and the method returns.
                    // Controls set so far keep their new values, no files are listed, and the
                    // finally block still runs.
                    MessageBox.Show(Strings.DecodeString(-90824811), Strings.DecodeString(-90810349),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                reComp = new Regex(Strings.DecodeString(-90824876), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    NameText.Text = m.Groups[1].Value;
                }
                else
                {
                    NameText.Text = Strings.DecodeString(-90800670);
                }

                reComp = new Regex(Strings.DecodeString(-90824847), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    EnableOptionCCheck.Checked = ParseSettingBool(m.Groups[1].Value);
                }
                else
                {
                    EnableOptionCCheck.Checked = false;
                }

                reComp = new Regex(Strings.DecodeString(-90824943), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    // Up to three comma-separated values: a name, a number and a level. Split
                    // always returns at least one element, so ps[0] exists. Example: "X,12,3"
                    // gives FontText = "X" + separator + "12" and selects the level item whose
                    // first token is 3. A blank first value keeps the default name.
                    string[] ps = m.Groups[1].Value.Split(',');

                    string s1 = Strings.DecodeString(-90824757);
                    // These are the defaults for missing values. UInt32.TryParse sets its output
                    // to 0 when it fails, so "X,abc" gives 0 rather than 9, as does a negative
                    // value. Surrounding white space is accepted, so "X, 12" parses.
                    uint inum1 = 9;
                    uint inum2 = 0;

                    int n = ps.Length;
                    string s1s2 = ps[0].Trim();
                    // n > 0 always holds, because Split returns at least one element.
                    if (n > 0) { s1 = (s1s2 == string.Empty) ? s1 : s1s2; }
                    if (n > 1) { UInt32.TryParse(ps[1], out inum1); }
                    if (n > 2) { UInt32.TryParse(ps[2], out inum2); }

                    FontText.Text = s1 + Strings.DecodeString(-90807201) + inum1.ToString();

                    // inum2 is turned back into text and parsed as an Int32. Values above
                    // Int32.MaxValue fail, and outNum becomes 0.
                    string s3f = inum2.ToString();
                    int outNum;
                    bool result = Int32.TryParse(s3f, out outNum);

                    if (!result)
                    {
                        outNum = 0;
                    }

                    char[] lbSep = new char[] { ' ', ',' };

                    // The first space- or comma-separated token of each level item is parsed as an
                    // integer, and a token that does not parse counts as 0. With outNum 0, the
                    // first item whose token is 0 or not a number is selected. When nothing
                    // matches, the selection is unchanged.
                    for (int i = this.LevelCombo.Items.Count, loopValue = 0; loopValue < i; loopValue++)
                    {
                        string[] arrayValue = ((string)LevelCombo.Items[loopValue])
                            .Split(lbSep);
                        int intConvertedNumber = 0;

                        if( arrayValue.Length != 0 )
                        {
                            Int32.TryParse(arrayValue[0], out intConvertedNumber);

                            if (intConvertedNumber == outNum)
                            {
                                LevelCombo.SelectedIndex = loopValue;
                                break;
                            }
                        }
                    }
                }

                reComp = new Regex(Strings.DecodeString(-90824761), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    EnableOptionACheck.Checked = ParseSettingBool(m.Groups[1].Value);
                }
                else
                {
                    EnableOptionACheck.Checked = false;
                }

                reComp = new Regex(Strings.DecodeString(-90824707), RegexOptions.IgnoreCase);
                m = reComp.Match(str_option);

                if (m.Success && m.Groups.Count > 1)
                {
                    IndexFileText.Text = m.Groups[1].Value;
                }
                else
                {
                    // Without an index setting, the name is derived from the project file name
                    // plus a decoded suffix, in the same way as the contents default.
                    IndexFileText.Text = Path.GetFileNameWithoutExtension(filename) + Strings.DecodeString(-90810019);
                }

                // When the options ended at the other marker, lines are skipped up to the marker
                // that starts the file list. At end of file, the loop below then reads nothing.
                if (!mode_new)
                {
                    do
                    {
                        line_tmp = reader.ReadLine();

                        if (line_tmp == null)
                        {
                            break;
                        }
                    } while (line_tmp.Trim() != Strings.DecodeString(-90810363));
                }

                // strc holds each distinct, trimmed, non-blank entry in the same order as the rows
                // added to FileList. The tree parsers use an entry's index in strc as a row index
                // in FileList.Items, so the two are filled together. Contains is case-sensitive,
                // so "a.htm" and "A.htm" both get rows.
                StringCollection strc = new StringCollection();

                while (true)
                {
                    str_option = reader.ReadLine();

                    if (str_option == null)
                    {
                        break;
                    }

                    str_option = str_option.Trim();

                    if (str_option == string.Empty)
                    {
                        continue;
                    }

                    if (strc.Contains(str_option))
                    {
                        continue;
                    }

                    strc.Add(str_option);

                    // Entries are resolved against the project file's folder. The first column
                    // shows only the file name and the second the path from ToRelativePathFrom.
                    // Existing files get FoundRowColor and missing ones DefaultRowColor, and the
                    // tree parsers later use that color to tell them apart.
                    string hhpFullPath = Path.GetDirectoryName(filename);
                    string filePath = Path.Combine(hhpFullPath, str_option);

                    string[] lvi = new string[]{
                                  Path.GetFileName(str_option),
                                  ToRelativePathFrom(filePath, filename)};

                    ListViewItem lvitemTmp = new ListViewItem(lvi);

                    if (File.Exists(filePath))
                    {
                        lvitemTmp.BackColor = this.FoundRowColor;
                    }
                    else
                    {
                        lvitemTmp.BackColor = this.DefaultRowColor;
                    }

                    FileList.Items.Add(lvitemTmp);
                }

                // SetFilePath runs before both parsers because they build their paths from the
                // folder of FilePath().
                SetFilePath(filename);

                // Each parser is skipped when its file-name box is empty. Both receive the same
                // include list, so either can recolor rows that its entries reference.
                if (ContentsFileText.Text != string.Empty)
                {
                    this.ParseTreeBuildConfigFile(
                               Path.Combine(
                                    Path.GetDirectoryName(FilePath()), ContentsFileText.Text),
                              ref strc);
                }

                if (IndexFileText.Text != string.Empty)
                {
                    this.ParseFullTextSearchBuildConfigFile(
                             Path.Combine(
                                 Path.GetDirectoryName(FilePath()), IndexFileText.Text),
                            ref strc);
                }
            }
            else
            {
                MessageBox.Show(Strings.DecodeString(-90824811), Strings.DecodeString(-90810349),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message,
                            Strings.DecodeString(-90810349),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
            }

            if (fs != null)
            {
                fs.Close();
                fs.Dispose();
            }

            // Runs on every way out of the try, so a loaded or partly loaded document is always
            // marked clean.
            SetDirty(false);
        }
    }

    /// <summary>
    /// Rebuilds ProjectTree from a tag-structured file and reads display options from its header.
    /// Tags up to a header marker are collected into one text whose matches set the options panel,
    /// colors and language. The tags after the next list tag become nodes, nested by open and close
    /// tags. Nodes are built under a detached root and moved into ProjectTree only if no unknown
    /// entry is met; otherwise ProjectTree stays cleared and a warning or the exception message is
    /// shown.
    /// </summary>
    private void ParseTreeBuildConfigFile(string sectionFileName, ref StringCollection includeList)
    {
        this.ProjectTree.Nodes.Clear();

        bool wasClosureTag;
        FileStream streamContentsFile = null;
        TagStreamReader parser = null;

        // root is never shown; parentNode and lastNode start there, so entries before any open tag
        // become top-level nodes.
        TreeNode root = new TreeNode(Strings.DecodeString(-90825127));
        TreeNode parentNode = root;
        TreeNode lastNode = root;

        try
        {
            streamContentsFile =
                new FileStream(sectionFileName, FileMode.Open,
                               FileAccess.Read,
                               FileShare.Read, 1000);
            parser = new TagStreamReader(streamContentsFile, Encoding.Default);

            // totalBuffer collects every tag read before the header marker, each followed by a
            // separator, so the option patterns can match across tags. A null tag is concatenated
            // as empty text before the null check ends the loop.
            string totalBuffer = string.Empty;
            bool loaded = false;

            while (true)
            {
                string buffer = parser.ReadTag(out wasClosureTag);
                totalBuffer += buffer + Strings.DecodeString(-90807820);

                if (buffer == null)
                {
                    break;
                }

                if (buffer.Trim().ToUpper() != Strings.DecodeString(-90806698))
                {
                    continue;
                }

                // The options panel is reset before the header values are applied, so an option
                // the header omits keeps its reset value. The two colors get explicit defaults
                // instead.
                this.OptionsPanel.OnResetClick(this, EventArgs.Empty);

                Regex regOption = new Regex(Strings.DecodeString(-90825135), RegexOptions.IgnoreCase);
                Match mOption = regOption.Match(totalBuffer);

                if (mOption.Success && mOption.Groups.Count > 1)
                {
                    // The value is parsed as hexadecimal, and non-hex text throws FormatException,
                    // which the catch reports. An item is checked when its value shares a bit with
                    // the mask: with 0x5, items valued 1 and 4 are checked and one valued 2 is
                    // not.
                    int attributes = Convert.ToInt32(mOption.Groups[1].Value, 16);
                    CheckedListBox.ObjectCollection attributeItems = this.OptionsPanel.attributeList.Items;

                    for (int count = attributeItems.Count, i = 0; i < count; i++)
                    {
                        LabeledValue item = (LabeledValue)attributeItems[i];
                        this.OptionsPanel.attributeList.SetItemChecked(i, ((long)item.GetValue() & attributes) != 0L);
                    }
                }

                regOption = new Regex(Strings.DecodeString(-90825192), RegexOptions.IgnoreCase);
                mOption = regOption.Match(totalBuffer);

                if (mOption.Success && mOption.Groups.Count > 1)
                {
                    int extraFlags = Convert.ToInt32(mOption.Groups[1].Value, 16);
                    CheckedListBox.ObjectCollection extraItems = this.OptionsPanel.extraFlagList.Items;

                    for (int count = extraItems.Count, i = 0; i < count; i++)
                    {
                        LabeledValue item = (LabeledValue)extraItems[i];
                        this.OptionsPanel.extraFlagList.SetItemChecked(i, ((long)item.GetValue() & extraFlags) != 0L);
                    }
                }

                regOption = new Regex(Strings.DecodeString(-90825023), RegexOptions.IgnoreCase);
                mOption = regOption.Match(totalBuffer);

                // The language is matched by its exact item text; when nothing matches, the
                // current selection stays.
                if (mOption.Success && mOption.Groups.Count > 1)
                {
                    string language = mOption.Groups[1].Value;

                    for (int count = LanguageCombo.Items.Count, i = 0; i < count; i++)
                    {
                        if (LanguageCombo.Items[i].ToString() == language)
                        {
                            LanguageCombo.SelectedIndex = i;
                            break;
                        }
                    }
                }

                regOption = new Regex(Strings.DecodeString(-90824973), RegexOptions.IgnoreCase);
                mOption = regOption.Match(totalBuffer);

                if (mOption.Success && mOption.Groups.Count > 1)
                {
                    string foreColor = mOption.Groups[1].Value;
                    // The result is discarded. The call only throws for non-hex text, which ends
                    // the whole load in the catch before ParseHexColor runs.
                    Convert.ToInt32(foreColor, 16);
                    ForegroundColorButton.BackColor = ParseHexColor(foreColor);
                }
                else
                {
                    ForegroundColorButton.BackColor = Color.Black;
                }

                regOption = new Regex(Strings.DecodeString(-90825050), RegexOptions.IgnoreCase);
                mOption = regOption.Match(totalBuffer);

                if (mOption.Success && mOption.Groups.Count > 1)
                {
                    BackgroundColorButton.BackColor = ParseHexColor(mOption.Groups[1].Value);
                }
                else
                {
                    BackgroundColorButton.BackColor = Color.White;
                }

                // After the header, tags are skipped up to the tag that opens a list. When that
                // same tag appears later and does not match the entry pattern, it makes the last
                // added node the parent of what follows, and the closing tag moves back up. For
                // example, A, open, B, close, C gives A with child B, and C as a sibling of A.
                while (true)
                {
                    buffer = parser.ReadTag(out wasClosureTag);

                    if (buffer == null)
                    {
                        break;
                    }

                    if (buffer.Trim().ToUpper() != Strings.DecodeString(-90807177))
                    {
                        continue;
                    }

                    Regex regObjectTags = new Regex(
                            Strings.DecodeString(-90825367),
                            RegexOptions.IgnoreCase
                            | RegexOptions.Compiled);
                    bool failed = false;

                    while (true)
                    {
                        totalBuffer = parser.ReadTag(out wasClosureTag);

                        if (totalBuffer == null)
                        {
                            break;
                        }

                        totalBuffer = totalBuffer.Trim();

                        // Only tags matched by the entry pattern become nodes. The groupCount == 5
                        // test holds when the pattern defines four groups.
                        Match mTmp = regObjectTags.Match(totalBuffer);
                        int groupCount = mTmp.Groups.Count;

                        if (mTmp.Success && groupCount > 0)
                        {
                            if (groupCount == 5)
                            {
                                TreeNode treeNodeTmp = new TreeNode();
                                string kind = null;
                                bool nameOnly = true;

                                // Groups 1 and 3 must equal fixed texts, or the load fails. A name
                                // entry sets the node text, and the next tag is read into the same
                                // node. Groups.Count comes from the pattern, so the loop condition
                                // holds for every tag and the loop ends only at one of its breaks.
                                do
                                {
                                    if ((mTmp.Groups[1].Value != Strings.DecodeString(-90825446)) ||
                                        (mTmp.Groups[3].Value != Strings.DecodeString(-90825451)))
                                    {
                                        failed = true;
                                        break;
                                    }

                                    kind = mTmp.Groups[2].Value.ToLower();

                                    if (kind != Strings.DecodeString(-90825439))
                                    {
                                        nameOnly = false;
                                        break;
                                    }

                                    totalBuffer = mTmp.Groups[4].Value.Replace(Strings.DecodeString(-90808033), string.Empty);
                                    treeNodeTmp.Text = HtmlLinkUtil.NormalizeLinkText(totalBuffer);

                                    totalBuffer = parser.ReadTag(out wasClosureTag);
                                    mTmp = regObjectTags.Match(totalBuffer);
                                } while (mTmp.Groups.Count == 5);

                                if (failed)
                                {
                                    break;
                                }

                                if (nameOnly)
                                {
                                    treeNodeTmp.Name = string.Empty;
                                    parentNode.Nodes.Add(treeNodeTmp);
                                    lastNode = treeNodeTmp;
                                    treeNodeTmp.ImageIndex = 2;
                                    treeNodeTmp.SelectedImageIndex = 2;
                                    treeNodeTmp.Parent.ImageIndex = 0;
                                    continue;
                                }

                                // A file entry turns forward slashes into backslashes, applies
                                // EncodeMarkers and looks the path up in the include list. The row
                                // is recolored to the list background only when the index fits,
                                // its path column ends with the entry and it was not marked
                                // missing. So found files the tree references lose FoundRowColor,
                                // while missing files keep DefaultRowColor.
                                if (kind == Strings.DecodeString(-90825410))
                                {
                                    string editedDataLocal = mTmp.Groups[4].Value.Replace(Strings.DecodeString(-90808033), string.Empty).Replace('/', '\\');

                                    editedDataLocal = EncodeMarkers(editedDataLocal);

                                    int index =
                                        includeList.IndexOf(editedDataLocal);

                                    ListView.ListViewItemCollection includeItems
                                        = FileList.Items;
                                    int includeItemsCount = includeItems.Count;

                                    if ((index != -1) &&
                                        (includeItemsCount > index) &&
                                        includeItems[index].SubItems[1].Text.EndsWith(editedDataLocal)
                                        && (includeItems[index].BackColor != DefaultRowColor)
                                        )
                                    {
                                        includeItems[index].BackColor =
                                            FileList.BackColor;
                                    }

                                    // Name holds the file path and Text the name from the
                                    // preceding entry. The node gets image 2 and its parent image
                                    // 0. Parent is set here, because even top-level nodes hang
                                    // under root until they are moved.
                                    treeNodeTmp.Name = editedDataLocal;

                                    parentNode.Nodes.Add(treeNodeTmp);
                                    lastNode = treeNodeTmp;
                                    treeNodeTmp.ImageIndex = 2;
                                    treeNodeTmp.SelectedImageIndex = 2;
                                    treeNodeTmp.Parent.ImageIndex = 0;
                                }
                                else if (kind != Strings.DecodeString(-90825268) &&
                                         kind != Strings.DecodeString(-90825264))
                                {
                                    // Only the name kind, the file kind and the two kinds tested
                                    // above are accepted; any other kind fails the whole tree.
                                    failed = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Tags that are not entries are compared in upper case: open and close
                            // tags change the parent, three others are ignored, a tag containing
                            // the end text stops reading, and anything else is skipped.
                            totalBuffer = totalBuffer.ToUpper();

                            if (totalBuffer == Strings.DecodeString(-90807177))
                            {
                                parentNode = lastNode;
                                continue;
                            }

                            if (totalBuffer == Strings.DecodeString(-90807043))
                            {
                                // parentNode becomes null only after a close tag moves above root.
                                // The next close tag then stops reading.
                                if (parentNode == null)
                                {
                                    break;
                                }

                                parentNode = parentNode.Parent;
                                continue;
                            }

                            if (totalBuffer == Strings.DecodeString(-90806698) ||
                                totalBuffer == Strings.DecodeString(-90825246) ||
                                totalBuffer == Strings.DecodeString(-90825219))
                            {
                                continue;
                            }

                            if (totalBuffer.Contains(Strings.DecodeString(-90806682)))
                            {
                                break;
                            }
                        }
                    }

                    // On success, the top-level nodes are moved from root into ProjectTree; root
                    // itself is not added.
                    if (!failed)
                    {
                        this.ProjectTree.Nodes.Clear();
                        foreach (TreeNode treeNodeTmp in root.Nodes)
                            this.ProjectTree.Nodes.Add(treeNodeTmp);

                        loaded = true;
                    }

                    break;
                }

                // Only the first header marker is processed; the outer loop ends after it whether
                // or not the tree loaded.
                break;
            }

            if (!loaded)
            {
                MessageBox.Show(Strings.DecodeString(-90824811), Strings.DecodeString(-90810349),
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
            }
        }
        catch (Exception e)
        {
             MessageBox.Show(e.Message,
                             Strings.DecodeString(-90810349),
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Warning);
        }
        finally
        {
            if (parser != null)
            {
                parser.Close();
                parser.Dispose();
            }

            if (streamContentsFile != null)
            {
                streamContentsFile.Close();
                streamContentsFile.Dispose();
            }

            // Runs after both streams are closed. The selection is cleared through the
            // SelectionTreeView cast even when loading failed.
            System.GC.Collect();

            ((SelectionTreeView)ProjectTree).SetSelectedNode(null);
        }
    }

    /// <summary>
    /// Builds OutlineTree with the same tag walk as ParseTreeBuildConfigFile, with these
    /// differences: no header options are read, tags are matched without trimming, and a further
    /// entry kind adds a node without a Name. Every kind besides the name, file and that further
    /// kind fails the load. A failure or a missing list is raised as an exception whose message
    /// goes to ShowErrorBox.
    /// </summary>
    private void ParseFullTextSearchBuildConfigFile(string sectionFileName, ref StringCollection includeList)
    {
        this.OutlineTree.Nodes.Clear();

        bool wasClosureTag;
        FileStream streamContentsFile = null;
        TagStreamReader parser = null;

        // As in the contents parser, root only collects the top-level entries and is never shown.
        TreeNode root = new TreeNode(Strings.DecodeString(-90825127));
        TreeNode parentNode = root;
        TreeNode lastNode = root;

        try
        {
            streamContentsFile =
                new FileStream(sectionFileName, FileMode.Open,
                               FileAccess.Read,
                               FileShare.Read, 1000);
            parser = new TagStreamReader(streamContentsFile, Encoding.Default);

            string totalBuffer;
            bool loaded = false;

            while (true)
            {
                string buffer = parser.ReadTag(out wasClosureTag);

                if (buffer == null)
                {
                    break;
                }

                if (buffer.Trim().ToUpper() != Strings.DecodeString(-90806698))
                {
                    continue;
                }

                while (true)
                {
                    buffer = parser.ReadTag(out wasClosureTag);

                    if (buffer == null)
                    {
                        break;
                    }

                    if (buffer.Trim().ToUpper() != Strings.DecodeString(-90807177))
                    {
                        continue;
                    }

                    Regex regObjectTags = new Regex(
                            Strings.DecodeString(-90825367),
                            RegexOptions.IgnoreCase
                            | RegexOptions.Compiled);
                    bool failed = false;

                    while (true)
                    {
                        totalBuffer = parser.ReadTag(out wasClosureTag);

                        if (totalBuffer == null)
                        {
                            break;
                        }

                        // The tag is matched as read, untrimmed, so surrounding white space
                        // reaches the pattern.
                        Match mTmp = regObjectTags.Match(totalBuffer);
                        int groupCount = mTmp.Groups.Count;

                        if (mTmp.Success && groupCount > 0)
                        {
                            if (groupCount == 5)
                            {
                                TreeNode treeNodeTmp = new TreeNode();
                                string kind = null;
                                bool nameOnly = true;

                                do
                                {
                                    if ((mTmp.Groups[1].Value != Strings.DecodeString(-90825446)) ||
                                        (mTmp.Groups[3].Value != Strings.DecodeString(-90825451)))
                                    {
                                        failed = true;
                                        break;
                                    }

                                    kind = mTmp.Groups[2].Value.ToLower();

                                    if (kind != Strings.DecodeString(-90825439))
                                    {
                                        nameOnly = false;
                                        break;
                                    }

                                    totalBuffer = mTmp.Groups[4].Value.Replace(Strings.DecodeString(-90808033), string.Empty);
                                    treeNodeTmp.Text = HtmlLinkUtil.NormalizeLinkText(totalBuffer);

                                    totalBuffer = parser.ReadTag(out wasClosureTag);
                                    mTmp = regObjectTags.Match(totalBuffer);
                                } while (mTmp.Groups.Count == 5);

                                if (failed)
                                {
                                    break;
                                }

                                if (nameOnly)
                                {
                                    treeNodeTmp.Name = string.Empty;
                                    parentNode.Nodes.Add(treeNodeTmp);
                                    lastNode = treeNodeTmp;
                                    treeNodeTmp.ImageIndex = 2;
                                    treeNodeTmp.SelectedImageIndex = 2;
                                    treeNodeTmp.Parent.ImageIndex = 0;
                                    continue;
                                }

                                if (kind == Strings.DecodeString(-90825410))
                                {
                                    string editedDataLocal = mTmp.Groups[4].Value.Replace(Strings.DecodeString(-90808033), string.Empty).Replace('/', '\\');

                                    editedDataLocal = EncodeMarkers(editedDataLocal);

                                    int index =
                                        includeList.IndexOf(editedDataLocal);

                                    ListView.ListViewItemCollection includeItems
                                        = FileList.Items;
                                    int includeItemsCount = includeItems.Count;

                                    if ((index != -1) &&
                                        (includeItemsCount > index) &&
                                        includeItems[index].SubItems[1].Text.EndsWith(editedDataLocal)
                                        && (includeItems[index].BackColor != DefaultRowColor)
                                        )
                                    {
                                        includeItems[index].BackColor =
                                            FileList.BackColor;
                                    }

                                    treeNodeTmp.Name = editedDataLocal;

                                    parentNode.Nodes.Add(treeNodeTmp);
                                    lastNode = treeNodeTmp;
                                    treeNodeTmp.ImageIndex = 2;
                                    treeNodeTmp.SelectedImageIndex = 2;
                                    treeNodeTmp.Parent.ImageIndex = 0;
                                }
                                else if (kind == Strings.DecodeString(-90825335))
                                {
                                    // This kind adds a node whose Name stays empty, in the same
                                    // place and with the same images as a file entry.
                                    parentNode.Nodes.Add(treeNodeTmp);
                                    lastNode = treeNodeTmp;
                                    treeNodeTmp.ImageIndex = 2;
                                    treeNodeTmp.SelectedImageIndex = 2;
                                    treeNodeTmp.Parent.ImageIndex = 0;
                                }
                                else
                                {
                                    failed = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            totalBuffer = totalBuffer.ToUpper();

                            if (totalBuffer == Strings.DecodeString(-90807177))
                            {
                                parentNode = lastNode;
                                continue;
                            }

                            if (totalBuffer == Strings.DecodeString(-90807043))
                            {
                                if (parentNode == null)
                                {
                                    break;
                                }

                                parentNode = parentNode.Parent;
                                continue;
                            }

                            if (totalBuffer == Strings.DecodeString(-90806698) ||
                                totalBuffer == Strings.DecodeString(-90825246) ||
                                totalBuffer == Strings.DecodeString(-90825219))
                            {
                                continue;
                            }

                            if (totalBuffer.Contains(Strings.DecodeString(-90806682)))
                            {
                                break;
                            }
                        }
                    }

                    if (!failed)
                    {
                        OutlineTree.Nodes.Clear();
                        foreach (TreeNode treeNodeTmp in root.Nodes)
                            OutlineTree.Nodes.Add(treeNodeTmp);

                        loaded = true;
                    }

                    break;
                }

                break;
            }

            if (!loaded)
            {
                // Throwing here sends a failed or missing list to the same ShowErrorBox call as
                // read errors.
                throw new Exception(Strings.DecodeString(-90824811));
            }
        }
        catch (Exception e)
        {
             ShowErrorBox(e);
        }
        finally
        {
            if (parser != null)
            {
                parser.Close();
                parser.Dispose();
            }

            if (streamContentsFile != null)
            {
                streamContentsFile.Close();
                streamContentsFile.Dispose();
            }

            System.GC.Collect();
        }
    }

    #region window control
    /// <summary>
    /// Yes saves and keeps the window open while changes remain unsaved, No closes without saving,
    /// and Cancel keeps the window open. The console window is closed and the bounds are stored
    /// only when closing goes ahead.
    /// </summary>
    private void OnClosing(object sender, FormClosingEventArgs e)
    {
        if (HasUnsavedChanges())
        {
            DialogResult result = MessageBox.Show(Strings.DecodeString(-90825318), Strings.DecodeString(-90806253),
              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                HandleSave(this, EventArgs.Empty);
                // A save that failed leaves the changes unsaved, and the window open.
                e.Cancel = HasUnsavedChanges();
                if (e.Cancel) return;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }

        ConsoleTool.CloseWindow();
        SaveWindowRectangle(true);
    }

    private void SaveWindowRectangle(bool isSavingFormToBackupInApplication)
    {
        // The maximized state is read first, because the lines below set the window back to
        // Normal.
        bool wasMaximized
            = (this.WindowState == FormWindowState.Maximized);

        if (isSavingFormToBackupInApplication)
        {
            // Leaving the maximized state before reading Left, Top, Width and Height stores the
            // normal bounds rather than the maximized ones. Hiding first keeps that change from
            // showing on screen.
            this.Hide();
            this.WindowState = FormWindowState.Normal;
        }

        // The nine values are stored in the order RestoreWindowRectangle reads them by index: the
        // output window's bounds at 0 to 3, this window's bounds at 4 to 7, and the maximized flag
        // at 8.
        SettingsStore.SaveValues(
                  Strings.DecodeString(-90825646),
                  new object[]
                  {   OutputForm.Left
                    , OutputForm.Top

                    , OutputForm.Width
                    , OutputForm.Height

                    , this.Left
                    , this.Top
                    , this.Width
                    , this.Height

                    , wasMaximized
                  }
                 );
    }

    /// <summary>
    /// With fewer than nine stored values, both windows stay as they are. A value that does not
    /// parse throws, and ShowErrorBox reports it; properties set before that value keep their new
    /// values.
    /// </summary>
    private void RestoreWindowRectangle()
    {
        try
        {
            string[] parameters = SettingsStore.LoadValues(Strings.DecodeString(-90825646));
            int countDivider = parameters.Length;

            if (countDivider >= 9)
            {
                OutputForm.Left = int.Parse(parameters[0]);
                OutputForm.Top = int.Parse(parameters[1]);
                OutputForm.Width = int.Parse(parameters[2]);
                OutputForm.Height = int.Parse(parameters[3]);

                this.Left = int.Parse(parameters[4]);
                this.Top = int.Parse(parameters[5]);
                this.Width = int.Parse(parameters[6]);
                this.Height = int.Parse(parameters[7]);

                this.WindowState = bool.Parse(parameters[8]) ?
                    FormWindowState.Maximized
                    : FormWindowState.Normal;
            }
        }
        catch (Exception exc)
        {
            ShowErrorBox(exc);
        }
    }

    #endregion
}
