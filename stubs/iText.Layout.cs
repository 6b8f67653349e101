// Stand-in for iText 7's layout (iText.Layout.*), which is not served here: only the members that
// PDFX Helper calls, drawing a paragraph at a fixed position through PdfSharpCore.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using iText.Kernel.Font;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT }
}

namespace iText.Layout.Element
{
    public interface IElement { }

    public class Text : IElement
    {
        private string text;

        public Text(string text) => this.text = text;

        public string GetText() => text;

        public void SetText(string text) => this.text = text;
    }

    public class Paragraph : IElement
    {
        private readonly List<IElement> children = new List<IElement>();
        internal PdfFont font;
        internal float fontSize = 12;
        internal TextAlignment alignment;
        internal int pageNumber = 1;
        internal float left, bottom, width;

        public Paragraph SetFont(PdfFont font)
        {
            this.font = font;
            return this;
        }

        public Paragraph SetFontSize(float fontSize)
        {
            this.fontSize = fontSize;
            return this;
        }

        public Paragraph SetTextAlignment(TextAlignment alignment)
        {
            this.alignment = alignment;
            return this;
        }

        public Paragraph SetFixedPosition(int pageNumber, float left, float bottom, float width)
        {
            this.pageNumber = pageNumber;
            this.left = left;
            this.bottom = bottom;
            this.width = width;
            return this;
        }

        public Paragraph Add(string text)
        {
            children.Add(new Text(text));
            return this;
        }

        public IList<IElement> GetChildren() => children;

        internal string[] lines() => string.Concat(children.Select(c => ((Text)c).GetText())).TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
    }
}

namespace iText.Layout
{
    public class Document
    {
        private readonly Kernel.Pdf.PdfDocument pdfDoc;

        public Document(Kernel.Pdf.PdfDocument pdfDoc) => this.pdfDoc = pdfDoc;

        //Draws the paragraph's lines with the block's bottom edge at its fixed position
        public Document Add(Paragraph paragraph)
        {
            PdfPage page = pdfDoc.document.Pages[paragraph.pageNumber - 1];
            XFont font = new XFont(paragraph.font.name, paragraph.fontSize, paragraph.font.style, new XPdfFontOptions(PdfFontEncoding.Unicode));
            XStringFormat format = paragraph.alignment == TextAlignment.CENTER ? XStringFormats.TopCenter
                : paragraph.alignment == TextAlignment.RIGHT ? XStringFormats.TopRight : XStringFormats.TopLeft;
            // Lines break only at line feeds, and a trailing break is dropped. Unlike iText, text
            // wider than the paragraph's width is not wrapped onto further lines.
            string[] lines = paragraph.lines();
            double lineHeight = font.GetHeight();
            double top = page.MediaBox.Y2 - paragraph.bottom - lines.Length * lineHeight;
            using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                for (int i = 0; i < lines.Length; i++)
                    gfx.DrawString(lines[i], font, XBrushes.Black, new XRect(paragraph.left, top + i * lineHeight, paragraph.width, lineHeight), format);
            }
            return this;
        }

        /// <summary>
        /// Does nothing here, since Add has already drawn the text onto the page. In iText, Flush
        /// writes out content that is still pending.
        /// </summary>
        public void Flush() { }

        public void Close() => pdfDoc.Close();
    }
}
