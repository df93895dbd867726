// Stand-in for Gios.Pdf, written for this project from its caller (RennoRex/src/ReportCreator.cs)
// alone: a document of pages holding lines, rectangles, text and JPEG images, written as a PDF 1.4
// file. Coordinates are points from the page's top-left corner, y downwards. Text uses the standard
// PDF fonts (Times, Helvetica or Courier, by the System.Drawing font's family), so nothing is embedded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace Gios.Pdf
{
    public class PdfDocumentFormat
    {
        internal readonly double Width;
        internal readonly double Height;

        private PdfDocumentFormat(double width, double height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>A4 landscape, 842 x 595 points.</summary>
        public static PdfDocumentFormat A4_Horizontal
        {
            get { return new PdfDocumentFormat(842, 595); }
        }
    }

    public class PdfDocument
    {
        private readonly double pageWidth;
        private readonly double pageHeight;
        private string subject = "", title = "", author = "";
        internal readonly List<PdfPage> SavedPages = new List<PdfPage>();
        internal readonly List<string> Fonts = new List<string>();
        internal readonly List<PdfImage> Images = new List<PdfImage>();

        public PdfDocument(PdfDocumentFormat format)
        {
            pageWidth = format.Width;
            pageHeight = format.Height;
        }

        public double PageWidth
        {
            get { return pageWidth; }
        }

        public double PageHeight
        {
            get { return pageHeight; }
        }

        public void SetHeaders(string subject, string title, string author)
        {
            this.subject = subject ?? "";
            this.title = title ?? "";
            this.author = author ?? "";
        }

        public PdfPage NewPage()
        {
            return new PdfPage(this);
        }

        /// <summary>A JPEG file, embedded as it is.</summary>
        public PdfImage NewImage(string jpegFile)
        {
            PdfImage image = new PdfImage(File.ReadAllBytes(jpegFile), "Im" + (Images.Count + 1));
            Images.Add(image);
            return image;
        }

        public PdfTable NewTable(Font font, int rows, int columns, int cellPadding)
        {
            return new PdfTable(this, font, rows, columns, cellPadding);
        }

        /// <summary>Resource name of a standard font, e.g. "F1" for Times-Bold.</summary>
        internal string FontResource(string baseFont)
        {
            int index = Fonts.IndexOf(baseFont);
            if (index < 0)
            {
                Fonts.Add(baseFont);
                index = Fonts.Count - 1;
            }
            return "F" + (index + 1);
        }

        /// <summary>Writes the saved pages, in the order they were saved.</summary>
        public void SaveToFile(string fileName)
        {
            // object numbers: 1 catalog, 2 pages, 3 resources, 4 info, then fonts, images, pages
            List<string> objects = new List<string>();
            List<byte[]> streams = new List<byte[]>();
            int firstFont = 5;
            int firstImage = firstFont + Fonts.Count;
            int firstPage = firstImage + Images.Count;

            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < SavedPages.Count; i++)
                kids.Append(firstPage + 2 * i).Append(" 0 R ");

            StringBuilder fontDict = new StringBuilder();
            for (int i = 0; i < Fonts.Count; i++)
                fontDict.AppendFormat("/F{0} {1} 0 R ", i + 1, firstFont + i);
            StringBuilder imageDict = new StringBuilder();
            for (int i = 0; i < Images.Count; i++)
                imageDict.AppendFormat("/{0} {1} 0 R ", Images[i].Name, firstImage + i);

            objects.Add("<< /Type /Catalog /Pages 2 0 R >>"); streams.Add(null);
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + SavedPages.Count + " >>"); streams.Add(null);
            objects.Add("<< /ProcSet [/PDF /Text /ImageB /ImageC] /Font << " + fontDict + ">> /XObject << " + imageDict + ">> >>"); streams.Add(null);
            objects.Add("<< /Title " + PdfText.Literal(title) + " /Subject " + PdfText.Literal(subject) +
                        " /Author " + PdfText.Literal(author) + " /Producer (Gios.Pdf stand-in) >>"); streams.Add(null);
            foreach (string font in Fonts)
            {
                objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /" + font + " /Encoding /WinAnsiEncoding >>");
                streams.Add(null);
            }
            foreach (PdfImage image in Images)
            {
                objects.Add("<< /Type /XObject /Subtype /Image /Width " + image.PixelWidth + " /Height " + image.PixelHeight +
                            " /ColorSpace /" + image.ColorSpace + " /BitsPerComponent 8 /Filter /DCTDecode /Length " +
                            image.Jpeg.Length + " >>");
                streams.Add(image.Jpeg);
            }
            string mediaBox = "[0 0 " + PdfText.Number(pageWidth) + " " + PdfText.Number(pageHeight) + "]";
            for (int i = 0; i < SavedPages.Count; i++)
            {
                byte[] content = PdfText.Bytes(SavedPages[i].Content.ToString());
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox " + mediaBox + " /Resources 3 0 R /Contents " +
                            (firstPage + 2 * i + 1) + " 0 R >>");
                streams.Add(null);
                objects.Add("<< /Length " + content.Length + " >>");
                streams.Add(content);
            }

            using (FileStream file = File.Create(fileName))
            {
                List<long> offsets = new List<long>();
                Write(file, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    Write(file, (i + 1) + " 0 obj\n" + objects[i] + "\n");
                    if (streams[i] != null)
                    {
                        Write(file, "stream\n");
                        file.Write(streams[i], 0, streams[i].Length);
                        Write(file, "\nendstream\n");
                    }
                    Write(file, "endobj\n");
                }
                long xref = file.Position;
                StringBuilder table = new StringBuilder();
                table.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    table.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R /Info 4 0 R >>\n");
                table.Append("startxref\n").Append(xref).Append("\n%%EOF\n");
                Write(file, table.ToString());
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = PdfText.Bytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class PdfPage
    {
        private readonly PdfDocument document;
        internal readonly StringBuilder Content = new StringBuilder();
        private bool saved;

        internal PdfPage(PdfDocument document)
        {
            this.document = document;
        }

        public void Add(PdfLine line)
        {
            line.Draw(this);
        }

        public void Add(PdfRectangle rectangle)
        {
            rectangle.Draw(this);
        }

        public void Add(PdfTextArea textArea)
        {
            textArea.Draw(this);
        }

        public void Add(PdfTablePage tablePage)
        {
            tablePage.Draw(this);
        }

        /// <summary>
        /// Places an image with its top-left corner at (x, y), at its own resolution (96 dpi when the
        /// file gives none). An image that would run off the page is scaled down to fit, keeping x as
        /// the margin on the right and below.
        /// </summary>
        public void Add(PdfImage image, double x, double y)
        {
            double width = image.PointWidth, height = image.PointHeight;
            double scale = Math.Min(1.0, Math.Min((document.PageWidth - 2 * x) / width, (document.PageHeight - y - x) / height));
            if (scale > 0 && scale < 1)
            {
                width *= scale;
                height *= scale;
            }
            Content.AppendFormat("q {0} 0 0 {1} {2} {3} cm /{4} Do Q\n", PdfText.Number(width), PdfText.Number(height),
                PdfText.Number(x), PdfText.Number(document.PageHeight - y - height), image.Name);
        }

        /// <summary>Adds the page to its document; a page is saved once.</summary>
        public void SaveToDocument()
        {
            if (saved) return;
            saved = true;
            document.SavedPages.Add(this);
        }

        // drawing helpers for the elements, in page coordinates (top-left origin)

        internal double PdfY(double y)
        {
            return document.PageHeight - y;
        }

        internal void FillRectangle(Color color, double x, double y, double width, double height)
        {
            if (color.A == 0) return;
            Content.AppendFormat("{0} rg {1} {2} {3} {4} re f\n", PdfText.Colour(color), PdfText.Number(x),
                PdfText.Number(PdfY(y + height)), PdfText.Number(width), PdfText.Number(height));
        }

        internal void StrokeRectangle(Color color, double lineWidth, double x, double y, double width, double height)
        {
            if (color.A == 0 || lineWidth <= 0) return;
            Content.AppendFormat("{0} w {1} RG {2} {3} {4} {5} re S\n", PdfText.Number(lineWidth), PdfText.Colour(color),
                PdfText.Number(x), PdfText.Number(PdfY(y + height)), PdfText.Number(width), PdfText.Number(height));
        }

        internal void StrokeLine(Color color, double lineWidth, double x1, double y1, double x2, double y2)
        {
            if (color.A == 0 || lineWidth <= 0) return;
            Content.AppendFormat("{0} w {1} RG {2} {3} m {4} {5} l S\n", PdfText.Number(lineWidth), PdfText.Colour(color),
                PdfText.Number(x1), PdfText.Number(PdfY(y1)), PdfText.Number(x2), PdfText.Number(PdfY(y2)));
        }

        /// <summary>Text in a box: lines split at '\n' and wrapped at the box width, then aligned.</summary>
        internal void DrawText(string text, Font font, Color color, ContentAlignment alignment,
                               double x, double y, double width, double height)
        {
            string baseFont = PdfText.BaseFont(font);
            double size = font.SizeInPoints;
            List<string> lines = PdfText.Wrap(text ?? "", baseFont, size, width);
            double lineHeight = size * 1.15;
            double total = lines.Count * lineHeight;
            double top = y;
            if (PdfText.IsMiddle(alignment)) top = y + (height - total) / 2;
            else if (PdfText.IsBottom(alignment)) top = y + height - total;

            string resource = document.FontResource(baseFont);
            for (int i = 0; i < lines.Count; i++)
            {
                double lineWidth = PdfText.Width(lines[i], baseFont, size);
                double left = x;
                if (PdfText.IsCentre(alignment)) left = x + (width - lineWidth) / 2;
                else if (PdfText.IsRight(alignment)) left = x + width - lineWidth;
                double baseline = top + i * lineHeight + size * 0.85;
                Content.AppendFormat("BT /{0} {1} Tf {2} rg {3} {4} Td {5} Tj ET\n", resource, PdfText.Number(size),
                    PdfText.Colour(color), PdfText.Number(left), PdfText.Number(PdfY(baseline)), PdfText.Literal(lines[i]));
            }
        }
    }
}
