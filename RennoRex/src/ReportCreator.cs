/*
 * Builds a multi-page PDF report with the Gios.Pdf library. CreateNewReport must run first, since
 * it creates the document and fonts. StartNewPage must run before any content is added, because
 * every Add method writes to the page held in newPdfPage. StartNewPage closes the previous page by
 * drawing its footer and saving it, and FinaliseReport does the same for the last page before
 * writing the file. TotalPages is a plain field printed in each footer; nothing here counts the
 * pages actually produced.
 */
using System;
using System.Linq;
using Gios.Pdf;
using System.Drawing;

namespace RennoRex
{
    public class ReportCreator
    {
        PdfDocument myPdfDocument;
        /// <summary>
        /// Current page. It stays null until the first StartNewPage, which takes null to mean there
        /// is no earlier page to close.
        /// </summary>
        PdfPage newPdfPage = null;

        Font headingFont;
        Font subHeadingFont;
        Font textFontBold;
        Font textFontRegular;
        Font tableFont;

        
        /// <summary>
        /// Margins are public and read at draw time, so changes affect only content drawn
        /// afterwards.
        /// </summary>
        public int LeftMarginWidth = 30;
        public int RightMarginWidth = 30;
        public int TopMarginWidth = 30;
        public int BottomMarginWidth = 30;
        /// <summary>
        /// Set by CreateNewReport; the drawing methods read myPdfDocument.PageWidth directly
        /// instead.
        /// </summary>
        public int PageWidth;
        public int CurrentPageNum = 1;
        /// <summary>
        /// Printed as the "of" figure in every footer, so the caller must set it to match the real
        /// page count.
        /// </summary>
        public int TotalPages = 2;

        public ReportCreator()
        {
            
        }

        public Boolean CreateNewReport(string subject, string title, string author)
        {
            bool retval = true;
            
            // The A4_HORIZONTAL option isn't particularly accurate but we will set the report to match it as closely as we can
            myPdfDocument = new PdfDocument(PdfDocumentFormat.A4_Horizontal);

            // Convert.ToInt32 rounds the document's width to the nearest whole unit.
            PageWidth = Convert.ToInt32(myPdfDocument.PageWidth);

            headingFont = new Font("Times New Roman", 16, FontStyle.Bold);
            subHeadingFont = new Font("Times New Roman", 14, FontStyle.Bold);
            textFontBold = new Font("Times New Roman", 12, FontStyle.Bold);
            textFontRegular = new Font("Times New Roman", 10, FontStyle.Regular);
            tableFont = new Font("Times New Roman", 8, FontStyle.Regular);

            myPdfDocument.SetHeaders(subject, title, author);

            return retval;
        }

        public void StartNewPage()
        {
            // The first call has no page to close, so it only creates one.
            if (newPdfPage != null)
            {
                AddFooter();
                newPdfPage.SaveToDocument();
                // The number is raised only after the footer is drawn, so each footer shows the
                // number of the page it closes.
                CurrentPageNum++;
            }

            newPdfPage = myPdfDocument.NewPage();
        }

        private void AddFooter()
        {
            PointF startPoint = new PointF();
            PointF endPoint = new PointF();

            startPoint.X = LeftMarginWidth;
            // The footer lines sit BottomMarginWidth in from the page height.
            startPoint.Y = (float)myPdfDocument.PageHeight - BottomMarginWidth;

            // For a page width of 800, the left line ends at 400 - 50 = 350 and the right line
            // starts 100 further on, at 450, leaving a gap for the page text.
            endPoint.X = (float)myPdfDocument.PageWidth/2 - 50 ;
            endPoint.Y = startPoint.Y;

            PdfLine footerLeftLine = new PdfLine(myPdfDocument, startPoint, endPoint, System.Drawing.Color.LightGray, 1.0);
            newPdfPage.Add(footerLeftLine);

            string pageNoString = "Page " + CurrentPageNum.ToString() + " of " + TotalPages.ToString();

            // AddText adds LeftMarginWidth to x, so it is taken off here first. With endX 350: 350
            // - 30 + 20 = 340, plus 30 gives 370, which is 20 right of the line's end and 5 above
            // it.
            AddText(pageNoString, Convert.ToInt32(endPoint.X) - LeftMarginWidth + 20, Convert.ToInt32(endPoint.Y) - 5, 1);
            
            startPoint.X = endPoint.X + 100;
            endPoint.X = (float)myPdfDocument.PageWidth - RightMarginWidth;

            PdfLine footerRightLine = new PdfLine(myPdfDocument, startPoint, endPoint, System.Drawing.Color.LightGray, 1.0);
            newPdfPage.Add(footerRightLine);
        }

        public void SetTitle(string title)
        {
            // A 16-high bar spans the width between the margins at TopMarginWidth. The filled
            // rectangle is added before the text so that the text lies on top of it.
            PdfArea titleArea = new PdfArea(myPdfDocument, LeftMarginWidth, TopMarginWidth, (myPdfDocument.PageWidth - LeftMarginWidth - RightMarginWidth), 16);
            PdfRectangle titleRectangle = new PdfRectangle(myPdfDocument, titleArea, Color.Red, Color.Red);
            PdfTextArea titleText = new PdfTextArea(headingFont,
                                        System.Drawing.Color.Black,     // the title colour
                                        titleArea, //(set the bounds for the title text area)
                                        System.Drawing.ContentAlignment.MiddleCenter,
                                        title); // the actual title text
                        
            // add the elements to the page
            newPdfPage.Add(titleRectangle);
            newPdfPage.Add(titleText);
        }

