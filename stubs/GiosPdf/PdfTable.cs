// Stand-in for Gios.Pdf's tables, written for this project from its caller
// (RennoRex/src/ReportCreator.cs CreateTable) alone: a grid of text cells filled from a DataTable
// (a header row of column names, then the data rows), with colours, borders, relative column widths
// and one alignment, laid out on a page area as far as the rows fit; the rows left over go to the
// next table page.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Gios.Pdf
{
    public enum BorderType
    {
        CompleteGrid
    }

    public class PdfTableRow
    {
        internal Color ForeColor = Color.Black, BackColor = Color.White;

        /// <summary>Text colour, background, and background of alternate rows (unused for one row).</summary>
        public void SetColors(Color foreColor, Color backColor, Color alternateBackColor)
        {
            ForeColor = foreColor;
            BackColor = backColor;
        }
    }

    public class PdfColumn
    {
        internal Color? BackColor, AlternateBackColor;

        /// <summary>Background of this column's cells on even and on odd data rows.</summary>
        public void SetBackgroundColor(Color backColor, Color alternateBackColor)
        {
            BackColor = backColor;
            AlternateBackColor = alternateBackColor;
        }
    }

    public class PdfTable
    {
        private readonly Font font;
        private readonly int maxRows;
        private readonly int cellPadding;
        private readonly PdfTableRow headersRow = new PdfTableRow();
        private PdfColumn[] columns;
        private string[] headers;
        private readonly List<string[]> rows = new List<string[]>();
        private int nextRow;
        private Color foreColor = Color.Black, backColor = Color.White, alternateBackColor = Color.White;
        private Color borderColor = Color.Black;
        private int borderWidth;
        private int[] columnWeights;
        private ContentAlignment alignment = ContentAlignment.MiddleLeft;

        internal PdfTable(PdfDocument document, Font font, int rows, int columns, int cellPadding)
        {
            this.font = font;
            maxRows = rows;
            this.cellPadding = cellPadding;
            this.columns = NewColumns(columns);
            headers = new string[columns];
        }

        private static PdfColumn[] NewColumns(int count)
        {
            PdfColumn[] result = new PdfColumn[count];
            for (int i = 0; i < count; i++) result[i] = new PdfColumn();
            return result;
        }

        public PdfTableRow HeadersRow
        {
            get { return headersRow; }
        }

        public PdfColumn[] Columns
        {
            get { return columns; }
        }

        /// <summary>Column names become the header row; at most the table's row count of rows is kept.</summary>
        public void ImportDataTable(DataTable table)
        {
            if (table.Columns.Count != columns.Length) columns = NewColumns(table.Columns.Count);
            headers = new string[table.Columns.Count];
            for (int c = 0; c < headers.Length; c++) headers[c] = table.Columns[c].ColumnName;
            rows.Clear();
            nextRow = 0;
            foreach (DataRow row in table.Rows)
            {
                if (rows.Count >= maxRows) break;
                string[] cells = new string[headers.Length];
                for (int c = 0; c < cells.Length; c++) cells[c] = Convert.ToString(row[c]);
                rows.Add(cells);
            }
        }

        /// <summary>Data rows: text colour, background, and background of every second row.</summary>
        public void SetColors(Color foreColor, Color backColor, Color alternateBackColor)
        {
            this.foreColor = foreColor;
            this.backColor = backColor;
            this.alternateBackColor = alternateBackColor;
        }

        public void SetBorders(Color color, int width, BorderType type)
        {
            borderColor = color;
            borderWidth = width;
        }

        /// <summary>Relative widths; columns beyond the array get the mean of the given ones.</summary>
        public void SetColumnsWidth(int[] widths)
        {
            columnWeights = widths;
        }

        public void SetContentAlignment(ContentAlignment alignment)
        {
            this.alignment = alignment;
        }

        /// <summary>Whether every data row is on a table page created so far.</summary>
        public bool AllTablePagesCreated
        {
            get { return nextRow >= rows.Count; }
        }

        /// <summary>The header row and as many of the next data rows as fit in the area's height (at least one).</summary>
        public PdfTablePage CreateTablePage(PdfArea area)
        {
            int fitting = Math.Max(1, Math.Min(rows.Count - nextRow, (int)(area.Height / RowHeight) - 1));
            PdfTablePage page = new PdfTablePage(this, area, nextRow, fitting);
            nextRow += fitting;
            return page;
        }

        private double RowHeight
        {
            get { return font.SizeInPoints * 1.15 + 2 * cellPadding; }
        }

        internal void Draw(PdfPage page, PdfArea area, int firstRow, int fitting)
        {
            int count = headers.Length;
            if (count == 0) return;
            double[] widths = new double[count];
            double mean = 1, sum = 0;
            if (columnWeights != null && columnWeights.Length > 0)
            {
                mean = 0;
                foreach (int w in columnWeights) mean += w;
                mean /= columnWeights.Length;
            }
            for (int c = 0; c < count; c++)
            {
                widths[c] = columnWeights != null && c < columnWeights.Length ? columnWeights[c] : mean;
                if (widths[c] <= 0) widths[c] = 1;
                sum += widths[c];
            }
            for (int c = 0; c < count; c++) widths[c] = widths[c] * area.Width / sum;

            double rowHeight = RowHeight;
            double y = area.Y;
            DrawRow(page, headers, area.X, y, widths, rowHeight, -1);
            for (int r = firstRow; r < firstRow + fitting && r < rows.Count; r++)
            {
                y += rowHeight;
                DrawRow(page, rows[r], area.X, y, widths, rowHeight, r);
            }
        }

        private void DrawRow(PdfPage page, string[] cells, double x, double y, double[] widths, double height, int row)
        {
            for (int c = 0; c < cells.Length; c++)
            {
                bool odd = row % 2 == 1;
                Color back = row < 0 ? headersRow.BackColor : odd ? alternateBackColor : backColor;
                if (row >= 0 && columns.Length > c && columns[c].BackColor.HasValue)
                    back = odd ? columns[c].AlternateBackColor.Value : columns[c].BackColor.Value;
                page.FillRectangle(back, x, y, widths[c], height);
                page.DrawText(cells[c], font, row < 0 ? headersRow.ForeColor : foreColor, alignment,
                    x + cellPadding, y + cellPadding, widths[c] - 2 * cellPadding, height - 2 * cellPadding);
                page.StrokeRectangle(borderColor, borderWidth, x, y, widths[c], height);
                x += widths[c];
            }
        }
    }

    /// <summary>A table laid out on an area of a page.</summary>
    public class PdfTablePage
    {
        private readonly PdfTable table;
        private readonly PdfArea area;
        private readonly int firstRow, rowCount;

        internal PdfTablePage(PdfTable table, PdfArea area, int firstRow, int rowCount)
        {
            this.table = table;
            this.area = area;
            this.firstRow = firstRow;
            this.rowCount = rowCount;
        }

        internal void Draw(PdfPage page)
        {
            table.Draw(page, area, firstRow, rowCount);
        }
    }
}
