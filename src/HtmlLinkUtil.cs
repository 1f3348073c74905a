/*
 * Rewrites and mines help-project files by reading them one character at a time, keeping tag text
 * between '<' and '>' apart from the text around it. RewriteImageLinks and RewriteCrossReferences
 * resolve quoted image or page paths in tags against the file's folder, and CleanIndexTags strips
 * attributes through StripTagAttributes; all three write a sibling .work file that replaces the
 * source only after a run with no exception. ProcessDirectory sends the .hhk files PathFilter
 * yields to CleanIndexTags, and BuildTopicIndexWithMap groups files by the keywords
 * ReadIndexKeywords returns. The Extract methods and MatchGroupValues run regexes over
 * ReadFileText output, escaping text with NormalizeLinkText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// Holds only static methods and no fields, so calls share no state apart from the files they read,
/// rename and replace on disk.
/// </summary>
internal sealed class HtmlLinkUtil
{
    /// <summary>
    /// 相対パスに変換
    /// </summary>
    /// <param name="path">変換対象のパスデータ</param>
    /// <param name="dir">基準ディレクトリ</param>
    /// <returns>dirを基準にしたpathの相対パス。root内にpathがない場合は、pathをそのまま返す</returns>
    public static string StripPrefix(string path, string dir)
    {
        if (dir == string.Empty)
        {
            return path;
        }

        // The prefix test is plain text, and the cut also drops the one backslash after dir: path
        // C:\help\img\a.jpg with dir C:\help gives img\a.jpg.
        if (path.StartsWith(dir))
        {
            return path.Substring((dir + @"\").Length);
        }
        else
        {
            return path;
        }
    }

    /// <summary>
    /// HTML用テキストに置き換えを行う
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string UnmaskSeparators(string text)
    {
        // The ampersand is replaced first, so the "&amp;" it produces is not escaped again by the
        // later replacements.
        return text.Replace(@"&", @"&amp;").Replace(@"<", @"&lt;").Replace(@">", @"&gt;");
    }

    /// <summary>
    /// 文字列の置き換えを行う
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string MaskSeparators(string text)
    {
        // Undoes UnmaskSeparators for its three entities, e.g. a&lt;b&amp;c becomes a<b&c; other
        // entities such as &quot; stay as they are.
        return text.Replace(@"&amp;", @"&").Replace(@"&lt;", @"<").Replace(@"&gt;", @">");
    }
    /// <summary>
    /// hhcファイルの置き換え
    /// </summary>
    /// <param name="file_path">対象のhhcファイルのパス</param>
    /// <param name="root">置き換え対象ルートディレクトリ(hhcファイルと同じ値の場合、相対パス化される)</param>
    /// <returns>エラーだったファイル数</returns>
    public static int RewriteImageLinks(string file_path, string root)
    {
        // The streams start as null so the finally block closes only those opened before a
        // failure.
        FileStream fs = null;
        StreamReader sr = null;
        FileStream wfs = null;
        StreamWriter sw = null;
        // result turns false only in the catch; together with wfile_name it decides whether the
        // work file replaces the source.
        bool result = true;
        // Counts image links that match no file under either lookup; the catch overwrites it with
        // -1.
        int err_cnt = 0;
        string wfile_name = string.Empty;

        // Group 2 is a quoted path ending in .jpeg, .jpg or .jpe, without the quotes, one leading
        // slash and one whitespace character, and with no colon, quote or question mark inside;
        // the whole match keeps the quotes. For "/img/a.jpg" group 2 is img/a.jpg. With no options
        // the extension test is case-sensitive.
        Regex regex_jpeg = new Regex(@"(""/?\s?([^:""?]+\.(jpeg|jpg|jpe))"")");

        try
        {
            // An empty path returns -1 before wfile_name is set, so the finally block, which still
            // runs, skips the file swap.
            if (file_path == string.Empty)
            {
                return (-1);
            }

            // A relative path is taken under root; file_dir is then the folder that image links
            // resolve against.
            if (Path.IsPathRooted(file_path) == false)
            {
                file_path = Path.Combine(root, file_path);
            }

            string file_dir = Path.GetDirectoryName(file_path);

            // Read and write both use Encoding.Default, so the text goes out in the same encoding
            // it was read with.
            fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read, 7000);
            sr = new StreamReader(fs, Encoding.Default);

            // The result goes to the path with .work appended, e.g. toc.hhc.work; FileMode.Create
            // overwrites any file of that name.
            wfile_name = file_path + ".work";

            wfs = new FileStream(wfile_name, FileMode.Create, FileAccess.Write, FileShare.Read);
            sw = new StreamWriter(wfs, Encoding.Default, 7000);

            // read_tag_mode is true between '<' and '>'; tag characters go to read_tag_buffer, all
            // others to read_text_buffer, and each text run is written together with the tag that
            // ends it.
            int read_char = 0;
            bool read_tag_mode = false;
            StringBuilder read_tag_buffer = new StringBuilder(100);
            StringBuilder read_text_buffer = new StringBuilder(10000);

            while (true)
            {
                //1文字読み込み
                read_char = sr.Read();

                //EOFチェック
                if (read_char == -1) //EOF
                {
                    // Text after the last tag is written too.
                    sw.Write(read_text_buffer.ToString());
                    break;
                }

                // A '<' always starts a tag and clears read_tag_buffer; the bracket itself is not
                // stored, since the tag is rebuilt with brackets when written.
                if (read_char == '<') //タグ変数開始
                {
                    read_tag_mode = true;
                    read_tag_buffer.Length = 0;
                }
                else if (read_char == '>') //タグ処理のみの場合、変数置き換えを行い、書き込む
                {
                    read_tag_mode = false;

                    char[] seps = new char[] { ' ' };
                    // The tag name is the first space-separated word in upper case, so OBJECT
                    // matches object or Object; the tag text itself keeps its case.
                    string[] values = read_tag_buffer.ToString().Trim().ToUpper().Split(seps);
                    string tag_name = (values.Length > 0) ? values[0] : string.Empty;
                    string tmp_s = read_tag_buffer.ToString().Trim();

                    // Only the first match decides the new value, and Replace below writes that
                    // value over every match in the tag.
                    Match m = regex_jpeg.Match(tmp_s);
                    if (m.Success == true)
                    {
                        // The path is escaped with UnmaskSeparators before lookup, and
                        // MaskSeparators undoes this before the value goes back into the tag.
                        string tmp_value = HtmlLinkUtil.UnmaskSeparators(m.Groups[2].Value);
                        // Path.Combine puts group 2 under file_dir, e.g. img/a.jpg becomes
                        // <file_dir>\img/a.jpg.
                        tmp_value = Path.Combine(file_dir, tmp_value);

                        if (File.Exists(tmp_value) == false) //省略されたファイルパスからの絶対パスの場合
                        {
                            System.Diagnostics.Debug.WriteLine(tmp_value);

                            // The fallback tries the file name alone in file_dir, e.g.
                            // <file_dir>\img/a.jpg is retried as <file_dir>\a.jpg.
                            tmp_value = Path.Combine(file_dir, Path.GetFileName(tmp_value));

                            if (File.Exists(tmp_value) == false)
                            {
                                // An unresolved link is counted, and the tag keeps its original
                                // matched text; its quotes come back with the replacement below.
                                err_cnt++;
                                tmp_value = m.Groups[0].Value.Trim('"');
                            }
                            else
                            {
                                // For an OBJECT tag, a found .jpeg or .jpg file is renamed on disk
                                // by appending .bmp, e.g. a.jpg becomes a.jpg.bmp, and the link
                                // points to the new name; .jpe files and other tags keep their
                                // name. File.Move throws if the target exists, which ends the run
                                // with -1 through the catch.
                                if (tag_name == "OBJECT")
                                {
                                    string ext = Path.GetExtension(tmp_value);
                                    if (ext == ".jpeg" || ext == ".jpg")
                                    {
                                        string new_file_path = tmp_value + ".bmp";
                                        File.Move(tmp_value, new_file_path);
                                        tmp_value = new_file_path;
                                    }
                                }
                                // The found path is made relative to file_dir, e.g.
                                // <file_dir>\a.jpg becomes a.jpg.
                                tmp_value = HtmlLinkUtil.StripPrefix(tmp_value, file_dir);
                            }
                        }
                        else
                        {
                            // Same OBJECT renaming and relative path as in the fallback branch,
                            // for a link found on the first try.
                            string ext = Path.GetExtension(tmp_value);
                            if (tag_name == "OBJECT")
                            {
                                if (ext == ".jpeg" || ext == ".jpg")
                                {
                                    string new_file_path = tmp_value + ".bmp";
                                    File.Move(tmp_value, new_file_path);
                                    tmp_value = new_file_path;
                                }
                            }
                            tmp_value = HtmlLinkUtil.StripPrefix(tmp_value, file_dir);
                        }
                        tmp_value = HtmlLinkUtil.MaskSeparators(tmp_value);
                        // The replacement adds the quotes, since tmp_value has none here; a link
                        // "/img/a.jpg" found at <file_dir>\img/a.jpg is written back as
                        // "img/a.jpg".
                        tmp_s = regex_jpeg.Replace(tmp_s, @"""" + tmp_value + @"""");
                    }

                    // Every tag is written back trimmed, so whitespace just inside its brackets is
                    // lost, e.g. < br > becomes <br>.
                    read_text_buffer.Append('<' + tmp_s + '>');

                    sw.Write(read_text_buffer.ToString());

                    // Both buffers are cleared after each write so the next tag starts with no
                    // leftover text.
                    read_text_buffer.Length = 0;
                    read_tag_buffer.Length = 0;
                }
                else
                {
                    if (read_tag_mode)
                    {
                        read_tag_buffer.Append((char)read_char);
                    }
                    else
                    {
                        read_text_buffer.Append((char)read_char);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // The error is shown and -1 returned, as for a missing path; the original is kept.
            ShowError(ex);
            result = false;
            err_cnt = -1;
        }
        finally
        {
            // The streams are closed before the swap because the source cannot be deleted while it
            // is still open.
            if (sr != null)
            {
                sr.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            if (sw != null)
            {
                // Flush pushes the last buffered characters into wfs before it is closed.
                sw.Flush();
                sw.Close();
            }
            if (wfs != null)
            {
                wfs.Close();
            }

            // The source is deleted and the work file takes its name only after a run with no
            // exception; otherwise any .work file written so far stays beside the untouched
            // source. A failing Delete or Move is not caught here and leaves the method as an
            // exception.
            if ((result == true) && (wfile_name != string.Empty))
            {
                File.Delete(file_path);
                File.Move(wfile_name, file_path);
            }
        }

        // Returns 0 when every link resolved, the count of unresolved links otherwise, and -1 for
        // an empty path or an exception.
        return err_cnt;
    }

    /// <summary>
    /// hhkファイルの置き換え
    /// </summary>
    /// <param name="file_path">対象のhhkファイルのパス</param>
    /// <param name="root">置き換え対象ルートディレクトリ(hhkファイルと同じ値の場合、相対パス化される)</param>
    /// <returns>エラーだったファイル数</returns>
    public static int RewriteCrossReferences(string file_path, string root)
    {
        // Streams, flags and the work-file swap behave as in RewriteImageLinks; only the tag
        // rewrite differs.
        FileStream fs = null;
        StreamReader sr = null;
        FileStream wfs = null;
        StreamWriter sw = null;
        bool result = true;
        int err_cnt = 0;
        string wfile_name = string.Empty;

        // Group 1 spans from the optional opening quote through the trailing "es:" part; group 2 is
        // the page path alone. The whole span is replaced by the resolved path in quotes.
        Regex regex_htm = new Regex(@"(""?([^:""?]+\.html?)#?[""\S]+?es:[\S]+\.\S+?[""]?)");


        try
        {
            // Same -1 return for an empty path, again before the work file is named, so no swap
            // follows.
            if (file_path == string.Empty)
            {
                return (-1);
            }

            if (Path.IsPathRooted(file_path) == false)
            {
                file_path = Path.Combine(root, file_path);
            }

            string file_dir = Path.GetDirectoryName(file_path);

            fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read, 7000);
            sr = new StreamReader(fs, Encoding.Default);

            wfile_name = file_path + ".work";

            wfs = new FileStream(wfile_name, FileMode.Create, FileAccess.Write, FileShare.Read);
            sw = new StreamWriter(wfs, Encoding.Default, 7000);


            // Text runs are held until the tag after them is written, as in RewriteImageLinks.
            int read_char = 0;
            bool read_tag_mode = false;
            StringBuilder read_tag_buffer = new StringBuilder(100);
            StringBuilder read_text_buffer = new StringBuilder(10000);

            while (true)
            {
                //1文字読み込み
                read_char = sr.Read();

                //EOFチェック
                if (read_char == -1) //EOF
                {
                    sw.Write(read_text_buffer.ToString());
                    break;
                }

                if (read_char == '<') //タグ変数開始
                {
                    read_tag_mode = true;
                    read_tag_buffer.Length = 0;
                }
                else if (read_char == '>') //タグ処理のみの場合、変数置き換えを行い、書き込む
                {
                    read_tag_mode = false;

                    char[] seps = new char[] { ' ' };
                    string[] values = read_tag_buffer.ToString().Trim().ToUpper().Split(seps);
                    string tag_name = (values.Length > 0) ? values[0] : string.Empty;
                    string tmp_s = read_tag_buffer.ToString().Trim();

                    //ハイパーリンク置換
                    Match m = regex_htm.Match(tmp_s);
                    // Group 2 is the page path; StripAnchor then drops a trailing #anchor of
                    // letters and digits, e.g. topic.htm#sec1 becomes topic.htm, and an empty
                    // result leaves the tag unchanged.
                    if (m.Success == true)
                    {
                        string tmp_value = HtmlLinkUtil.UnmaskSeparators(m.Groups[2].Value);
                        tmp_value = HtmlLinkUtil.StripAnchor(tmp_value).Trim();

                        if (tmp_value != string.Empty)
                        {
                            // Unlike RewriteImageLinks, the found path is not passed to
                            // StripPrefix, so it stays combined with file_dir: topic.htm is
                            // written as <file_dir>\topic.htm.
                            tmp_value = Path.Combine(file_dir, tmp_value);

                            if (File.Exists(tmp_value) == false) //省略されたファイルパスからの絶対パスの場合
                            {
                                // The fallback keeps only the file name, so sub\topic.htm is
                                // retried as <file_dir>\topic.htm.
                                tmp_value = Path.Combine(file_dir, Path.GetFileName(tmp_value));

                                if (File.Exists(tmp_value) == false)
                                {
                                    err_cnt++;
                                    // An unresolved link keeps its original matched text and is
                                    // added to the error count; the replacement adds its quotes.
                                    tmp_value = m.Groups[0].Value.Trim('"');
                                }
                            }

                            tmp_value = HtmlLinkUtil.MaskSeparators(tmp_value);
                            // The whole matched span, including any anchor and the part through
                            // es:, gives way to the quoted path, so the new link carries no
                            // anchor.
                            tmp_s = regex_htm.Replace(tmp_s, @"""" + tmp_value + @"""");
                        }
                    }

                    read_text_buffer.Append('<' + tmp_s + '>');

                    sw.Write(read_text_buffer.ToString());

                    read_text_buffer.Length = 0;
                    read_tag_buffer.Length = 0;
                }
                else
                {
                    if (read_tag_mode)
                    {
                        read_tag_buffer.Append((char)read_char);
                    }
                    else
                    {
                        read_text_buffer.Append((char)read_char);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
            result = false;
            err_cnt = -1;
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            if (sw != null)
            {
                sw.Flush();
                sw.Close();
            }
            if (wfs != null)
            {
                wfs.Close();
            }

            // The swap happens only after a run with no exception, as in RewriteImageLinks.
            if ((result == true) && (wfile_name != string.Empty))
            {
                File.Delete(file_path);
                File.Move(wfile_name, file_path);
            }
        }

        // Return values follow RewriteImageLinks: the count of unresolved page links, or -1.
        return err_cnt;
    }

    /// <summary>
    /// HHKファイルのHHCファイルパスを取得
    /// </summary>
    /// <param name="file_path"></param>
    /// <returns></returns>
    public static string GetAnchorName(string file_path)
    {
        // Only the last '#' counts, and the text after it must be all letters or digits:
        // a.htm#top1 gives top1, while a.htm# and a.htm#to-p give an empty string.
        int start_pos = file_path.LastIndexOf('#');
        if (start_pos == -1)
        {
            return string.Empty;
        }

        int file_path_len = file_path.Length;

        if (start_pos == file_path_len - 1)
        {
            return string.Empty;
        }

        bool test_flag = true;
        for (int i = start_pos + 1; i < file_path_len; i++)
        {
            // Char.IsLetterOrDigit accepts Unicode letters, so non-ASCII anchor names pass; one
            // failing character is enough to reject the name.
            if (Char.IsLetterOrDigit(file_path[i]) == false)
            {
                test_flag = false;
            }
        }

        if (test_flag == true)
        {
            return file_path.Substring(start_pos + 1, file_path_len - start_pos - 1);
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// HHKファイルの参照HHCファイルパスを除去取得
    /// </summary>
    /// <param name="file_path"></param>
    /// <returns></returns>
    public static string StripAnchor(string file_path)
    {
        // Works like GetAnchorName: a.htm#top1 and a.htm# both give a.htm, but a '#' followed by
        // any other character leaves the path as it is, e.g. dir#1\a.htm stays unchanged because
        // '\' fails the letter-or-digit test.
        int start_pos = file_path.LastIndexOf('#');
        if (start_pos == -1)
        {
            return file_path;
        }

        int file_path_len = file_path.Length;

        if (start_pos == file_path_len - 1)
        {
            return file_path.Substring(0, file_path_len - 1);
        }

        bool test_flag = true;
        for (int i = start_pos + 1; i < file_path_len; i++)
        {
            if (Char.IsLetterOrDigit(file_path[i]) == false)
            {
                test_flag = false;
            }
        }

        if (test_flag == true)
        {
            return file_path.Substring(0, start_pos);
        }
        else
        {
            return file_path;
        }
    }


    /// <summary>
    /// HHKファイル引数からトピック作成、相互参照からトピック作成
    /// </summary>
    /// <param name="hhk_paths">作成済みのHHKファイルリスト</param>
    /// <param name="root">ルートディレクトリパス</param>
    /// <returns>HHKファイルのインデックス文字列と、HHCファイルの文字列リストを持つ辞書データ</returns>
    public static Dictionary<string, StringCollection> BuildTopicIndex(StringCollection hhk_paths, string root)
    {
        // A null map makes BuildTopicIndexWithMap skip the per-file keyword lists, so only the
        // keyword index is built.
        Dictionary<string, StringCollection> dic1 = null;
        return BuildTopicIndexWithMap(hhk_paths, root, ref dic1);
    }

    /// <summary>
    /// HHKファイル引数からトピック作成、相互参照からトピック作成
    /// </summary>
    /// <param name="hhk_paths">作成済みのHHKファイルリスト</param>
    /// <param name="root">ルートディレクトリパス</param>
    /// <param name="hhk_info">null(または空)の辞書データ(なければHHKファイルのパスをキーにしたHHC(複数可)文字列配列(Stringコレクション)を返す)</param>
    /// <returns>HHKファイルのインデックス文字列と、HHCファイルの文字列リストを持つ辞書データ</returns>
    public static Dictionary<string, StringCollection> BuildTopicIndexWithMap(StringCollection hhk_paths, string root, ref Dictionary<string, StringCollection> hhk_info)
    {
        // Keys are trimmed keywords and values the hhk_paths entries, as given, that list them;
        // 2000 is only the starting capacity.
        Dictionary<string, StringCollection> ret_dic = new Dictionary<string, StringCollection>(2000);
        StringCollection dic1;

        int hhk_cnt = hhk_paths.Count;

        // Each entry has its own try, so a failing file shows a message and the loop goes on with
        // the next.
        for (int i = 0; i < hhk_cnt; i++)
        {
            try
            {
                string hhk_path = hhk_paths[i];

                string hhk_extension = Path.GetExtension(hhk_path).ToLower();
                // The extension test ignores case and also accepts .hhp; any other entry is
                // skipped without a message.
                if ((hhk_extension == ".hhk") || (hhk_extension == ".hhp"))
                {
                    // The path is registered in hhk_info before the existence check, so a missing
                    // file still gets an empty list; an existing key keeps its list and later
                    // keywords are appended.
                    if (hhk_info != null) { if (hhk_info.ContainsKey(hhk_path) == false) { hhk_info.Add(hhk_path, new StringCollection()); } }
                    // root is used only to open the file; both dictionaries store hhk_path as
                    // given.
                    string hhk_file_path = Path.Combine(root, hhk_path);

                    if (File.Exists(hhk_file_path) == false)
                    {
                        continue;
                    }

                    // Item 0 of the result is the raw PARAM tag, so keywords start at index 1 and
                    // a count of 1 or less means the file gave none.
                    StringCollection hhc_paths = ReadIndexKeywords(hhk_file_path);
                    int hhc_paths_count = hhc_paths.Count;
                    if (hhc_paths_count > 1)
                    {
                        for (int j = 1; j < hhc_paths_count; j++)
                        {
                            string index_key = hhc_paths[j].Trim();
                            // A keyword found in several files collects each of them; a path
                            // listed twice in hhk_paths is added twice.
                            if (ret_dic.ContainsKey(index_key) == false)
                            {
                                ret_dic.Add(index_key, new StringCollection());
                            }

                            ret_dic.TryGetValue(index_key, out dic1);
                            dic1.Add(hhk_path);
                        }

                        // hhk_info gets the same keywords for this path; TryGetValue finds the
                        // list, since the key was added above.
                        if (hhk_info != null)
                        {
                            StringCollection hhk_files;
                            hhk_info.TryGetValue(hhk_path, out hhk_files);

                            for (int j = 1; j < hhc_paths_count; j++)
                            {
                                string file_path = hhc_paths[j];
                                hhk_files.Add(file_path);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        // Missing files, files with no keywords and files that throw add nothing to the result.
        return ret_dic;
    }

    /// <summary>
    /// HHKファイルからHHCファイル名(複数可)を取得
    /// </summary>
    /// <param name="file_path">HHKファイルパス</param>
    /// <returns>ファイル名の文字列配列(Stringコレクション)、取得できなかった場合は、タグをそのまま入れたものを返す</returns>
    public static StringCollection ReadIndexKeywords(string file_path)
    {
        // A null or empty path returns null rather than an empty collection.
        if (string.IsNullOrEmpty(file_path))
        {
            return null;
        }

        StringCollection ret_sc = new StringCollection();
        FileStream fs = null;
        StreamReader sr = null;

        try
        {
            fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read, 1000);
            sr = new StreamReader(fs, Encoding.Default);

            int read_char = 0;
            bool read_tag_mode = false;
            StringBuilder read_tag_buffer = new StringBuilder(100);

            while (true)
            {
                //1文字読み込み
                read_char = sr.Read();

                //EOFチェック
                if (read_char == -1) //EOF
                {
                    break;
                }

                // Only tag text is kept; characters outside tags are dropped, since the keywords
                // come from a tag.
                if (read_char == '<') //タグ変数開始
                {
                    read_tag_mode = true;
                    read_tag_buffer.Length = 0;
                }
                else if (read_char == '>') //タグ処理のみの場合、変数置き換えを行い、書き込む
                {
                    read_tag_mode = false;

                    char[] seps = new char[] { ' ' };
                    // Unlike the rewrite methods, empty entries are removed, so leading or doubled
                    // spaces cannot make the first word empty.
                    string[] values = read_tag_buffer.ToString().Trim().ToUpper().Split(seps, StringSplitOptions.RemoveEmptyEntries);
                    string tag_temp = values.Length > 0 ? values[0] : string.Empty;

                    // The scan ends at the first PARAM tag holding a double-quoted run or at the
                    // first /OBJECT tag, so at most one tag's keywords are returned; a PARAM with
                    // no quoted run is passed over.
                    if (tag_temp == "PARAM")
                    {
                        // The pattern takes the first double-quoted run in the tag that holds no
                        // '>' and no quote; group 1 excludes the quotes.
                        Regex r = new Regex(@"""([^"">]+)+""", RegexOptions.IgnoreCase);
                        Match m = r.Match(read_tag_buffer.ToString());
                        if (m.Success == false)
                        {
                            continue;
                        }


                        if (m.Groups.Count > 1)
                        {
                            string text1 = m.Groups[1].Value;
                            char[] chars = new char[] { ',' };
                            string[] array;
                            // The raw tag is stored as item 0, then the run is split on commas,
                            // each item trimmed, empty ones dropped and repeats kept once. Tag
                            // text PARAM "b, a,,b" gives <PARAM "b, a,,b">, b and a.
                            array = text1.Split(chars, StringSplitOptions.RemoveEmptyEntries);
                            ret_sc.Add('<' + read_tag_buffer.ToString() + '>');
                            foreach (string text2 in array)
                            {
                                string item = text2.Trim();
                                if ((item != string.Empty) && (ret_sc.Contains(item) == false))
                                {
                                    ret_sc.Add(item);
                                }
                            }
                            break;
                        }
                    }
                    else if (tag_temp == "/OBJECT")
                    {
                        break;
                    }
                }
                else
                {
                    if (read_tag_mode)
                    {
                        read_tag_buffer.Append((char)read_char);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // An error shows a message and returns what was collected so far, possibly nothing.
            ShowError(ex);
        }
        finally
        {
            // Closing the reader also closes fs, which it wraps.
            if (sr != null)
            {
                sr.Close();
            }
        }

        return ret_sc;
    }


    /// <summary>
    /// 指定されたパス以下のHHKファイルを整形
    /// </summary>
    /// <param name="root_path">指定されたパス</param>
    /// <param name="add_flag">サブディレクトリの処理に引き継ぐフラグ</param>
    /// <param name="is_root_search">rootパス以下サブディレクトリも検索するか</param>
    public static void ProcessDirectory(string root_path, bool add_flag, bool is_root_search)
    {
        // PathFilter yields the *.hhk files in root_path; each is cleaned in place by
        // CleanIndexTags, always with add_file_flag set to true.
        PathFilter dic = new PathFilter(root_path, @"*.hhk", false);//HHK検索
        IEnumerable<FileInfo> hhk_files = dic.GetMatchingFiles();
        foreach (FileInfo fi in hhk_files)
        {
            CleanIndexTags(fi.FullName, true);
        }

        // With is_root_search set, each subfolder is handled the same way by recursion, depth
        // first; exceptions from Directory.GetDirectories are not caught here and end the whole
        // walk.
        if (is_root_search)//サブディレクトリを検索
        {

            string[] dirs = Directory.GetDirectories(root_path);
            foreach (string dir in dirs)
            {
                ProcessDirectory(dir, add_flag, is_root_search);
            }
        }
    }

    /// <summary>
    /// HHKファイルのタグを整形
    /// </summary>
    /// <param name="hhk_path">対象のHHKファイルパス</param>
    public static void CleanIndexTags(string hhk_path, bool add_file_flag)
    {
        // A null or empty path returns at once, before any file is opened or created.
        if (string.IsNullOrEmpty(hhk_path))
        {
            return;
        }

        FileStream fs = null;
        StreamReader sr = null;
        FileStream wfs = null;
        StreamWriter sw = null;
        bool result = true;

        string wfile = string.Empty;

        try
        {
            fs = new FileStream(hhk_path, FileMode.Open, FileAccess.Read, FileShare.Read, 7000);
            sr = new StreamReader(fs, Encoding.Default);

            // Output goes to the path with .work appended and is swapped in at the end, as in the
            // rewrite methods.
            wfile = hhk_path + ".work";

            wfs = new FileStream(wfile, FileMode.Create, FileAccess.Write, FileShare.Read);
            sw = new StreamWriter(wfs, Encoding.Default, 7000);

            int read_char = 0;
            bool read_tag_mode = false;
            // read_quote_mode starts at a '"' inside a tag; while it holds, '<' and '>' are plain
            // characters, so a '>' inside a quoted attribute does not end the tag.
            bool read_quote_mode = false;
            // read_out_mode turns false at a tag whose first word is /ALINK and true again at one
            // whose first word is !--/ALINK; while it is false, text and tags are dropped, and the
            // two switching tags are never written.
            bool read_out_mode = true;
            StringBuilder read_tag_buffer = new StringBuilder(100);
            StringBuilder read_text_buffer = new StringBuilder(10000);
            string sitemap_tag = "/ALINK";

            while (true)
            {
                //1文字読み込み
                read_char = sr.Read();

                //EOFチェック
                if (read_char == -1) //EOF
                {
                    sw.Write(read_text_buffer.ToString());
                    break;
                }

                // In quote mode a character is stored where it would go outside quotes, and a '"'
                // ends the mode after being stored, so the closing quote stays in the tag.
                if (read_quote_mode == true)
                {
                    if (read_tag_mode == true)
                    {
                        read_tag_buffer.Append((char)read_char);
                    }
                    else if (read_out_mode == true)
                    {
                        read_text_buffer.Append((char)read_char);
                    }

                    if (read_char == '"')
                    {
                        read_quote_mode = !read_quote_mode;
                    }
                }
                else
                {
                    if (read_char == '<') //タグ変数開始
                    {
                        read_tag_mode = true;
                        read_tag_buffer.Length = 0;
                    }
                    else if (read_char == '>') //タグ処理のみの場合、変数置き換えを行い、書き込む
                    {
                        read_tag_mode = false;

                        char[] seps = new char[] { ' ' };
                        // The first upper-case word names the tag, and for an A tag the second
                        // word is appended, so <a name=x> is named ANAME=X.
                        string[] values = read_tag_buffer.ToString().Trim().ToUpper().Split(seps, StringSplitOptions.RemoveEmptyEntries);
                        string tag_name = values.Length > 0 ? values[0] : string.Empty;
                        if ((tag_name == "A") && (values.Length > 1))
                        {
                            tag_name += values[1];
                        }

                        if (tag_name == "!--" + sitemap_tag)
                        {
                            read_out_mode = true;
                        }
                        else if (tag_name == sitemap_tag)
                        {
                            read_out_mode = false;
                        }
                        else if (read_out_mode == true)
                        {
                            string tmp_s = read_tag_buffer.ToString().Trim();
                            // The trimmed tag passes through StripTagAttributes; a tag left empty
                            // is dropped, but the text held before it is still written.
                            tmp_s = HtmlLinkUtil.StripTagAttributes(ref tmp_s, add_file_flag);

                            if (tmp_s.Trim() != string.Empty)
                            {
                                read_text_buffer.Append('<' + tmp_s + '>');

                            }
                            sw.Write(read_text_buffer.ToString());

                            read_text_buffer.Length = 0;
                            read_tag_buffer.Length = 0;
                            read_quote_mode = false;
                        }
                    }
                    else
                    {
                        // Outside tags a '"' is ordinary text; inside one it enters quote mode and
                        // is stored like any other tag character.
                        if (read_char == '"')
                        {
                            if (read_tag_mode == true)
                            {
                                read_quote_mode = !read_quote_mode;
                            }
                        }

                        if (read_tag_mode == true)
                        {
                            read_tag_buffer.Append((char)read_char);
                        }
                        else if (read_out_mode == true)
                        {
                            read_text_buffer.Append((char)read_char);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
            result = false;
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            if (sw != null)
            {
                sw.Flush();
                sw.Close();
            }
            if (wfs != null)
            {
                wfs.Close();
            }

            // Unlike the rewrite methods, the swap has its own catch, so a failed delete or move
            // shows a message instead of leaving the method.
            if (result == true)
            {
                try
                {
                    File.Delete(hhk_path);
                    File.Move(wfile, hhk_path);
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
            }
        }
    }

    /// <summary>
    /// Shows the exception message in a modal OK box titled HH Error, so each failure waits for the
    /// user before the caller goes on.
    /// </summary>
    private static void ShowError(Exception ex)
    {
        MessageBox.Show(ex.Message, @"HH Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// HTMLタグを除去
    /// </summary>
    /// <param name="tag_str">HTMLタグ</param>
    /// <param name="add_file_flag">"f:eventid"($"$f~eventid")を残すか</param>
    /// <returns></returns>
    private static string StripTagAttributes(ref string tag_str, bool add_file_flag)
    {
        // Null or empty input gives an empty string; CleanIndexTags passes a trimmed tag without
        // its brackets.
        if (string.IsNullOrEmpty(tag_str))
        {
            return string.Empty;
        }

        Regex[] regex_array;
        // With add_file_flag set, the only pattern removes spans like f:'event:...' up to the next
        // single quote; otherwise three patterns remove attributes with double-quoted values,
        // applied in array order. All patterns see the masked copy built below, so they cannot
        // match text inside double quotes.
        if (add_file_flag == true)
        {
            regex_array = new Regex[] {
                new Regex(@"f:'event:[^']+'", RegexOptions.IgnoreCase)
            };
        }
        else
        {
            regex_array = new Regex[] {
                new Regex(@"(""(\s+(class|id|onmouseover|onmouseout|onclick|href))=""[^""]+"")",RegexOptions.IgnoreCase),//Aタグの仕様の中の単語2つは消す。<a ...></a>
                new Regex(@"(""(\s+[a-z]+)=""[^""]+"")",RegexOptions.IgnoreCase),//Aタグ等の仕様の中の単語2つ以上連続している場合は消す。
                new Regex(@"(""(\s+[A-Z0-9]+(\s[A-Z]+))\s?=\s?""[^""]+"")",RegexOptions.IgnoreCase)//Objectタグの仕様の中の単語2つ以上連続している場合は消す。
            };
        }


        Regex regex1 = new Regex(@"\s{2,}", RegexOptions.IgnoreCase);//tag間の空白。単語がないもの「<BR>....<BR>」以外は消す。

        // The loop builds a masked copy with the same length as the tag: each character between a
        // pair of double quotes becomes '0' while the quotes stay, e.g. a title="x>y" becomes a
        // title="000". A match index in the copy therefore points at the same place in the tag.
        char[] tmp_str_chars = tag_str.ToCharArray();
        int tmp_str_chars_length = tmp_str_chars.Length;
        char tmp_char = char.MinValue;
        bool quote_mode = false;

        for (int i = 0; i < tmp_str_chars_length; i++)
        {
            tmp_char = tmp_str_chars[i];

            if (quote_mode == true)
            {
                if (tmp_char == '"')
                {
                    quote_mode = false;
                    tmp_str_chars[i] = tmp_char;
                }
                else
                {
                    tmp_str_chars[i] = '0';
                }
            }
            else
            {
                if (tmp_char == '"')
                {
                    quote_mode = true;
                }

                tmp_str_chars[i] = tmp_char;
            }
        }

        StringBuilder new_sb = new StringBuilder(tmp_str_chars.Length);
        new_sb.Append(tmp_str_chars);
        string temp_str = new_sb.ToString();
        // Matches of each pattern are cut from both strings from last to first, so earlier indexes
        // still point at the same text; the next pattern runs on the shortened copy.
        foreach (Regex r in regex_array)
        {
            MatchCollection mc = r.Matches(temp_str);
            int mc_cnt = mc.Count;

            for (int i = mc_cnt - 1; i >= 0; i--)
            {
                if (mc[i].Success == true)
                {
                    tag_str = tag_str.Remove(mc[i].Index, mc[i].Length);
                    temp_str = temp_str.Remove(mc[i].Index, mc[i].Length);
                }
            }
        }

        regex1.Replace(tag_str, string.Empty);

        // The cut tag is returned and also left in tag_str through ref.
        return tag_str;
    }

    /// <summary>
    /// HTMLからタグ内のハイパーリンクをコピーを返す
    /// </summary>
    /// <param name="file_path"></param>
    /// <param name="tag_name"></param>
    /// <returns>取得したハイパーリンクを引用符付きで返す</returns>
    public static string ExtractSection(string file_path, string tag_name)
    {

        FileStream fs = null;
        StreamReader sr = null;

        try
        {
            fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read, 7000);
            sr = new StreamReader(fs, Encoding.Default);

            int read_char = 0;
            bool read_tag_mode = false;
            // read_capture_flag turns on at the first tag whose first word equals tag_name in any
            // case; from then on text outside tags is collected and inner tags are dropped.
            bool read_capture_flag = false;

            StringBuilder sb = new StringBuilder(10000);
            StringBuilder tag_sb = new StringBuilder(2000);
            string tag_name_wk = tag_name.ToUpper();

            while (true)
            {
                //1文字読み込み
                read_char = sr.Read();

                //EOFチェック
                if (read_char == -1) //EOF
                {
                    break;
                }

                if (read_char == '<') //タグ変数開始
                {
                    read_tag_mode = true;
                    tag_sb.Length = 0;
                }
                else if (read_char == '>') //タグ処理のみの場合、変数置き換えを行い、書き込む
                {
                    read_tag_mode = false;

                    char[] seps2 = new char[] { ' ' };
                    string tmp_s = tag_sb.ToString().Trim().ToUpper();
                    var values = tmp_s.Split(seps2, StringSplitOptions.RemoveEmptyEntries);
                    tmp_s = values.Length > 0 ? values[0] : string.Empty;
                    // The leading "/" of a closing tag becomes "</". This form is what the
                    // closing-tag test on the next line compares against.
                    tmp_s = tmp_s.Replace("/", @"</");

                    // The first matching closing tag ends the scan: <title>A <b>B</b></title> with
                    // tag_name title returns A B, escaped by NormalizeLinkText.
                    if (tmp_s == @"</" + tag_name_wk)
                    {
                        string ret_string = NormalizeLinkText(sb.ToString());
                        return ret_string;
                    }
                    else if (tmp_s == tag_name_wk)
                    {
                        read_capture_flag = true;
                    }
                    else
                    {
                        if (read_capture_flag == false)
                        {
                            sb.Length = 0;
                        }
                    }
                }
                else
                {
                    if (read_tag_mode == true)
                    {
                        tag_sb.Append((char)read_char);
                    }
                    else
                    {
                        if (read_capture_flag == true)
                        {
                            sb.Append((char)read_char);
                        }
                    }
                }
            }

        }
        catch (Exception)
        {
            // A read error, or a null tag_name, only beeps and falls through to the two-quote
            // string below.
            Console.Beep();
        }
        finally
        {
            if (fs != null)
            {
                fs.Close();
            }
            if (sr != null)
            {
                sr.Close();
            }
        }
        // Two double quotes come back when no closing tag was found or reading failed.
        return @"""""";
    }

    /// <summary>
    /// HTMLファイルをテキストで読み込み返す
    /// </summary>
    /// <param name="file_path">HTMLファイルパス</param>
    /// <returns></returns>
    public static string ReadFileText(string file_path)
    {
        FileStream fs = null;
        StreamReader sr = null;

        try
        {
            fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read, 7000);
            // Encoding.Default applies unless the file starts with a byte order mark, which then
            // decides the encoding.
            sr = new StreamReader(fs, Encoding.Default, true);

            // The whole file comes back as one string; the finally block still closes the streams
            // after the return value is read.
            return sr.ReadToEnd();

        }
        catch (Exception)
        {
            // A failure only beeps, and the caller gets an empty string, the same as for an empty
            // file.
            Console.Beep();
        }
        finally
        {
            if (fs != null)
            {
                fs.Close();
            }
            if (sr != null)
            {
                sr.Close();
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// HTMLファイルからキーワードを取得
    /// </summary>
    /// <param name="html_path"></param>
    /// <returns></returns>
    public static StringCollection ExtractHeadings(string html_path)
    {
        StringCollection temp_list = new StringCollection();
        try
        {
            string text1 = HtmlLinkUtil.ReadFileText(html_path);
            // Group 2 is LI or H1 to H6 as written, group 3 the rest of the opening tag, group 4
            // the text up to the matching closing tag found through the \2 backreference. Without
            // Singleline, '.' stops at line breaks, so an item must close on its own line unless
            // the text ends there.
            Regex r = new Regex(@"(?i)(<(LI|H[1-6])(.*?)>(.*?)(</\2|$))", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

            MatchCollection mc = r.Matches(text1);

            foreach (Match m in mc)
            {
                if (m.Success == true)
                {
                    GroupCollection gc = m.Groups;
                    int gc_cnt = gc.Count;

                    if (gc_cnt >= 4)
                    {
                        string level = gc[2].Value;
                        string param = gc[3].Value;
                        string text2 = gc[4].Value;

                        // Entries read name:attributes:text with the text escaped, e.g. <h2
                        // id="x">A&B</h2> gives h2: id="x":A&amp;B, keeping the space before id;
                        // repeated headings appear once per occurrence.
                        temp_list.Add(level + @":" + param + @":" + HtmlLinkUtil.NormalizeLinkText(text2));
                    }
                }
            }
        }
        catch (Exception)
        {
            Console.Beep();
        }
        return temp_list;
    }

    /// <summary>
    /// HTMLファイルからキーワードを取得(別名版)
    /// </summary>
    /// <param name="html_path"></param>
    /// <returns></returns>
    public static StringCollection ExtractNamedAnchors(string html_path)
    {
        StringCollection temp_list = new StringCollection();
        try
        {
            string text1 = HtmlLinkUtil.ReadFileText(html_path);
            // Group 2 is the A as written, group 4 the name= part, group 5 the link text and group
            // 6 the closing </a>; as above, '.' does not cross line breaks.
            Regex r = new Regex(@"(?i)(<(A)(.*?)\s?(name\s?=\s?[\S]+\s?)>(.*?)(<\/[Aa]>)+)", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

            MatchCollection mc = r.Matches(text1);

            foreach (Match m in mc)
            {
                if (m.Success == true)
                {
                    GroupCollection gc = m.Groups;
                    int gc_cnt = gc.Count;

                    if (gc_cnt >= 4)
                    {
                        // Entries put the name part first: <a name="top">Top</a> gives
                        // name="top":a:Top.
                        string level = gc[4].Value;
                        string param = gc[2].Value;
                        string text2 = gc[5].Value;

                        temp_list.Add(level + @":" + param + @":" + HtmlLinkUtil.NormalizeLinkText(text2));
                    }
                }
            }
        }
        catch (Exception)
        {
            Console.Beep();
        }
        return temp_list;
    }

    /// <summary>
    /// object指定キーワード取得
    /// </summary>
    /// <param name="html_path"></param>
    /// <returns></returns>
    public static StringCollection ExtractObjectEntries(string html_path)
    {
        StringCollection temp_list = new StringCollection();
        try
        {
            string text1 = HtmlLinkUtil.ReadFileText(html_path);
            // With Singleline the object may span lines, but between its opening tag and </object>
            // only text and one param with name="keyword" before value="..." may stand; the name
            // test ignores case.
            Regex r = new Regex(@"(?i)<(?:object)[^>]*?>[^<>]*?<param\s*name\s*=\s*""(?:keyword)""\s*value\s*=\s*""([^""]+)""\s*/?>[^<]*?</object>", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline);

            MatchCollection mc = r.Matches(text1);

            foreach (Match m in mc)
            {
                if (m.Success == true)
                {
                    GroupCollection gc = m.Groups;
                    int gc_cnt = gc.Count;

                    // The keyword value, the pattern's one group, is both name and text.
                    if (gc_cnt >= 2)
                    {
                        string level = gc[1].Value;
                        string text2 = gc[1].Value;
                        // Value A&B, for example, gives A&B:A&amp;B.
                        temp_list.Add(level + @":" + HtmlLinkUtil.NormalizeLinkText(text2));
                    }
                }
            }
        }
        catch (Exception)
        {
            Console.Beep();
        }
        return temp_list;
    }

    /// <summary>
    /// param指定キーワード取得
    /// </summary>
    /// <param name="html_path"></param>
    /// <returns></returns>
    public static StringCollection ExtractParamEntries(string html_path)
    {
        StringCollection temp_list = new StringCollection();
        try
        {
            string text1 = HtmlLinkUtil.ReadFileText(html_path);
            // The same param pattern without the object wrapper, so keyword params inside or
            // outside object tags match, each listed once per occurrence.
            Regex r = new Regex(@"(?i)<(?:param)\s*name\s*=\s*""(?:keyword)""\s*value\s*=\s*""([^""]+)""\s*/?>", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline);

            MatchCollection mc = r.Matches(text1);

            foreach (Match m in mc)
            {
                if (m.Success == true)
                {
                    GroupCollection gc = m.Groups;
                    int gc_cnt = gc.Count;

                    // The keyword value, the pattern's one group, is both name and text.
                    if (gc_cnt >= 2)
                    {
                        string level = gc[1].Value;
                        string text2 = gc[1].Value;
                        temp_list.Add(level + @":" + HtmlLinkUtil.NormalizeLinkText(text2));
                    }
                }
            }
        }
        catch (Exception)
        {
            Console.Beep();
        }
        return temp_list;
    }

    /// <summary>
    /// 抽出リスト文字列取得
    /// </summary>
    /// <param name="html_path">HTMLファイルパス</param>
    /// <param name="r">Regexによる正規表現</param>
    /// <param name="grp_num">どのグループを取り出すか</param>
    /// <param name="one_line_flag">回数を減らすため、文章全文を1行化した文字列から取得する=>高速化（ただhtmlの記述方法に依存するため、正規表現により制限が必要）</param>
    /// <returns></returns>
    public static StringCollection MatchGroupValues(string html_path, ref Regex r, int grp_num, bool one_line_flag)
    {
        StringCollection temp_list = new StringCollection();
        try
        {
            string text1 = string.Empty;
            // Both branches read the whole file; one_line_flag also turns each run of CR, LF and
            // tab into one space, so a pattern without Singleline can match across former line
            // breaks, e.g. <a\r\nhref= becomes <a href=.
            if (one_line_flag == false)
            {
                text1 = HtmlLinkUtil.ReadFileText(html_path);
            }
            else
            {
                text1 = HtmlLinkUtil.ReadFileText(html_path);
                Regex r1 = new Regex(@"[\r\n\t]+", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline);
                text1 = r1.Replace(text1, @" ");
            }


            // The caller's regex runs with its own options; r is passed by ref but not replaced
            // here.
            MatchCollection mc = r.Matches(text1);

            foreach (Match m in mc)
            {
                string item = m.Groups[grp_num].Value;//ハイパーリンク等

                // Values of group grp_num are kept once each, in order of first appearance; a
                // group that did not take part adds an empty string once.
                if (temp_list.Contains(item) == false)
                {
                    temp_list.Add(item);
                }
            }
        }
        catch (Exception ex)
        {
            // An error shows a message and returns the values found so far.
            ShowError(ex);
        }
        return temp_list;
    }

    /// <summary>
    /// HHKトピックテキスト用変換
    /// </summary>
    /// <param name="str">変換前テキスト</param>
    /// <returns>変換後テキスト</returns>
    public static string NormalizeLinkText(string str)
    {
        // "<BR>" and "<br>" are removed before escaping, so they never turn into "&lt;BR&gt;". The
        // ampersand is escaped first so that the later entities are not escaped twice. For
        // example, a<b&"c" becomes a&lt;b&amp;&quot;c&quot;.
        return str.Replace(@"<BR>", string.Empty).Replace(@"<br>", string.Empty).Replace("&", "&amp;").Replace(@"<", @"&lt;").Replace(@">", @"&gt;").Replace(@"""", @"&quot;");

    }

    /// <summary>
    /// HHKトピックテキスト用変換復帰
    /// </summary>
    /// <param name="str">変換前テキスト</param>
    /// <returns>変換後テキスト</returns>
    public static string EncodeLinkText(string str)
    {
        // Reverses NormalizeLinkText's entities, &amp; first, so a&lt;b&amp;&quot;c&quot; gives
        // back a<b&"c"; literal <BR> and <br> are removed before that, as there.
        return str.Replace(@"<BR>", string.Empty).Replace(@"<br>", string.Empty).Replace("&amp;", "&").Replace(@"&lt;", @"<").Replace(@"&gt;", @">").Replace(@"&quot;", @"""");

    }

    /// <summary>
    /// 確認用ツリー作成
    /// </summary>
    /// <param name="hhk_topic_list">hhkトピック辞書データhhk</param>
    /// <param name="hhc_topic_list">hhcトピック辞書データhhc</param>
    /// <returns></returns>
    public static TreeNodeCollection CompareIndexes(ref Dictionary<string, StringCollection> hhk_topic_list, ref Dictionary<string, StringCollection> hhc_topic_list)
    {
        int i = hhk_topic_list.Count;
        int j = hhc_topic_list.Count;

        return null;
    }

    /// <summary>
    /// 指定したフォルダ内のファイルパスを取得
    /// </summary>
    /// <param name="target_dir">検索対象フォルダ</param>
    /// <param name="search_patten">検索パターン string s; s = "*.doc;*.xls;*.txt;";</param>
    /// <param name="search_option">フォルダの中も検索する場合</param>
    /// <returns></returns>
    public static string[] FindFilesByPatterns(string target_dir, string search_patten, SearchOption search_option)
    {
        string s = search_patten;

        // Patterns are split on ';' with empties dropped, so "*.doc;*.xls;" gives two searches;
        // results join in pattern order, and a file matching two patterns appears once per
        // pattern.
        string[] before_array = s.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        List<string> file_list = new List<string>();

        foreach (string temp_s in before_array)
        {
            string temp_string = temp_s;
            // Directory.GetFiles throws for a folder that does not exist, and nothing here catches
            // it.
            string[] temp_array = Directory.GetFiles(target_dir, temp_string, search_option);
            file_list.AddRange(temp_array);
        }

        return file_list.ToArray();
    }

    /// <summary>
    /// 文末尾についているフォルダ名を取得
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetLastFolderName(string str)
    {
        string old_str = str;

        // Trailing backslashes are dropped first, so C:\help\img\ and C:\help\img both give img;
        // only '\' counts as a separator, and C:\ gives C:.
        str = old_str.TrimEnd('\\');

        int index = str.LastIndexOf('\\');

        if (index == -1)
        {
            return str;
        }

        return str.Substring(index + 1);
    }

}
