/*
 * Reads one PDF with iText, records its page count and groups consecutive pages that share a
 * crop-box size and rotation, then rewrites the file in place for batch edits: resizing page
 * groups to letter size, padding the page count, trimming the first or empty last pages, and
 * inserting a stamped slipsheet at the front. Check fills PageGroupList and PageSizes, and
 * Equalize reads those groups, so Check must run before Equalize and again after any edit that
 * changes page sizes. Each editing method opens FQFName, writes the result to a temporary file and
 * copies it back over FQFName. Slipsheet layout, text and frame come from Settings.Default.
 */
using PDFXHelper.Properties;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace PDFXHelper
{
    public class PDFEntry : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        //Define page dimensions using a 72 DPI base
        const float LTRW = 612;
        const float LTRH = 792;
        const float LEGW = 612;
        const float LEGH = 1008;
        const float TBLW = 1584;
        const float TBLH = 792;

        private int _PageCount;
        public int PageCount
        {
            get
            {
                return _PageCount;
            }
            set
            {
                _PageCount = value;
                NotifyPropertyChanged("PageCount");
            }
        }
        public string FileName { get; set; }
        public string FQFName { get; set; }
        public string PageSizes { get; set; }
        public string Error { get; set; }

        /// <summary>
        /// One run of consecutive 1-based pages, fromPage to toPage inclusive, sharing the crop box
        /// pageBox and the rotation boxR in degrees; the box fields copy that box's origin and size
        /// in points.
        /// </summary>
        internal struct PageGroup
        {
            internal int fromPage;
            internal int toPage;
            internal Rectangle pageBox;
            internal int boxR;
            internal float boxX;
            internal float boxY;
            internal float boxW;
            internal float boxH;
        }

        internal List<PageGroup> PageGroupList = new List<PageGroup>();

        internal PDFEntry()
        {
            FileName = string.Empty;
            FQFName = string.Empty;
            PageCount = 0;
            PageSizes = string.Empty;
            Error = string.Empty;
            PageGroupList.Clear();
        }

        internal PDFEntry(FileInfo file)
        {
            FileName = file.Name;
            FQFName = file.FullName;
            PageSizes = string.Empty;
            Error = string.Empty;
        }


        private void NotifyPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Opens the file read-write with a throwaway temp output, counts pages, then walks them in
        /// order and starts a new group whenever the crop-box size or rotation changes. Unrotated
        /// pages sized letter, letter, legal, letter give groups 1-2, 3-3 and 4-4, and PageSizes
        /// becomes "Letter Port; Legal Port", since a name already listed is skipped. Failures,
        /// including a portfolio, are stored in Error instead of thrown, and PageCount may keep the
        /// count read before the failure.
        /// </summary>
        internal void Check()
        {
            PageCount = 0;
            string src = FQFName;
            string tmp = Path.GetTempFileName();
            PdfWriter pdfWrite = null;
            PdfDocument pdfDoc = null;
            try
            {
                PdfReader pdfRead = new PdfReader(src);
                pdfWrite = new PdfWriter(tmp);
                pdfDoc = new PdfDocument(pdfRead, pdfWrite);

                PageCount = pdfDoc.GetNumberOfPages();

                if (pdfDoc.isPortfolio())
                    throw new PdfException("Can't process this PDF type");

                string pageSizes = string.Empty;
                string newSize = string.Empty;

                PageGroupList.Clear();
                PageGroup pageGroup = new PageGroup();

                for(int i = 1; i <= PageCount; i++)
                {
                    PdfPage pdfPage = pdfDoc.GetPage(i);
                    if (pageGroup.fromPage == 0)
                    {
                        pageGroup = loadEntry(i, pdfPage);
                    }
                    else if (!pageGroup.pageBox.SameSize(pdfPage.GetCropBox()) || pageGroup.boxR != pdfPage.GetRotation())
                    {
                        // A changed size or rotation closes the current group at the previous page
                        // and adds its size name once.
                        newSize = getPageSize(pageGroup);
                        if (!pageSizes.Contains(newSize)) pageSizes += "; " + newSize;
                        pageGroup.toPage = i - 1;
                        PageGroupList.Add(pageGroup);
                        pageGroup = loadEntry(i, pdfPage);
                    }
                }
                // The loop only closes a group when a later page differs, so the last open group
                // is closed here at PageCount.
                newSize = getPageSize(pageGroup);
                if (!pageSizes.Contains(newSize)) pageSizes += "; " + newSize;
                pageSizes = pageSizes.Remove(0, 2);
                pageGroup.toPage = PageCount;
                PageGroupList.Add(pageGroup);
                PageSizes = pageSizes;
                pdfDoc.Close();
                // The temp output exists only because the document is opened read-write; the
                // source file is not changed.
                File.Delete(tmp);
            }
            catch (Exception exc)
            {
                // The reader and writer are closed on this path too, and any error from closing is
                // ignored so Error keeps the first message.
                Error = exc.Message;
                try
                {
                    if (pdfDoc != null) pdfDoc.Close();
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Create a Page Group struct with the information it holds
        /// </summary>
        /// <param name="pageNum">The page number being loaded (becomes fromPage)</param>
        /// <param name="pdfPage">The iText PdfPage to be processed</param>
        private static PageGroup loadEntry(int pageNum, PdfPage pdfPage)
        {
            PageGroup pageGroup = new PageGroup();
            pageGroup.fromPage = pageNum;
            pageGroup.pageBox = pdfPage.GetCropBox();
            pageGroup.boxW = pageGroup.pageBox.GetWidth();
            pageGroup.boxH = pageGroup.pageBox.GetHeight();
            pageGroup.boxX = pageGroup.pageBox.GetX();
            pageGroup.boxY = pageGroup.pageBox.GetY();
            pageGroup.boxR = pdfPage.GetRotation();
            return pageGroup;
        }


        /// <summary>
        /// Gives each page group a letter-size box: portrait when the box is taller than wide or no
        /// wider than LTRW, otherwise landscape. Groups passing pageRect.Fits with centerSmaller,
        /// or within maxCrop points of the target with cropLarger, are recentered at their own
        /// size; others are scaled down only when shrinkOther is set. Each group reopens FQFName,
        /// so later groups build on earlier results, and PageGroupList stays as it was until Check
        /// runs again.
        /// </summary>
        internal void Equalize(
            bool rotatePortrait,
            bool centerSmaller,
            bool cropLarger,
            float maxCrop,
            bool shrinkOther)
        {
            //Equalize the pages
            foreach (PageGroup pageGroup in PageGroupList)
            {
                Rectangle pageRect;
                if ((pageGroup.boxW < pageGroup.boxH) || (pageGroup.boxW <= LTRW))
                {
                    pageRect = new Rectangle(LTRW, LTRH);
                    if (pageGroup.pageBox.SameSize(pageRect)) continue;
                }
                else
                {
                    pageRect = new Rectangle(LTRH, LTRW);
                }

                string tmp = Path.GetTempFileName();
                PdfDocument pdfDoc = new PdfDocument(new PdfReader(FQFName), new PdfWriter(tmp));

                if ((centerSmaller && pageRect.Fits(pageGroup.pageBox)) ||
                    (cropLarger && largerDifference(pageGroup.pageBox, pageRect) <= maxCrop))
                {
                    smallerPages(pdfDoc, pageGroup, pageRect, rotatePortrait);
                }
                else if (shrinkOther)
                {
                    shrinkPages(pdfDoc, pageGroup, pageRect, rotatePortrait);
                }

                pdfDoc.Close();
                // Copied back after Close so the next group's reader sees this group's changes.
                File.Copy(tmp, FQFName, true);
                File.Delete(tmp);
            }
        }

        /// <summary>
        /// Returns the larger absolute difference of width or height in points: a 600x800 box
        /// against 612x792 gives max(12, 8) = 12.
        /// </summary>
        private static float largerDifference(Rectangle refBox, Rectangle testBox)
        {
            float wDiff = Math.Abs(testBox.GetWidth() - refBox.GetWidth());
            float hDiff = Math.Abs(testBox.GetHeight() - refBox.GetHeight());
            return wDiff > hDiff ? wDiff : hDiff;
        }

        /// <summary>
        /// Keeps the content at its size and moves the new media and crop box so the old box sits
        /// in its middle. A 600x780 box at (0,0) with a 612x792 target gives X and Y of -6, adding
        /// 6 points on every side; a 620x800 box gives 4, cutting 4 points from every side.
        /// pageRect is changed in place and shared by every page of the group.
        /// </summary>
        private static PdfDocument smallerPages(PdfDocument pdfDoc, PageGroup pageGroup, Rectangle pageRect, bool rotatePortrait)
        {
            //Center the original size in the new page (padding)
            pageRect.SetX(pageGroup.boxX - (pageRect.GetWidth() - pageGroup.boxW) / 2);
            pageRect.SetY(pageGroup.boxY - (pageRect.GetHeight() - pageGroup.boxH) / 2);

            for (int i = pageGroup.fromPage; i <= pageGroup.toPage; i++)
            {
                PdfPage pdfPage = pdfDoc.GetPage(i);
                pdfPage.SetMediaBox(pageRect);
                pdfPage.SetCropBox(pageRect);
                int rotate = checkRotation(pageGroup.boxR, pageRect);
                // Rotation is added only when rotatePortrait is set and the result is positive, so
                // a landscape target on a page at 0 or 180 degrees gains 90.
                if (rotatePortrait && rotate > 0) pdfPage.SetRotation(pdfPage.GetRotation() + rotate);
            }
            return pdfDoc;
        }

        /// <summary>
        /// Scales the content by the smaller of the width and height ratios, then places the box so
        /// the scaled content is centered. A 1224x792 box at (0,0) with a 792x612 target gives
        /// ratios 0.647 and 0.773, scale 0.647, scaled size 792x512.5, X 0 and Y about -49.8,
        /// leaving equal space above and below.
        /// </summary>
        private static PdfDocument shrinkPages(PdfDocument pdfDoc, PageGroup pageGroup, Rectangle pageRect, bool rotatePortrait)
        {
            //Determine how much we need to shrink the original (it's scaled globally)
            float widthRatio = pageRect.GetWidth() / pageGroup.boxW;
            float heightRatio = pageRect.GetHeight() / pageGroup.boxH;
            float scale = heightRatio < widthRatio ? heightRatio : widthRatio;

            float shrinkW = pageGroup.boxW * scale;
            float shrinkH = pageGroup.boxH * scale;
            // The origin is scaled as well because the cm operator scales about (0,0), which moves
            // the old corner to boxX*scale, boxY*scale.
            pageRect.SetX(pageGroup.boxX * scale + (shrinkW - pageRect.GetWidth()) / 2);
            pageRect.SetY(pageGroup.boxY * scale + (shrinkH - pageRect.GetHeight()) / 2);

            for (int i = pageGroup.fromPage; i <= pageGroup.toPage; i++)
            {
                PdfPage pdfPage = pdfDoc.GetPage(i);
                // The prepended stream saves the graphics state and sets the scale matrix, and the
                // appended one restores it, so the q and Q operators balance around the page's own
                // content. InvariantCulture keeps a dot as the decimal separator that PDF syntax
                // needs.
                PdfStream cs = pdfPage.NewContentStreamBefore();
                PdfResources resources = pdfPage.GetResources();
                string s1 = "\nq " + scale.ToString(CultureInfo.InvariantCulture) +  " 0 0 " + scale.ToString(CultureInfo.InvariantCulture) + " 0 0 cm\nq\n";
                new PdfCanvas(cs, resources, pdfDoc).WriteLiteral(s1).Release();
                cs = pdfPage.NewContentStreamAfter();
                resources = pdfPage.GetResources();
                string s2 = "\nQ\nQ\n";
                new PdfCanvas(cs, resources, pdfDoc).WriteLiteral(s2).Release();

                pdfPage.SetMediaBox(pageRect);
                pdfPage.SetCropBox(pageRect);
                int rotate = checkRotation(pageGroup.boxR, pageRect);
                if (rotatePortrait && rotate > 0) pdfPage.SetRotation(pdfPage.GetRotation() + rotate);
            }
            return pdfDoc;
        }

        /// <summary>
        /// Returns 90 for a landscape target on a page at 0 or 180 degrees, -90 for a portrait
        /// target on a page at 90 or 270, otherwise 0; a square target always gives 0.
        /// </summary>
        private static int checkRotation(int boxR, Rectangle pageRect)
        {
            if ((pageRect.GetWidth() > pageRect.GetHeight()) && (boxR == 0 || boxR == 180)) return 90;
            if ((pageRect.GetWidth() < pageRect.GetHeight()) && (boxR == 90 || boxR == 270)) return -90;
            return 0;
        }

        /// <summary>
        /// Swaps width and height once per 90 degrees of rotation, then looks the pair up among the
        /// named sizes, which needs an exact match in points, falling back to inches with up to two
        /// decimals. A 792x612 box at rotation 90 becomes 612x792, "Letter Port"; an unnamed
        /// 595x842 box gives "8.26x11.69".
        /// </summary>
        private static string getPageSize(PageGroup pageGroup)
        {
            Dictionary<PointF, string> pageSizeDictionary = new Dictionary<PointF, string>()
            {
                {new PointF(LTRW, LTRH), "Letter Port"},
                {new PointF(LTRH, LTRW), "Letter Land"},
                {new PointF(LEGW, LEGH), "Legal Port"},
                {new PointF(LEGH, LEGW), "Legal Land"},
                {new PointF(TBLW, LTRH), "Tabloid Port"},
                {new PointF(LTRH, TBLW), "Tabloid Land"}
            };
            PointF rotater = new PointF(pageGroup.boxW, pageGroup.boxH);
            for (int i = pageGroup.boxR; i > 0; i -= 90)
            {
                float swapper = rotater.X;
                rotater.X = rotater.Y;
                rotater.Y = swapper;
            }
            if (pageSizeDictionary.ContainsKey(rotater)) return pageSizeDictionary[rotater];
            return (rotater.X / 72).ToString("#.##") + "x" + (rotater.Y / 72).ToString("#.##");
        }

        /// <summary>
        /// CurrentFolder is joined by plain concatenation, so it must end with a path separator; if
        /// the move throws, FileName and FQFName keep their old values.
        /// </summary>
        internal void Rename(string newName)
        {
            File.Move(FQFName, Settings.Default.CurrentFolder + newName);
            FileName = newName;
            FQFName = Settings.Default.CurrentFolder + FileName;
        }

        /// <summary>
        /// New pages copy the last page's size with its rotation applied. PageCount rises without
        /// running Check, so PageGroupList does not cover the added pages.
        /// </summary>
        internal void AppendPages(int howMany)
        {
            string fileName = Path.GetTempFileName();
            PdfReader pdfReader = new PdfReader(FQFName);
            PdfWriter pdfWriter = new PdfWriter(fileName);
            PdfDocument pdfDoc = new PdfDocument(pdfReader, pdfWriter);
            PageSize pageSize = new PageSize(pdfDoc.GetLastPage().GetPageSizeWithRotation());
            for (int i = 0; i < howMany; i++)
            {
                pdfDoc.AddNewPage(pageSize);
            }
            pdfDoc.Close();

            File.Copy(fileName, FQFName, true);
            File.Delete(fileName);

            PageCount += howMany;
        }

        /// <summary>
        /// Always removes page 1 and returns 1; PDFList only calls it for files with at least two
        /// pages, so no file is emptied.
        /// </summary>
        internal int TrimFirst()
        {
            int shortened = 0;
            string fileName = Path.GetTempFileName();
            PdfReader pdfReader = new PdfReader(FQFName);
            PdfWriter pdfWriter = new PdfWriter(fileName);
            PdfDocument pdfDoc = new PdfDocument(pdfReader, pdfWriter);

            pdfDoc.RemovePage(1);
            PageCount -= 1;
            shortened = 1;
            pdfDoc.Close();

            File.Copy(fileName, FQFName, true);
            File.Delete(fileName);

            return shortened;
        }

        /// <summary>
        /// Returns the number of pages removed and lowers PageCount by the same amount.
        /// </summary>
        internal int TrimLast()
        {
            int shortened = 0;
            //Remove empty last page(s) if present - must leave at least one page!
            string fileName = Path.GetTempFileName();
            PdfReader pdfReader = new PdfReader(FQFName);
            PdfWriter pdfWriter = new PdfWriter(fileName);
            PdfDocument pdfDoc = new PdfDocument(pdfReader, pdfWriter);

            PdfPage pdfPage = pdfDoc.GetLastPage();
            // A page counts as empty when its content stream has no bytes; a 5-page file whose
            // last two pages are empty loses 2 pages and the method returns 2.
            while (pdfPage.GetContentBytes().Length == 0 && pdfDoc.GetNumberOfPages() > 1)
            {
                pdfDoc.RemovePage(pdfPage);
                PageCount -= 1;
                shortened += 1;
                pdfPage = pdfDoc.GetLastPage();
            }
            pdfDoc.Close();

            File.Copy(fileName, FQFName, true);
            File.Delete(fileName);

            return shortened;
        }

        /// <summary>
        /// Inserts the slipsheet at the front, stamps the paragraph on page 1 where the alignment
        /// settings place it, optionally draws a frame, and rewrites the file. The slipsheet takes
        /// the first original page's crop-box size with orientation, moved to origin (0,0). Returns
        /// the pages added, 1 or 2, which are also added to PageCount.
        /// </summary>
        internal int InsertSlipsheet(int numberToStamp)
        {
            //This PDF File Document Stuff
            string sTemp = Path.GetTempFileName();
            PdfReader pdfReader = new PdfReader(FQFName);
            PdfWriter pdfWriter = new PdfWriter(sTemp);
            PdfDocument pdfDoc = new PdfDocument(pdfReader, pdfWriter);
            PageSize newPageSize = pdfDoc.GetCropBoxWithOrientation(1);
            newPageSize.SetX(0);
            newPageSize.SetY(0);
            int blankSlips = AddBlankSlipsheet(pdfDoc, newPageSize);  //returns the number of slipsheet pages we inserted

            // Each entry holds the paragraph's left edge, width and alignment in points: "Left"
            // starts 27 points in, "Right" ends 36 points short of the right edge, and "Distance"
            // starts HorDistance inches times 72 in and ends at the right page edge.
            Dictionary<string, Tuple<float, float, iText.Layout.Properties.TextAlignment>> hAlignDictionary =
                new Dictionary<string, Tuple<float, float, iText.Layout.Properties.TextAlignment>>()
            {
                {"Left", Tuple.Create(27.0F, newPageSize.GetWidth(), iText.Layout.Properties.TextAlignment.LEFT)},
                {"Right", Tuple.Create(0.0F, newPageSize.GetWidth() - 36, iText.Layout.Properties.TextAlignment.RIGHT)},
                {"Center", Tuple.Create(0.0F, newPageSize.GetWidth(), iText.Layout.Properties.TextAlignment.CENTER)},
                {"Distance", Tuple.Create(Functions.toFloat(Settings.Default.HorDistance) * 72, newPageSize.GetWidth() - Functions.toFloat(Settings.Default.HorDistance) * 72, iText.Layout.Properties.TextAlignment.LEFT)}

            };
            // Each value is the paragraph's bottom edge: "Top" leaves one font size plus 36 points
            // below the page top, and "Center" centers one line of that size.
            Dictionary<string, float> vAlignDictionary = new Dictionary<string, float>()
            {
                {"Top", newPageSize.GetHeight() - Settings.Default.Font.Size - 36},
                {"Bottom", 0.0F},
                {"Center", (newPageSize.GetHeight() - Settings.Default.Font.Size) / 2},
                {"Distance", Functions.toFloat(Settings.Default.VertDistance) * 72}
            };

            // A HorAlign or VertAlign value that is not a key throws KeyNotFoundException, which
            // PDFList wraps with the file name.
            float h = hAlignDictionary[Settings.Default.HorAlign].Item1;
            float w = hAlignDictionary[Settings.Default.HorAlign].Item2;
            iText.Layout.Properties.TextAlignment t = hAlignDictionary[Settings.Default.HorAlign].Item3;
            float v = vAlignDictionary[Settings.Default.VertAlign];

            iText.Layout.Element.Paragraph pgraph = new iText.Layout.Element.Paragraph();
            // Style bits are 1 for bold and 2 for italic, so bold italic passes 3.
            int fontStyle = 0;
            if (Settings.Default.Font.Bold) fontStyle += 1;
            if (Settings.Default.Font.Italic) fontStyle += 2;
            pgraph.SetFont(iText.Kernel.Font.PdfFontFactory.CreateRegisteredFont(Settings.Default.Font.Name, "UTF-8", iText.Kernel.Font.PdfFontFactory.EmbeddingStrategy.PREFER_EMBEDDED, fontStyle));
            pgraph.SetFontSize(Settings.Default.Font.Size);
            pgraph.SetTextAlignment(t);
            pgraph.SetFixedPosition(1, h, v, w);
            pgraph = BuildParagraph(pgraph, numberToStamp);

            if (Settings.Default.Frame == true)
            {
                float frameWidth = Functions.toFloat(Settings.Default.FrameThickness);
                float frameMargin = Functions.toFloat(Settings.Default.FrameMargin);
                // Drawn on page 1, now the slipsheet, as a rectangle inset by FrameMargin points
                // on every side and stroked FrameThickness points wide.
                PdfCanvas pdfCanvas = new PdfCanvas(pdfDoc.GetFirstPage());
                pdfCanvas.SetLineWidth(frameWidth);
                pdfCanvas.Rectangle(frameMargin, frameMargin, newPageSize.GetWidth() - frameMargin * 2, newPageSize.GetHeight() - frameMargin * 2);
                pdfCanvas.Stroke();
            }


            // Closing the layout Document also closes pdfDoc, which finishes the temp file before
            // it is copied over FQFName.
            iText.Layout.Document doc = new iText.Layout.Document(pdfDoc);
            doc.Add(pgraph);
            doc.Flush();
            doc.Close();

            File.Copy(sTemp, FQFName, true);
            File.Delete(sTemp);

            PageCount += blankSlips;

            return blankSlips;
        }

        /// <summary>
        /// Puts a blank page of pageSize, or the first page of the CustomPDF file, at position 1,
        /// and with DoubleSided a blank page at position 2; returns how many pages were added.
        /// </summary>
        private static int AddBlankSlipsheet(PdfDocument pdfDoc, PageSize pageSize)
        {
            int blankSlips = 1;

            if (string.IsNullOrEmpty(Settings.Default.CustomPDF))
            {
                pdfDoc.AddNewPage(1, pageSize);
            }
            else
            {
                PdfDocument slipsheet = new PdfDocument(new PdfReader(Settings.Default.CustomPDF));
                slipsheet.CopyPagesTo(1, 1, pdfDoc, 1);
                slipsheet.Close();
            }


            if (Settings.Default.DoubleSided)
            {
                pdfDoc.AddNewPage(2, pageSize);
                blankSlips++;
            }

            return blankSlips;
        }

        /// <summary>
        /// In multi-line mode each slipsheet takes LinesPerSlip lines from MultiLines, continuing
        /// where the previous number stopped and wrapping around: with 2 lines per slip, 3 stored
        /// lines and numberToStamp 2, the indices are 2 and 0. A numberToStamp of 0 becomes 1 in
        /// this mode, which also changes the counter text.
        /// </summary>
        private static iText.Layout.Element.Paragraph BuildParagraph(iText.Layout.Element.Paragraph pgraph, int numberToStamp)
        {
            //The slipsheet text lines
            if (Settings.Default.HasMulti)
            {
                int linesPerSlipsheet = Functions.toInt(Settings.Default.LinesPerSlip);
                if (numberToStamp == 0) numberToStamp = 1;
                for (int i = 0; i < linesPerSlipsheet; i++)
                {
                    int newNumber = ((numberToStamp - 1) * linesPerSlipsheet + i) % Settings.Default.MultiLines.Count;
                    pgraph.Add(Settings.Default.MultiLines[newNumber] + Environment.NewLine);
                }
            }
            else
            {
                pgraph.Add(Settings.Default.SlipsheetText.Trim());
            }
            //The sequential number/letter identifier (differs for each page)
            string letter = string.Empty;
            // A CounterStyle other than these two leaves the counter empty.
            switch (Settings.Default.CounterStyle)
            {
                case "1, 2, 3,...":
                    letter = numberToStamp.ToString();
                    break;

                case "A, B, C,...":
                    letter = Functions.toBase26(numberToStamp);
                    break;
            }
            // Each child is cast to Text, which holds because every earlier Add passed a string;
            // the placeholder is replaced in every line that contains it and no counter is
            // appended.
            if (Settings.Default.HasMulti && Settings.Default.CounterPlaceholder.Length > 0)
            {
                foreach (iText.Layout.Element.IElement item in pgraph.GetChildren())
                {
                    iText.Layout.Element.Text t = (iText.Layout.Element.Text)item;
                    string s = t.GetText();
                    if (s.Contains(Settings.Default.CounterPlaceholder))
                    {
                        s = s.Replace(Settings.Default.CounterPlaceholder, letter);
                        t.SetText(s);
                    }
                }
            }
            else
            {
                pgraph.Add(" " + letter);
            }
            return pgraph;
        }

    }
}
