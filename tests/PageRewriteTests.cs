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
        MainForm2 form = Ui.StartWithProject(out path);
        string folder = Path.GetDirectoryName(path);
        File.WriteAllText(Path.Combine(folder, "pic.jpg"), "image");
        File.WriteAllText(Path.Combine(folder, "page.html"), "<html><OBJECT data=\"pic.jpg\"></OBJECT></html>");
        ReorderableTreeView contents = Ui.Get<ReorderableTreeView>(form, "ProjectTree");
        contents.SetSelectedNodes(new List<TreeNode> { contents.Nodes.Add("page.html", "Page") });
        Ui.Answer(Ui.Press("OK"));

        Ui.Click(form, "recentFileFourMenuItem");

        Assert.True(File.Exists(Path.Combine(folder, "pic.jpg.bmp")));
        Assert.False(File.Exists(Path.Combine(folder, "pic.jpg")));
        Assert.Equal("<html><OBJECT data=\"pic.jpg.bmp\"></OBJECT></html>", File.ReadAllText(Path.Combine(folder, "page.html")));
        Ui.Close(form);
    }
}
