// Part of the Gios.Pdf stand-in written for this project: PDF number, colour and string syntax, the
// choice of standard font for a System.Drawing font, and estimated text widths for alignment.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Gios.Pdf
{
    internal static class PdfText
    {
        internal static string Number(double value)
        {
            return Math.Round(value, 3).ToString("0.###", CultureInfo.InvariantCulture);
        }

        internal static string Colour(Color color)
        {
            return Number(color.R / 255.0) + " " + Number(color.G / 255.0) + " " + Number(color.B / 255.0);
        }

        /// <summary>One byte per character (WinAnsi/Latin-1); others become '?'.</summary>
        internal static byte[] Bytes(string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                bytes[i] = text[i] < 256 ? (byte)text[i] : (byte)'?';
            return bytes;
        }

        internal static string Literal(string text)
        {
            StringBuilder literal = new StringBuilder("(");
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') literal.Append('\\').Append(c);
                else if (c == '\r' || c == '\n' || c == '\t') literal.Append(' ');
                else literal.Append(c);
            }
            return literal.Append(')').ToString();
        }

        /// <summary>Times, Courier or Helvetica, by the font's family, in its weight and slant.</summary>
        internal static string BaseFont(Font font)
        {
            string family = (font.OriginalFontName ?? font.Name).ToLowerInvariant();
            bool bold = font.Bold, italic = font.Italic;
            if (family.Contains("times") || family.Contains("serif") && !family.Contains("sans") || family.Contains("georgia"))
                return bold ? (italic ? "Times-BoldItalic" : "Times-Bold") : (italic ? "Times-Italic" : "Times-Roman");
            if (family.Contains("courier") || family.Contains("mono"))
                return "Courier" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : ""));
            return "Helvetica" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : ""));
        }

        /// <summary>
        /// Estimated width in points: the standard fonts' widths by classes of characters (narrow,
        /// wide, capitals, others), Courier 0.6 em each. Close enough to centre and wrap text.
        /// </summary>
        internal static double Width(string text, string baseFont, double size)
        {
            if (baseFont.StartsWith("Courier")) return text.Length * 0.6 * size;
            bool times = baseFont.StartsWith("Times");
            double em = 0;
            foreach (char c in text)
            {
                if (" .,:;'!|iljI".IndexOf(c) >= 0) em += 0.28;
                else if ("ftr()-\"".IndexOf(c) >= 0) em += 0.35;
                else if ("mwMW@%".IndexOf(c) >= 0) em += 0.87;
                else if (char.IsUpper(c)) em += times ? 0.68 : 0.70;
                else em += times ? 0.47 : 0.54;
            }
            if (baseFont.Contains("Bold")) em *= 1.06;
            return em * size;
        }

        /// <summary>Lines split at '\n' (a final '\n' ends the text), each wrapped at spaces to the width.</summary>
        internal static List<string> Wrap(string text, string baseFont, double size, double width)
        {
            List<string> lines = new List<string>();
            string[] paragraphs = text.Replace("\r", "").Split('\n');
            int count = paragraphs.Length;
            if (count > 1 && paragraphs[count - 1].Length == 0) count--;
            for (int p = 0; p < count; p++)
            {
                string line = "";
                foreach (string word in paragraphs[p].Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Width(candidate, baseFont, size) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else line = candidate;
                }
                lines.Add(line);
            }
            return lines;
        }

        internal static bool IsMiddle(ContentAlignment a)
        {
            return a == ContentAlignment.MiddleLeft || a == ContentAlignment.MiddleCenter || a == ContentAlignment.MiddleRight;
        }

        internal static bool IsBottom(ContentAlignment a)
        {
            return a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight;
        }

        internal static bool IsCentre(ContentAlignment a)
        {
            return a == ContentAlignment.TopCenter || a == ContentAlignment.MiddleCenter || a == ContentAlignment.BottomCenter;
        }

        internal static bool IsRight(ContentAlignment a)
        {
            return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight;
        }
    }
}
