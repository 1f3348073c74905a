/*
 * Writes a small HTML overview page for a built CHM document, naming it, its source and output
 * paths and linking to its first page. Any I/O failure is shown in a message box rather than
 * thrown.
 */
using System;
using System.IO;

/// <summary>Overview page writer.</summary>
internal sealed class ReportExporter
{
    /// <summary>Writes overview page with CHM build details.</summary>
    /// <param name="filePath">overview page file</param><param name="documentName">CHM document name</param><param name="outputPath">CHM document relative path</param>
    public static void WriteReport(string filePath, string documentName, string outputPath)
    {
        FileStream outStream = null;
        StreamWriter writer = null;
        try
        {
            // FileMode.Create replaces an existing file, and FileShare.None keeps others from
            // opening it while it is written.
            outStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
            writer = new StreamWriter(outStream);
            // With documentName "C:\docs\guide.hhp" this gives "guide", so the page shows "CHM
            // document: guide.chm" and links to "Pages/guide-0.htm".
            string cName = Path.GetFileNameWithoutExtension(documentName);
            writer.WriteLine();
            writer.WriteLine("<html>");
            writer.WriteLine(string.Empty);
            writer.WriteLine("<head>");
            writer.WriteLine("<title>Overview</title>");
            writer.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            writer.WriteLine("</head>");
            // The pre block keeps the following lines as written, so each WriteLine shows as its
            // own line in the page.
            writer.WriteLine("<body bgcolor=\"white\"><pre>");
            writer.WriteLine("CHM document: " + cName + ".chm");
            writer.WriteLine("Source path: " + documentName);
            writer.WriteLine("Output path: " + outputPath);
            writer.WriteLine("<a href=\"Pages/" + cName + "-0.htm\">Click here</a> to open first page of your document");
            writer.WriteLine(string.Empty);
            writer.WriteLine("Unregistered version. For more details visit http://www.vendor.example");
            writer.WriteLine("To eliminate limitations, support author by buying registered version or at least postcard");
            writer.WriteLine("Support site: http://support.example");
            writer.WriteLine("</pre></body>");
            writer.WriteLine(string.Empty);
            writer.WriteLine("</html>");
            writer.WriteLine(string.Empty);
            writer.Flush();
            writer.Close();
            outStream.Close();
        }
        catch (Exception e)
        {
            ShowError(e);
        }
        finally
        {
            // The finally block closes the writer and stream on the failure path as well; on
            // success they were already closed above.
            if (writer != null)
                writer.Close();
            if (outStream != null)
                outStream.Close();
        }
    }
    private static void ShowError(Exception e)
    {
        System.Windows.Forms.MessageBox.Show(e.Message, "Exception: HTM Help", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
    }
}
