using iText.Kernel.Geom;
using iText.Kernel.Pdf;

namespace PDFXHelper
{
    internal static class iTextExtensions
    {
        /// <summary>
        /// The sizes must match exactly, as floats, and rotation is not taken into account.
        /// </summary>
        internal static bool SameSize(this Rectangle rect, Rectangle other) =>
            rect.GetWidth() == other.GetWidth() && rect.GetHeight() == other.GetHeight();

        /// <summary>
        /// Whether the other rectangle fits inside this one
        /// </summary>
        internal static bool Fits(this Rectangle rect, Rectangle other) =>
            other.GetWidth() <= rect.GetWidth() && other.GetHeight() <= rect.GetHeight();

        /// <summary>
        /// A PDF counts as a portfolio when its catalog has a Collection entry.
        /// </summary>
        internal static bool isPortfolio(this PdfDocument pdfDoc) => pdfDoc.GetCatalog().GetPdfObject().ContainsKey(PdfName.Collection);

        /// <summary>
        /// The page's crop box as it is seen: width and height swapped for a 90 or 270 rotation
        /// </summary>
        internal static PageSize GetCropBoxWithOrientation(this PdfDocument pdfDoc, int pageNum)
        {
            PdfPage pdfPage = pdfDoc.GetPage(pageNum);
            Rectangle box = pdfPage.GetCropBox();
            // X and Y are swapped along with the sizes, so a 612×792 box rotated 90 gives 792×612.
            // Any rotation that is not a multiple of 180 counts.
            if (pdfPage.GetRotation() % 180 != 0) box = new Rectangle(box.GetY(), box.GetX(), box.GetHeight(), box.GetWidth());
            return new PageSize(box);
        }
    }
}
