// Stand-in for Gios.Pdf's page elements, written for this project from its caller
// (RennoRex/src/ReportCreator.cs) alone: areas, lines, rectangles, text areas and JPEG images.
using System;
using System.Drawing;

namespace Gios.Pdf
{
    /// <summary>A box on a page: top-left corner (x, y), y downwards, in points.</summary>
    public class PdfArea
    {
        internal readonly double X, Y, Width, Height;

        public PdfArea(PdfDocument document, double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    public class PdfLine
    {
        private readonly PointF start, end;
        private readonly Color color;
        private readonly double width;

        public PdfLine(PdfDocument document, PointF start, PointF end, Color color, double width)
        {
            this.start = start;
            this.end = end;
            this.color = color;
            this.width = width;
        }

        internal void Draw(PdfPage page)
        {
            page.StrokeLine(color, width, start.X, start.Y, end.X, end.Y);
        }
    }

    public class PdfRectangle
    {
        private readonly PdfArea area;
        private readonly Color borderColor, fillColor;

        public PdfRectangle(PdfDocument document, PdfArea area, Color borderColor, Color fillColor)
        {
            this.area = area;
            this.borderColor = borderColor;
            this.fillColor = fillColor;
        }

        internal void Draw(PdfPage page)
        {
            page.FillRectangle(fillColor, area.X, area.Y, area.Width, area.Height);
            page.StrokeRectangle(borderColor, 1, area.X, area.Y, area.Width, area.Height);
        }
    }

    public class PdfTextArea
    {
        private readonly Font font;
        private readonly Color color;
        private readonly PdfArea area;
        private readonly ContentAlignment alignment;
        private readonly string text;

        public PdfTextArea(Font font, Color color, PdfArea area, ContentAlignment alignment, string text)
        {
            this.font = font;
            this.color = color;
            this.area = area;
            this.alignment = alignment;
            this.text = text;
        }

        internal void Draw(PdfPage page)
        {
            page.DrawText(text, font, color, alignment, area.X, area.Y, area.Width, area.Height);
        }
    }

    /// <summary>A JPEG image, embedded undecoded (DCTDecode).</summary>
    public class PdfImage
    {
        internal readonly byte[] Jpeg;
        internal readonly string Name;
        internal readonly int PixelWidth, PixelHeight;
        internal readonly string ColorSpace;
        internal readonly double PointWidth, PointHeight;

        internal PdfImage(byte[] jpeg, string name)
        {
            Jpeg = jpeg;
            Name = name;
            double dpiX = 96, dpiY = 96;
            int components = 3;
            // JPEG markers: JFIF APP0 (density) and the start-of-frame (size, components)
            int i = 2;
            bool frame = false;
            while (i + 4 <= jpeg.Length && jpeg[i] == 0xFF)
            {
                byte marker = jpeg[i + 1];
                int length = (jpeg[i + 2] << 8) | jpeg[i + 3];
                if (marker == 0xE0 && length >= 14 && i + 16 <= jpeg.Length && jpeg[i + 4] == 'J' && jpeg[i + 5] == 'F')
                {
                    int units = jpeg[i + 11];
                    int densityX = (jpeg[i + 12] << 8) | jpeg[i + 13], densityY = (jpeg[i + 14] << 8) | jpeg[i + 15];
                    double factor = units == 1 ? 1 : units == 2 ? 2.54 : 0;
                    if (factor > 0 && densityX >= 10 && densityY >= 10)
                    {
                        dpiX = densityX * factor;
                        dpiY = densityY * factor;
                    }
                }
                else if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC
                         && i + 10 <= jpeg.Length)
                {
                    PixelHeight = (jpeg[i + 5] << 8) | jpeg[i + 6];
                    PixelWidth = (jpeg[i + 7] << 8) | jpeg[i + 8];
                    components = jpeg[i + 9];
                    frame = true;
                    break;
                }
                i += 2 + length;
            }
            if (!frame || PixelWidth == 0 || PixelHeight == 0)
                throw new ArgumentException("Not a JPEG image");
            ColorSpace = components == 1 ? "DeviceGray" : components == 4 ? "DeviceCMYK" : "DeviceRGB";
            PointWidth = PixelWidth * 72.0 / dpiX;
            PointHeight = PixelHeight * 72.0 / dpiY;
        }
    }
}
