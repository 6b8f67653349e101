// Stand-in for iText 7's kernel (iText.Kernel.*), which is not served here: only the members that
// PDFX Helper calls, doing their work through PdfSharpCore.
using System.IO;
using System.Text;
using PdfSharpCore.Drawing;
using iText.Kernel.Geom;
using Sharp = PdfSharpCore.Pdf;

namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        private float x, y, width, height;

        public Rectangle(float width, float height) : this(0, 0, width, height) { }

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float GetX() => x;
        public float GetY() => y;
        public float GetWidth() => width;
        public float GetHeight() => height;

        public Rectangle SetX(float x)
        {
            this.x = x;
            return this;
        }

        public Rectangle SetY(float y)
        {
            this.y = y;
            return this;
        }

        internal Sharp.PdfRectangle toPdfRectangle() => new Sharp.PdfRectangle(new XRect(x, y, width, height));

        internal static Rectangle fromPdfRectangle(Sharp.PdfRectangle box) => new Rectangle((float)box.X1, (float)box.Y1, (float)box.Width, (float)box.Height);
    }

    public class PageSize : Rectangle
    {
        public PageSize(Rectangle rect) : base(rect.GetX(), rect.GetY(), rect.GetWidth(), rect.GetHeight()) { }
    }
}

namespace iText.Kernel.Pdf
{
    public class PdfReader
    {
        private readonly string filename;

        public PdfReader(string filename) => this.filename = filename;

        //Read from memory, so that the source file is not held open and can be overwritten
        internal Sharp.PdfDocument open(Sharp.IO.PdfDocumentOpenMode mode) => Sharp.IO.PdfReader.Open(new MemoryStream(File.ReadAllBytes(filename)), mode);
    }

    public class PdfWriter
    {
        internal readonly string filename;

        public PdfWriter(string filename) => this.filename = filename;
    }

    public class PdfDocument
    {
        internal readonly Sharp.PdfDocument document;
        private readonly PdfWriter writer;

        public PdfDocument(PdfReader reader) => document = reader.open(Sharp.IO.PdfDocumentOpenMode.Import);

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            document = reader.open(Sharp.IO.PdfDocumentOpenMode.Modify);
            this.writer = writer;
        }

        public int GetNumberOfPages() => document.PageCount;
        /// <summary>
        /// Each call wraps the page in a new PdfPage, so two calls for one page do not give the
        /// same object. iText returns one cached PdfPage per page.
        /// </summary>
        public PdfPage GetPage(int pageNum) => new PdfPage(document.Pages[pageNum - 1]);
        public PdfPage GetFirstPage() => GetPage(1);
        public PdfPage GetLastPage() => GetPage(GetNumberOfPages());
        public PdfCatalog GetCatalog() => new PdfCatalog(document.Internals.Catalog);

        public PdfPage AddNewPage(PageSize pageSize) => AddNewPage(GetNumberOfPages() + 1, pageSize);

        public PdfPage AddNewPage(int index, PageSize pageSize) => new PdfPage(document.InsertPage(index - 1)).SetMediaBox(pageSize);

        public void RemovePage(int pageNum) => document.Pages.RemoveAt(pageNum - 1);

        public void RemovePage(PdfPage page) => document.Pages.Remove(page.page);

        public void CopyPagesTo(int pageFrom, int pageTo, PdfDocument toDocument, int insertBeforePage)
        {
            for (int i = pageFrom; i <= pageTo; i++)
                toDocument.document.InsertPage(insertBeforePage + i - pageFrom - 1, document.Pages[i - 1]);
        }

