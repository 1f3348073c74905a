/*
 * Checks that browserRedoMenuItem reads the keyword file named by a contents node and, once the
 * dialog's accept button is pressed, adds one index node per comma-separated keyword. The value
 * "alpha, beta" becomes "alpha" and "beta" with the space trimmed, and each node is named after
 * the source file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class IndexTreeTests
{
    [Fact]
    public void ImportingTheKeywordIndexAddsOneIndexNodePerKeyword()
    {
        string path;
        MainForm form = Ui.StartWithProject(out path);
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "topics.hhk"), "<OBJECT><PARAM value=\"alpha, beta\"></OBJECT>");
        Ui.Get<ReorderableTreeView>(form, "ProjectTree").Nodes.Add("topics.hhk", "Topics");
        ReorderableTreeView index = Ui.Get<ReorderableTreeView>(form, "OutlineTree");
        Ui.Answer(Ui.Press(null));

        Ui.Click(form, "browserRedoMenuItem");

        Assert.Equal(new[] { "alpha", "beta" }, new[] { index.Nodes[0].Text, index.Nodes[1].Text });
        Assert.Equal("topics.hhk", index.Nodes[0].Name);
        Assert.EndsWith("(editado*)", form.Text);
        Ui.Close(form);
    }
}