        public void SetMinorHeading(string title, int x, int y)
        {
            // The bar spans the full width between the margins at height y, with the text
            // left-aligned in it.
            PdfArea titleArea = new PdfArea(myPdfDocument, LeftMarginWidth, y, (myPdfDocument.PageWidth - LeftMarginWidth - RightMarginWidth), 16);
            PdfRectangle titleRectangle = new PdfRectangle(myPdfDocument, titleArea, Color.Salmon, Color.Salmon);
            PdfTextArea titleText = new PdfTextArea(subHeadingFont,
                                        System.Drawing.Color.Black,     // the title colour
                                        titleArea, //(set the bounds for the title text area)
                                        System.Drawing.ContentAlignment.MiddleLeft,
                                        title); // the actual title text

            // add the elements to the page
            newPdfPage.Add(titleRectangle);
            newPdfPage.Add(titleText);

        }

        public void AddText(string text, int x, int y, int numLines)
        {
            // Keeps only the first numLines lines, each ended with '\n'. For example, "A\nB\nC"
            // with numLines 2 becomes "A\nB\n" in a 30-high area. Text is always drawn in
            // textFontBold.
            char[] separators = new char[] { '\n' };
            string[] lines = text.Split(separators);

            text = string.Empty;
            for(int i=0; i<numLines; i++)
            {
                if((i<numLines) && (i<lines.Length)) text += lines[i] + '\n';
            }            

            // The width is reduced by x, so the area still ends at the right margin.
            PdfArea textArea = new PdfArea(myPdfDocument, LeftMarginWidth + x, y, (myPdfDocument.PageWidth - LeftMarginWidth - RightMarginWidth - x), 15 * numLines);
            PdfTextArea pdfText = new PdfTextArea(textFontBold,
                                        System.Drawing.Color.Black,     // the text colour
                                        textArea, //(set the bounds for the text area)
                                        System.Drawing.ContentAlignment.TopLeft,
                                        text); // the actual text

            // add the elements to the page
            newPdfPage.Add(pdfText);
        }

        /// <summary>
        /// x is an offset from the left margin; y is used as given.
        /// </summary>
        public void AddImage(string imgFilename, double x, int y)
        {
            //created a image object
            PdfImage headerImage = myPdfDocument.NewImage(imgFilename);
            newPdfPage.Add(headerImage, LeftMarginWidth + x, y);
        }

        /// <summary>
        /// The table size comes from the DataTable. It is placed at the left margin at yPos in an
        /// area 420 high; rows that don't fit go on in the same area of new pages.
        /// </summary>
        public void CreateTable(System.Data.DataTable datatable, int rows, int columns, int xPos, int yPos)
        {
            // The row and column counts are taken from the DataTable itself.
            PdfTable table = myPdfDocument.NewTable(tableFont, datatable.Rows.Count, datatable.Columns.Count, 4);
            table.ImportDataTable(datatable);
            table.HeadersRow.SetColors(Color.White, Color.Navy, Color.LightBlue);
            table.SetColors(Color.Black, Color.White, Color.Gainsboro);
            table.SetBorders(Color.Black, 1, BorderType.CompleteGrid);
            table.Columns[0].SetBackgroundColor(Color.LightCyan, Color.LightBlue);
            // Gives every column the same width value, 20.
            table.SetColumnsWidth(Enumerable.Repeat(20, datatable.Columns.Count).ToArray());
            table.SetContentAlignment(ContentAlignment.MiddleCenter);
            PdfArea tableArea = new PdfArea(myPdfDocument, LeftMarginWidth, yPos, (myPdfDocument.PageWidth - LeftMarginWidth - RightMarginWidth), 420);
            PdfTablePage tablePageLeft = table.CreateTablePage(tableArea);

            newPdfPage.Add(tablePageLeft);
            // Each extra page goes through StartNewPage, which draws the footer on the previous
            // page, saves it and raises CurrentPageNum. When the loop ends, newPdfPage is the last
            // table page.
            while (!table.AllTablePagesCreated)
            {
                StartNewPage();
                newPdfPage.Add(table.CreateTablePage(tableArea));
            }
        }

        public void AddTitlePage()
        {
            // Writes a fixed one-line heading at y 85 on the current page.
            AddText("The Fucking Bollocks Report", 0, 85, 1);

        }

        public void PasteClipboardContents()
        {

        }

        /// <summary>
        /// At least one StartNewPage must come before this, since it footers and saves newPdfPage;
        /// the page is not cleared afterwards.
        /// </summary>
        public void FinaliseReport(string filename)
        {
            AddFooter();         
            newPdfPage.SaveToDocument();

            myPdfDocument.SaveToFile(filename);

        }
    }
}
