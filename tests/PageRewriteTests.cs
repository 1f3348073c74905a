/*
 * Rewrites page files on disk through menu items that act on the selected contents nodes, then
 * compares the files' text afterwards. The tests cover image links inside OBJECT data attributes,
 * cross-reference links of the form page#tes:..., and index markup between ALINK markers.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class PageRewriteTests
{
    [Fact]
    public void RewritingImageLinksRenamesObjectImagesAndPointsTheLinkAtTheNewName()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        string folder = Path.GetDirectoryName(path);
        File.WriteAllText(Path.Combine(folder, "pic.jpg"), "image");
        File.WriteAllText(Path.Combine(folder, "page.html"), "<html><OBJECT data=\"pic.jpg\"></OBJECT><img src=\"gone.jpg\"></html>");
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        // One selected page exists and one does not, so the command both rewrites a file and
        // reports a missing one.
        contents.SetSelectedNodes(new List<TreeNode> { contents.Nodes.Add("page.html", "Page"), contents.Nodes.Add("nothing.html", "Gone") });
        List<string> answered = Ui.Answer(Ui.Press("OK"), Ui.Press("OK"));

        Ui.Click(form, "recentFileFourMenuItem");

        // The missing link is counted without a dialog; the missing page is reported.
        Assert.Equal(2, answered.Count);
        Assert.Contains("nothing.html", answered[1]);
        // The image file keeps its old extension and gets ".bmp" appended, "pic.jpg" becoming
        // "pic.jpg.bmp", and the old file is gone.
        Assert.True(File.Exists(Path.Combine(folder, "pic.jpg.bmp")));
        Assert.False(File.Exists(Path.Combine(folder, "pic.jpg")));
        // Only the OBJECT data link changes. The img link to the missing gone.jpg stays as it was.
        Assert.Equal("<html><OBJECT data=\"pic.jpg.bmp\"></OBJECT><img src=\"gone.jpg\"></html>", File.ReadAllText(Path.Combine(folder, "page.html")));
        Ui.Close(form);
    }

    [Fact]
    public void RewritingCrossReferencesPointsFoundPagesAtTheirPathAndKeepsMissingOnes()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        string folder = Path.GetDirectoryName(path);
        string page = Path.Combine(folder, "links.html");
        string links = "<html><body><a href=\"target.html#tes:x.c\">x</a><a href=\"missing.html#tes:y.c\">y</a></body></html>";
        File.WriteAllText(Path.Combine(folder, "target.html"), "<html></html>");
        File.WriteAllText(page, links);
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        contents.SetSelectedNodes(new List<TreeNode> { contents.Nodes.Add("links.html", "Links") });

        // Cancel on the confirmation must leave the page exactly as written.
        Ui.Answer(Ui.Press("Cancel"));
        Ui.Click(form, "debugMenuItem");
        Assert.Equal(links, File.ReadAllText(page));

        Ui.Answer(Ui.Press("OK"));
        Ui.Click(form, "debugMenuItem");
        // The link to target.html, whose file exists, becomes that file's full path with its
        // "#tes:x.c" part dropped. The link to missing.html keeps its text.
        Assert.Equal("<html><body><a href=\"" + Path.Combine(folder, "target.html") + "\">x</a><a href=\"missing.html#tes:y.c\">y</a></body></html>", File.ReadAllText(page));
        Ui.Close(form);
    }

    [Fact]
    public void CleaningIndexTagsDropsEventPartsAndTheSectionBetweenTheMarkers()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        string page = Path.Combine(Path.GetDirectoryName(path), "index.html");
        File.WriteAllText(page, "<ul><li f:'event:7'>shown</li></ALINK><li>hidden</li><!--/ALINK><li>back</li></ul>");
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        contents.SetSelectedNodes(new List<TreeNode> { contents.Nodes.Add("index.html", "Index") });
        Ui.Answer(Ui.Press("OK"));

        Ui.Click(form, "recentFileTwoMenuItem");

        // The "f:'event:7'" attribute goes, leaving a space in "<li >". Everything from "</ALINK>"
        // through "<!--/ALINK>", markers included, is cut, so the "hidden" item disappears.
        Assert.Equal("<ul><li >shown</li><li>back</li></ul>", File.ReadAllText(page));
        Ui.Close(form);
    }
}