        public void Close()
        {
            if (writer != null) document.Save(writer.filename);
            document.Dispose();
        }
    }

    public class PdfCatalog
    {
        private readonly PdfDictionary dictionary;

        internal PdfCatalog(Sharp.PdfDictionary catalog) => dictionary = new PdfDictionary(catalog);

        public PdfDictionary GetPdfObject() => dictionary;
    }

    public class PdfDictionary
    {
        private readonly Sharp.PdfDictionary dictionary;

        internal PdfDictionary(Sharp.PdfDictionary dictionary) => this.dictionary = dictionary;

        public bool ContainsKey(PdfName key) => dictionary.Elements.ContainsKey(key.name);
    }

    public class PdfName
    {
        public static readonly PdfName Collection = new PdfName("/Collection");
        internal readonly string name;

        private PdfName(string name) => this.name = name;
    }

    public class PdfPage
    {
        internal readonly Sharp.PdfPage page;

        internal PdfPage(Sharp.PdfPage page) => this.page = page;

        /// <summary>
        /// Only a /CropBox in the page's own dictionary is read. iText also takes one inherited
        /// from a parent in the page tree before falling back to the MediaBox.
        /// </summary>
        public Rectangle GetCropBox() => Rectangle.fromPdfRectangle(page.Elements.ContainsKey("/CropBox") ? page.CropBox : page.MediaBox);

        public int GetRotation() => (page.Rotate % 360 + 360) % 360;

        public PdfPage SetMediaBox(Rectangle rectangle)
        {
            page.MediaBox = rectangle.toPdfRectangle();
            return this;
        }

        public PdfPage SetCropBox(Rectangle rectangle)
        {
            page.CropBox = rectangle.toPdfRectangle();
            return this;
        }

        public PdfPage SetRotation(int degAngle)
        {
            page.Rotate = degAngle;
            return this;
        }

        public PdfStream NewContentStreamBefore() => new PdfStream(page.Contents.PrependContent());
        public PdfStream NewContentStreamAfter() => new PdfStream(page.Contents.AppendContent());
        public PdfResources GetResources() => new PdfResources();

        public byte[] GetContentBytes()
        {
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < page.Contents.Elements.Count; i++)
            {
                byte[] content = page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue;
                bytes.Write(content, 0, content.Length);
            }
            return bytes.ToArray();
        }

        public Rectangle GetPageSizeWithRotation()
        {
            Rectangle box = Rectangle.fromPdfRectangle(page.MediaBox);
            return GetRotation() % 180 == 0 ? box : new Rectangle(box.GetY(), box.GetX(), box.GetHeight(), box.GetWidth());
        }
    }

    public class PdfStream
    {
        internal readonly Sharp.Advanced.PdfContent content;

        internal PdfStream(Sharp.Advanced.PdfContent content) => this.content = content;
    }

    //The resources of a page stay in the page; PdfCanvas writes only operators that need none
    public class PdfResources { }
}

namespace iText.Kernel.Pdf.Canvas
{
    public class PdfCanvas
    {
        private readonly Sharp.Advanced.PdfContent content;
        private readonly StringBuilder operators = new StringBuilder();

        /// <summary>
        /// The resources and document arguments are ignored here, whereas iText keeps them for the
        /// canvas.
        /// </summary>
        public PdfCanvas(PdfStream contentStream, PdfResources resources, PdfDocument document) => content = contentStream.content;

        public PdfCanvas(PdfPage page) : this(page.NewContentStreamAfter(), page.GetResources(), null) { }

        public PdfCanvas WriteLiteral(string s)
        {
            operators.Append(s);
            byte[] bytes = Encoding.ASCII.GetBytes(operators.ToString());
            if (content.Stream == null) content.CreateStream(bytes);
            else content.Stream.Value = bytes;
            return this;
        }

        public PdfCanvas SetLineWidth(float lineWidth) => WriteLiteral(number(lineWidth) + " w\n");

        public PdfCanvas Rectangle(double x, double y, double width, double height) =>
            WriteLiteral(number(x) + " " + number(y) + " " + number(width) + " " + number(height) + " re\n");

        public PdfCanvas Stroke() => WriteLiteral("S\n");

        public void Release() { }

        private static string number(double value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        internal readonly string name;
        internal readonly XFontStyle style;

        internal PdfFont(string name, XFontStyle style)
        {
            this.name = name;
            this.style = style;
        }
    }

    /// <summary>
    /// CreateRegisteredFont ignores its encoding and embedding-strategy arguments here. In iText
    /// they choose the font's encoding and whether the font is embedded.
    /// </summary>
    public static class PdfFontFactory
    {
        public enum EmbeddingStrategy { PREFER_EMBEDDED }

        //Style 1 is bold and 2 italic, as in XFontStyle; the font is drawn from the system's fonts
        public static PdfFont CreateRegisteredFont(string fontName, string encoding, EmbeddingStrategy embeddingStrategy, int style) =>
            new PdfFont(fontName, (XFontStyle)style);
    }
}
