/*
 * Tests of PrintDataGridView on a grid that Grid builds. They cover a preview whose dialog a timer
 * closes, a print to the default printer whose output is expected as a new PDF in the user's PDF
 * folder and is checked with pdfinfo and pdftotext, and the message shown for an empty grid. Pages
 * are counted through the PrintPage event of the printer's private PrintDocument.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MCommonUI;
using Xunit;

public class PrintTests
{
    static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

    static DataGridView Grid(Form form, int rows)
    {
        DataTable table = new DataTable();
        table.Columns.Add("TIME");
        table.Columns.Add("STAGE");
        for (int i = 0; i < rows; i++)
        {
            // Stage cycles through N1, N2 and N3 by i modulo 3; for example, i = 4 gives N2.
            table.Rows.Add("22:" + i.ToString("00"), "N" + (i % 3 + 1));
        }
        // AllowUserToAddRows is off, so the grid holds only the table's rows with no blank new
        // row.
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        form.Controls.Add(grid);
        form.Show();
        grid.DataSource = table;
        return grid;
    }

    static string[] Pdfs() => Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

    static string Run(string tool, string pdf)
    {
        // Redirecting output requires UseShellExecute off, and the output is read to the end
        // before WaitForExit so the child can't block on a full pipe.
        Process process = Process.Start(new ProcessStartInfo(tool, "\"" + pdf + "\"") { RedirectStandardOutput = true, UseShellExecute = false });
        string text = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return text;
    }

    [Fact]
    public void PreviewsAndPrintsTheGridInPagesToTheDefaultPrinter()
    {
        Form form = new Form();
        PrintDataGridView printer = new PrintDataGridView(Grid(form, 80)) { PageHeader = "Patient Name  : LAST, FIRST" };
        // The PrintDocument is private, so reflection fetches it to count pages through PrintPage.
        PrintDocument document = (PrintDocument)typeof(PrintDataGridView).GetField("m_printDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(printer);
        int pages = 0;
        document.PrintPage += (sender, e) => pages++;

        // The preview dialog is modal, so a timer ticking on the UI thread closes it and lets
        // DoPrintPreview return.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().OfType<PrintPreviewDialog>().ToList().ForEach(preview => preview.Close());
        timer.Start();
        printer.DoPrintPreview();
        timer.Dispose();
        // Eighty rows must need more than one page.
        Assert.True(pages > 1);

        int previewed = pages;
        // Existing PDFs are noted first, so that only a new file counts as this print's output.
        string[] before = Pdfs();
        Assert.Empty(MessageBoxes.Closed(printer.DoPrintDocument));
        int printed = pages - previewed;
        Assert.True(printed > 1);

        string pdf = null;
        // The loop polls up to 300 times at 100 ms, about 30 seconds, until a new non-empty PDF
        // that pdfinfo can read shows up.
        for (int i = 0; i < 300 && pdf == null; i++)
        {
            Thread.Sleep(100);
            pdf = Pdfs().Except(before).FirstOrDefault(f => new FileInfo(f).Length > 0 && Run("pdfinfo", f).Contains("Pages:"));
        }
        Assert.NotNull(pdf);
        // The PDF must have as many pages as PrintPage fired during the print.
        Assert.Matches("Pages: +" + printed + "\\n", Run("pdfinfo", pdf));
        // The quote after pdf closes Run's quoting and passes - as a second argument, so pdftotext
        // writes to standard output; double spaces are then folded so the header text matches.
        Assert.Contains("Patient Name : LAST, FIRST", Run("pdftotext", pdf + "\" \"-").Replace("  ", " "));
        form.Dispose();
    }

    [Fact]
    public void AnEmptyGridPrintsNothing()
    {
        Form form = new Form();
        PrintDataGridView printer = new PrintDataGridView(Grid(form, 0));
        // With no rows, both print and preview show the no-data message, and the preview returns
        // Cancel.
        Assert.Equal(new[] { "There is no data to print." }, MessageBoxes.Closed(printer.DoPrintDocument).ToArray());
        DialogResult result = DialogResult.None;
        Assert.Equal(new[] { "There is no data to print." }, MessageBoxes.Closed(() => result = printer.DoPrintPreview()).ToArray());
        Assert.Equal(DialogResult.Cancel, result);
        form.Dispose();
    }
}
