/*
 * Prints through the running program and checks what reaches the machine's PDF printer.
 * PrintedPdfs notes which PDF files exist in the printer's output folder when it is created.
 * WaitFor then polls for the new files that come after. Static helpers count a PDF's pages, count
 * the strongly coloured pixels of its first page through pdftoppm, and extract its text through
 * pdftotext. G7Jobs uses the same helpers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Print through the running program, on the machine's printer: CUPS's PDF
    /// printer (README), which writes each print job as a PDF file.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class PrintJobs
    {
        [Test]
        public void OptionsPrintPrintsEachPageOfGraphsIntoAPdf()
        {
            using (var program = ProgramDriver.Start())
            {
                Steps.NewJob(program, "Print graphs");
                Steps.Measure(program, 1);
                // Works out the number of pages the print should give from the graph panel's
                // private control list and its per-page count, rounding up. For example, 7 graphs
                // at 4 per page gives (7 + 3) / 4 = 2.
                int pages = program.OnUi(() =>
                {
                    var graphs = program.MainWindow.ScalablePanelScroll;
                    const BindingFlags Field = BindingFlags.Instance | BindingFlags.NonPublic;
                    int count = ((Control[])graphs.GetType().GetField("m_controls", Field).GetValue(graphs)).Length;
                    int perPage = (int)graphs.GetType().GetField("m_iNumberToView", Field).GetValue(graphs);
                    return (count + perPage - 1) / perPage;
                });
                // The snapshot is taken before the click, so that only this print's PDFs are
                // counted.
                var printed = new PrintedPdfs();

                var options = Steps.ClickOption(program, "_btnPrint");

                var pdfs = printed.WaitFor(pages);
                // Each graph page must come out as its own one-page PDF.
                Assert.AreEqual(Enumerable.Repeat(1, pages).ToArray(), pdfs.Select(PrintedPdfs.PageCount).ToArray());
                foreach (string pdf in pdfs)
                    Assert.Greater(PrintedPdfs.ColouredPixels(pdf), 200, pdf + " shows no graph");
                program.WaitUntil(() => options.IsDisposed);
            }
        }
    }

    /// <summary>
    /// The PDF files the machine's PDF printer writes (its Out folder, /etc/cups/cups-pdf.conf),
    /// from the moment this is made on.
    /// </summary>
    internal sealed class PrintedPdfs
    {
        /// <summary>
        /// The printer's output folder, taken from the Out line of cups-pdf.conf with ${HOME}
        /// expanded.
        /// </summary>
        private readonly string m_folder;
        /// <summary>
        /// The PDFs already present when this was made. They are left out of every later listing.
        /// </summary>
        private readonly string[] m_before;

        public PrintedPdfs()
        {
            // First throws if the configuration has no line that starts with "Out ".
            string line = File.ReadLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out "));
            m_folder = line.Substring(4).Trim().Replace("${HOME}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            m_before = Directory.Exists(m_folder) ? Directory.GetFiles(m_folder, "*.pdf") : new string[0];
        }

        /// <summary>Waits for that many new PDF files, each complete, and gives them back in the order printed.</summary>
        public string[] WaitFor(int count, int timeoutMs = 60000)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                // New PDFs are ordered by last write time, so they come back in the order they
                // were printed.
                var pdfs = Directory.Exists(m_folder)
                    ? Directory.GetFiles(m_folder, "*.pdf").Except(m_before).OrderBy(File.GetLastWriteTime).ToArray()
                    : new string[0];
                // The trailing %%EOF shows that a file is complete. The check wants at least count
                // files, so extra files are returned too.
                if (pdfs.Length >= count && pdfs.All(p => File.ReadAllText(p).TrimEnd().EndsWith("%%EOF")))
                {
                    // After a second, the list must not have grown. Otherwise another file is
                    // still arriving, and the loop polls again.
                    System.Threading.Thread.Sleep(1000);
                    if (Directory.GetFiles(m_folder, "*.pdf").Except(m_before).Count() == pdfs.Length)
                        return pdfs;
                }
                // After the deadline, this throws and reports how many files appeared so far.
                if (DateTime.Now > deadline)
                    throw new TimeoutException(pdfs.Length + " of " + count + " PDF files printed into " + m_folder);
                System.Threading.Thread.Sleep(250);
            }
        }

        public static int PageCount(string pdf)
        {
            // Counts the page objects. The lookahead leaves out the /Pages tree nodes, which would
            // otherwise match too.
            return Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page(?!s)").Count;
        }

        /// <summary>The pixels of the first page (drawn at 20 dpi by pdftoppm) that are clearly coloured.</summary>
        public static int ColouredPixels(string pdf)
        {
            // A unique prefix keeps the PNG of one call apart from the others. pdftoppm renders
            // only page 1 at 20 dpi, and Single expects exactly one PNG.
            string prefix = Path.Combine(Path.GetTempPath(), "jt-print-" + Guid.NewGuid().ToString("N"));
            Process.Start(new ProcessStartInfo("pdftoppm", "-r 20 -png -f 1 -l 1 \"" + pdf + "\" " + prefix) { UseShellExecute = false }).WaitForExit();
            string png = Directory.GetFiles(Path.GetDirectoryName(prefix), Path.GetFileName(prefix) + "*.png").Single();
            try
            {
                using (var page = new Bitmap(png))
                {
                    int coloured = 0;
                    for (int y = 0; y < page.Height; y++)
                        for (int x = 0; x < page.Width; x++)
                        {
                            Color c = page.GetPixel(x, y);
                            // A pixel counts when its highest and lowest channels differ by more
                            // than 100, so white, black and grays never count. For example, (200,
                            // 50, 50) gives 150 and counts, while (120, 120, 120) gives 0.
                            if (Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 100)
                                coloured++;
                        }
                    return coloured;
                }
            }
            finally
            {
                // The PNG is deleted even when reading it fails.
                File.Delete(png);
            }
        }

        /// <summary>The text of the PDF (pdftotext, in its layout).</summary>
        public static string Text(string pdf)
        {
            // pdftotext writes to standard output ("-"). The output is read to its end before
            // WaitForExit, so a full pipe cannot stall the tool.
            var process = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }
    }
}
