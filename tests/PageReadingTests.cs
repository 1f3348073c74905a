/*
 * Reads pages through HtmlLinkUtil and TagStreamReader without opening any window. The first test
 * pulls the title, headings, keyword params, object entries and regex group values out of one
 * small HTML file. The second splits a contents file into text runs and tags.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class PageReadingTests
{
    [Fact]
    public void APageGivesItsSectionHeadingsKeywordsAndPatternMatches()
    {
        string page = Path.Combine(Ui.NewFolder(), "page.html");
        File.WriteAllText(page, "<html><head><title>Getting started</title></head><body>\n<h2 id=\"s\">Setup</h2>\n"
            + "<object type=\"x\"><param name=\"Keyword\" value=\"install\"></object>\n<p>one\ntwo</p></body></html>");

        Assert.Equal("Getting started", HtmlLinkUtil.ExtractSection(page, "title"));
        // A heading entry reads as tag, then attributes, then text: "h2: id=\"s\":Setup".
        Assert.Equal(new[] { "h2: id=\"s\":Setup" }, AsArray(HtmlLinkUtil.ExtractHeadings(page)));
        Assert.Equal(new[] { "install:install" }, AsArray(HtmlLinkUtil.ExtractParamEntries(page)));
        Assert.Equal(new[] { "install:install" }, AsArray(HtmlLinkUtil.ExtractObjectEntries(page)));

        // The one-line flag joins the lines before the pattern runs.
        Regex paragraph = new Regex("<p>(.*)</p>");
        // Without RegexOptions.Singleline, "." does not match the newline in "one\ntwo". The
        // joined text "one two" matches, and the unjoined text gives no match at all.
        Assert.Equal(new[] { "one two" }, AsArray(HtmlLinkUtil.MatchGroupValues(page, ref paragraph, 1, true)));
        Assert.Empty(HtmlLinkUtil.MatchGroupValues(page, ref paragraph, 1, false));
    }

    [Fact]
    public void ReadingTagsSplitsTextFromTheTagThatFollowsIt()
    {
        string file = Path.Combine(Ui.NewFolder(), "contents.hhc");
        File.WriteAllText(file, "Intro<UL>more text<LI>");
        List<string> parts = new List<string>();
        List<bool> tags = new List<bool>();
        using (TagStreamReader reader = new TagStreamReader(file, Encoding.UTF8))
        {
            bool isTag;
            // The cap of 10 parts stops the loop even if the reader never returns null.
            for (string part = reader.ReadTag(out isTag); part != null && parts.Count < 10; part = reader.ReadTag(out isTag))
            {
                parts.Add(part);
                tags.Add(isTag);
            }
        }

        // Text before a tag comes back as a part of its own, tags keep their angle brackets, and
        // isTag tells the two apart.
        Assert.Equal(new[] { "Intro", "<UL>", "more text", "<LI>" }, parts.ToArray());
        Assert.Equal(new[] { false, true, false, true }, tags.ToArray());
    }

    private static string[] AsArray(System.Collections.Specialized.StringCollection values)
    {
        // StringCollection is copied into an array so Assert.Equal can compare it element by
        // element.
        string[] array = new string[values.Count];
        values.CopyTo(array, 0);
        return array;
    }
}
