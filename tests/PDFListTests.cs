/*
 * Tests PDFList on real files. PdfFolder gives each test a new temporary folder, reloads the
 * settings, points CurrentFolder at that folder, and deletes it afterwards. makePdf writes PDFs
 * whose pages each carry a small black square. Each test loads the folder with PDFList.Load, runs
 * one operation, and checks the pdfList entries and totals, the files on disk, or page text read
 * back with PdfPig.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using PDFXHelper;
using PDFXHelper.Properties;
using PdfSharpCore.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFX.Tests
{
    //Each test works on PDFs that it makes in a folder of its own, the current folder
    public class PdfFolder : IDisposable
    {
        /// <summary>
        /// Sizes in points, at 72 to the inch: Letter 8.5 by 11 inches, Legal 8.5 by 14, Small 5 by
        /// 7.
        /// </summary>
        internal static readonly XSize Letter = new XSize(612, 792), Legal = new XSize(612, 1008), Small = new XSize(360, 504);
        /// <summary>
        /// Ends with a separator so file names can be joined by plain concatenation, as folder +
        /// name.
        /// </summary>
        internal readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

        public PdfFolder()
        {
            Directory.CreateDirectory(folder);
            // Drops values that an earlier test set in memory, such as slipsheet text or HasMulti.
            Settings.Default.Reload();
            Settings.Default.CurrentFolder = folder;
        }

        /// <summary>
        /// Recursive, so it also removes files that a test wrote or renamed.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        //Every page has some content, so that only the pages that the program adds are empty
        internal void makePdf(string name, params XSize[] pages)
        {
            using (PdfSharpCore.Pdf.PdfDocument document = new PdfSharpCore.Pdf.PdfDocument())
            {
                // One page per size, in the order given.
                foreach (XSize size in pages)
                {
                    PdfSharpCore.Pdf.PdfPage page = document.AddPage();
                    page.Width = size.Width;
                    page.Height = size.Height;
                    using (XGraphics gfx = XGraphics.FromPdfPage(page))
                        gfx.DrawRectangle(XBrushes.Black, 10, 10, 20, 20);
                }
                document.Save(folder + name);
            }
        }
    }

    //The work on the folder through PDFList, as the main window calls it
    public class PDFListTests : PdfFolder
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets a new list and a new
        /// folder.
        /// </summary>
        private readonly PDFList pdfs = new PDFList();

        /// <summary>
        /// a.pdf has two Letter pages, b.pdf a Legal page then a Letter page, and bad.pdf is plain
        /// text that can't be read as a PDF. The Progress has no handler, so progress reports go
        /// nowhere.
        /// </summary>
        private void loadThree()
        {
            makePdf("a.pdf", Letter, Letter);
            makePdf("b.pdf", Legal, Letter);
            File.WriteAllText(folder + "bad.pdf", "not a PDF");
            pdfs.Load(new Progress<int>());
        }

        /// <summary>
        /// Single throws unless exactly one entry has that name.
        /// </summary>
        private PDFEntry entry(string fileName) => pdfs.pdfList.Single(pdf => pdf.FileName == fileName);

        /// <summary>
        /// PdfPig numbers pages from 1, so page 1 is the first page.
        /// </summary>
        private static string pageText(string path, int page)
        {
            using (UglyToad.PdfPig.PdfDocument document = UglyToad.PdfPig.PdfDocument.Open(path))
                return document.GetPage(page).Text;
        }

        [Fact]
        public void LoadListsPagesSizesAndErrors()
        {
            loadThree();

            Assert.Equal(new[] { "a.pdf", "b.pdf", "bad.pdf" }, pdfs.pdfList.Select(pdf => pdf.FileName));
            Assert.Equal(new[] { 2, 2, 0 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
            // Consecutive pages of one size form one group, so a.pdf lists Letter once; b.pdf
            // lists its groups in order, joined by "; ".
            Assert.Equal("Letter Port", entry("a.pdf").PageSizes);
            Assert.Equal("Legal Port; Letter Port", entry("b.pdf").PageSizes);
            Assert.NotEqual(string.Empty, entry("bad.pdf").Error);
            // 2 + 2 + 0 pages, with the unreadable file as the only error.
            Assert.Equal(4, pdfs.TotalPages);
            Assert.Equal(1, pdfs.TotalErrors);
        }

        [Fact]
        public void ReportsListEachFileAndEachPageGroup()
        {
            loadThree();

            string[] pageCounts = File.ReadAllLines(pdfs.GeneratePageCountReport());
            // Row 0 is the header. The columns are: index, name, first and last page in the
            // combined run, page count, sizes and error. a.pdf takes pages 1–2 and b.pdf pages
            // 3–4. bad.pdf starts at 5 and ends at 4 because it has 0 pages.
            Assert.Equal("1,\"a.pdf\",1,2,2,\"Letter Port\",\"\"", pageCounts[1]);
            Assert.Equal("2,\"b.pdf\",3,4,2,\"Legal Port; Letter Port\",\"\"", pageCounts[2]);
            // StartsWith, because the error text itself is not fixed.
            Assert.StartsWith("3,\"bad.pdf\",5,4,0,\"\",\"", pageCounts[3]);

            string[] pageSizes = File.ReadAllLines(pdfs.GeneratePageSizeReport());
            // One row per page group, with first and last page within the file. Width and height
            // are in inches: 612/72 = 8.5 and 1008/72 = 14. bad.pdf has no groups, so it has no
            // row.
            Assert.Equal(new[] { "\"a.pdf\",1,2,0,0,8.5,11,0", "\"b.pdf\",1,1,0,0,8.5,14,0", "\"b.pdf\",2,2,0,0,8.5,11,0" }, pageSizes.Skip(1));
        }

        [Fact]
        public void EqualizeShrinksLargerAndCentersSmallerPagesOnLetter()
        {
            makePdf("legal.pdf", Legal);
            makePdf("small.pdf", Small);
            makePdf("offset.pdf", Legal);
            using (PdfSharpCore.Pdf.PdfDocument document = PdfSharpCore.Pdf.IO.PdfReader.Open(folder + "offset.pdf"))
            {
                // The box keeps the Legal size of 612 by 1008 but starts at (100,100). Shrinking
                // by 792/1008 moves that offset to about 78.57 points, so offset.pdf's box should
                // sit that far from legal.pdf's on each axis.
                document.Pages[0].MediaBox = new PdfSharpCore.Pdf.PdfRectangle(new XPoint(100, 100), new XPoint(712, 1108));
                document.Save(folder + "offset.pdf");
            }
            pdfs.Load(new Progress<int>());

            pdfs.Equalize(true, true, true, 18, true);
            // Reloads so the sizes and boxes are read back from the rewritten files.
            pdfs.Load(new Progress<int>());

            Assert.Equal(new[] { "Letter Port", "Letter Port", "Letter Port" }, pdfs.pdfList.Select(pdf => pdf.PageSizes));
            // Small is 360 points wide, and centering it on 612 gives (360 − 612) / 2 = −126.
            Assert.Equal(-126, entry("small.pdf").PageGroupList[0].boxX);
            // Shrunk by 792/1008, Legal is about 481 points wide, narrower than Letter, so
            // centering also gives a negative offset.
            Assert.True(entry("legal.pdf").PageGroupList[0].boxX < 0);
            //A box that doesn't start at 0 shrinks with its content, so the page stays centered on it
            Assert.Equal(entry("legal.pdf").PageGroupList[0].boxX + 100 * 792.0 / 1008, entry("offset.pdf").PageGroupList[0].boxX, 2);
            Assert.Equal(entry("legal.pdf").PageGroupList[0].boxY + 100 * 792.0 / 1008, entry("offset.pdf").PageGroupList[0].boxY, 2);
        }

        [Fact]
        public void SerializeAddsThenRemovesNumberPrefixes()
        {
            makePdf("a.pdf", Letter);
            makePdf("abc-b.pdf", Letter);
            pdfs.Load(new Progress<int>());

            // Numbers run from 1, three digits wide, in list order. A name that already has a
            // hyphen, abc-b.pdf, still gets a prefix.
            pdfs.Serialize(true, true, 1);
            Assert.True(File.Exists(folder + "001-a.pdf") && File.Exists(folder + "002-abc-b.pdf"));

            // Removing strips only the added number, so "abc-" stays.
            pdfs.Serialize(false, true, 1);
            // Sorted because GetFiles returns files in no fixed order.
            Assert.Equal(new[] { "a.pdf", "abc-b.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void MakeEvenThenTrimLastAndFirstPages()
        {
            makePdf("one.pdf", Letter);
            makePdf("three.pdf", Letter, Letter, Letter);
            pdfs.Load(new Progress<int>());

            // Each odd count gets one empty page: 1 becomes 2 and 3 becomes 4, for 6 in all.
            pdfs.MakeEven(1, true);
            Assert.Equal(new[] { 2, 4 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
            Assert.Equal(6, pdfs.TotalPages);

            // Drops the empty page added above from each file: 2 becomes 1 and 4 becomes 3.
            pdfs.TrimPages("last");
            pdfs.TrimPages("last"); //finds no empty last page: the pages with content stay
            Assert.Equal(new[] { 1, 3 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
            Assert.Equal(4, pdfs.TotalPages);

            pdfs.TrimPages("first");
            pdfs.Load(new Progress<int>());
            // After trimming first pages and reloading, three.pdf has 2 pages while one.pdf keeps
            // its single page.
            Assert.Equal(new[] { 1, 2 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
        }

        [Fact]
        public void SlipsheetsCarryTheTextAndCounter()
        {
            makePdf("a.pdf", Letter);
            makePdf("b.pdf", Legal);
            pdfs.Load(new Progress<int>());
            Settings.Default.SlipsheetText = "Exhibit";
            Settings.Default.Frame = true;

            // One slipsheet goes in front of each file, with the counter starting at 1, so b.pdf,
            // the second file, gets 2.
            pdfs.InsertSlipsheets(1);
            Assert.Equal(new[] { 2, 2 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
            Assert.Equal("Exhibit 2", pageText(folder + "b.pdf", 1));

            // These settings last only for this test; the next test's constructor reloads them.
            Settings.Default.DoubleSided = true;
            Settings.Default.CounterStyle = "A, B, C,...";
            Settings.Default.HasMulti = true;
            Settings.Default.MultiLines.AddRange(new[] { "Tab #", "Binder #" });
            Settings.Default.CounterPlaceholder = "#";
            // Double-sided adds a slipsheet and its back, so each file grows by two. Counting from
            // 27, b.pdf gets 28, which is "AB" in letters, and its first page reads the "Binder #"
            // line with the counter put in.
            pdfs.InsertSlipsheets(27);
            Assert.Equal(new[] { 4, 4 }, pdfs.pdfList.Select(pdf => pdf.PageCount));
            Assert.Equal("Binder AB", pageText(folder + "b.pdf", 1));
        }

        [Fact]
        public void SlipsheetsStopAtAFileThatIsNotAPdf()
        {
            File.WriteAllText(folder + "bad.pdf", "not a PDF");
            pdfs.Load(new Progress<int>());

            // The message names the file where the run stopped.
            Assert.Equal("Generating slipsheets failed at bad.pdf", Assert.Throws<PdfException>(() => pdfs.InsertSlipsheets(1)).Message);
        }

        [Fact]
        public void RemoveAndUndoKeepTheTotals()
        {
            loadThree();

            // Removing index 2 first, then index 0, leaves b.pdf alone. Its 2 pages and 0 errors
            // become the totals.
            pdfs.Remove(2);
            pdfs.Remove(0);
            Assert.Equal(new[] { "b.pdf" }, pdfs.pdfList.Select(pdf => pdf.FileName));
            Assert.Equal(2, pdfs.TotalPages);
            Assert.Equal(0, pdfs.TotalErrors);

            // Each undo restores one removed entry. After two, the list and totals match the load
            // again, and a third undo with nothing left returns null.
            pdfs.UndoRemoval();
            pdfs.UndoRemoval();
            Assert.Equal(new[] { "a.pdf", "b.pdf", "bad.pdf" }, pdfs.pdfList.Select(pdf => pdf.FileName));
            Assert.Equal(4, pdfs.TotalPages);
            Assert.Equal(1, pdfs.TotalErrors);
            Assert.Null(pdfs.UndoRemoval());
        }

        [Fact]
        public void SortByFileNameIsNatural()
        {
            makePdf("File10.pdf", Letter);
            makePdf("file2.pdf", Letter);
            pdfs.Load(new Progress<int>());

            ((IBindingList)pdfs.pdfList).ApplySort(TypeDescriptor.GetProperties(typeof(PDFEntry))["FileName"], ListSortDirection.Ascending);
            // Natural and case-blind: "2" sorts before "10" even though "File10" starts with a
            // capital.
            Assert.Equal(new[] { "file2.pdf", "File10.pdf" }, pdfs.pdfList.Select(pdf => pdf.FileName));
        }

        [Fact]
        public void NumberRules()
        {
            // Text that isn't a number gives 0, and leading zeros are ignored.
            Assert.Equal(0, Functions.toInt("abc"));
            Assert.Equal(12, Functions.toInt("012"));
            Assert.Equal(0, Functions.toFloat("x"));
            Assert.Equal(1.5f, Functions.toFloat("1.5"));
            // Letters count from A = 1 with no zero digit: 27 = 1·26 + 1 gives "AA", and 52 = 1·26
            // + 26 gives "AZ". fromBase26 turns them back.
            Assert.Equal(new[] { "A", "Z", "AA", "AZ" }, new[] { 1, 26, 27, 52 }.Select(Functions.toBase26));
            Assert.Equal(new[] { 1, 26, 27, 52 }, new[] { "A", "Z", "AA", "AZ" }.Select(Functions.fromBase26));
        }
    }
}
