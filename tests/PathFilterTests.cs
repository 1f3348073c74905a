/*
 * Checks PathFilter.GetMatchingFiles on a new temporary folder with one matching file at its top,
 * one file that does not match, and one matching file in a subfolder. The third constructor
 * argument decides whether subfolders are searched.
 */
using System.IO;
using System.Linq;
using Xunit;

public class PathFilterTests
{
    [Fact]
    public void ListsTheMatchingFilesOfTheFolderAndOfItsSubfoldersWhenAsked()
    {
        // The patterns are built around hidden strings, which the stand-in leaves as numbers.
        string matching = "-90808368page-90808344";
        string folder = Ui.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        File.WriteAllText(Path.Combine(folder, "a" + matching + ".htm"), string.Empty);
        File.WriteAllText(Path.Combine(folder, "other.htm"), string.Empty);
        File.WriteAllText(Path.Combine(folder, "sub", "b" + matching + ".htm"), string.Empty);

        string[] top = new PathFilter(folder, "page", false).GetMatchingFiles().Select(f => f.Name).ToArray();
        // The names are sorted so the check does not depend on the order in which the folders are
        // read.
        string[] all = new PathFilter(folder, "page", true).GetMatchingFiles().Select(f => f.Name).OrderBy(n => n).ToArray();

        // other.htm has the right extension but not the built pattern, so it is never listed.
        Assert.Equal(new[] { "a" + matching + ".htm" }, top);
        Assert.Equal(new[] { "a" + matching + ".htm", "b" + matching + ".htm" }, all);
    }
}
