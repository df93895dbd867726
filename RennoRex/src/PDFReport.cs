using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RennoRex
{
    public class PDFReport
    {
        // API declarations
        [DllImportAttribute("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt([InAttribute()] System.IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, [InAttribute()] System.IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        private OLVBaseObject _holeCardsList;
        private OLVBaseObject _positionsList;
        private ZedGraph.ZedGraphControl _winningsGraph;
        private const int MarginWidth = 40;
        private const int XBorder = 30;


        public OLVBaseObject HoleCardsList
        {
            get { return _holeCardsList; }
            set { _holeCardsList = value; }
        }

        public OLVBaseObject PositionsList
        {
            get { return _positionsList; }
            set { _positionsList = value; }
        }

        public ZedGraph.ZedGraphControl WinningsGraph
        {
            get { return _winningsGraph; }
            set { _winningsGraph = value; }
        }

        public void CreatePDF(string filename)
        {
            ReportCreator pdfCreator = new ReportCreator();

            pdfCreator.CreateNewReport("Subject", "Title", "Alex");

            pdfCreator.LeftMarginWidth = MarginWidth;
            pdfCreator.RightMarginWidth = MarginWidth;
            pdfCreator.TopMarginWidth = MarginWidth;
            pdfCreator.BottomMarginWidth = MarginWidth;

            pdfCreator.StartNewPage();

            pdfCreator.AddTitlePage();

            // Winnings Graph

            // Start a new page for the winnings graph
            pdfCreator.StartNewPage();

            pdfCreator.SetMinorHeading("Winnings", XBorder, 60);

            string filePath;

            using (Bitmap bitmap = CaptureControl(_winningsGraph))
            {
                // Each snapshot gets its own random file name, so the two images stay separate
                // until the report is finalised.
                filePath = TempFiles.GetRandomFilename("jpg");
                bitmap.Save(filePath, ImageFormat.Jpeg);

                pdfCreator.AddImage(filePath, 0, 85);
            }

            // Positions

            // Start a new page for the positions list
            pdfCreator.StartNewPage();

            pdfCreator.SetMinorHeading("Positions", XBorder, 60);

            using (Bitmap bitmap = CaptureControl(_positionsList))
            {
                filePath = TempFiles.GetRandomFilename("jpg");
                bitmap.Save(filePath, ImageFormat.Jpeg);

                pdfCreator.AddImage(filePath, 0, 85);
            }

            // Round Summary

            // Start a new page for the round summary
            pdfCreator.StartNewPage();

            // These headings are offset from XBorder rather than placed at x = XBorder, y = 60
            // like the image pages.
            pdfCreator.SetMinorHeading("Round Statistics", 0, XBorder + 215);

            // Individual Hole Summary

            // Start a new page for the individual hole summary
            pdfCreator.StartNewPage();

            pdfCreator.SetMinorHeading("Individual Hole Statistics", 0, XBorder + 30);

            pdfCreator.FinaliseReport(filename);

            // The temp folder is emptied only after FinaliseReport, which may still read the saved
            // JPEG files; an exception earlier in this method leaves them on disk.
            TempFiles.EmptyTempFolder();
        }

        /// <summary>
        /// Copies what is currently painted on screen, so any part of the control that is hidden or
        /// off screen comes out blank or shows whatever covers it.
        /// </summary>
        private Bitmap CaptureControl(Control control)
        {
            Bitmap bitmap;

            using (Graphics g1 = control.CreateGraphics())
            {
                // Create a new bitmap based on image sizes and color depth
                int myWidth = control.Width;
                int myHeight = control.Height;

                // The bitmap takes the screen's resolution from g1, so the capture matches the
                // control pixel for pixel; the caller owns the returned bitmap and must dispose
                // it.
                bitmap = new Bitmap(myWidth, myHeight, g1);

                // Use that new bitmap as the basis for another Graphics object
                using (Graphics g2 = Graphics.FromImage(bitmap))
                {
                    // Both device contexts must be released before the Graphics objects are
                    // disposed, and no other drawing can be done on either while its handle is
                    // held.
                    IntPtr dc1 = g1.GetHdc();
                    IntPtr dc2 = g2.GetHdc();

                    //copy the contents of the control to the memory bitmap
                    BitBlt(dc2, 0, 0, myWidth, myHeight, dc1, 0, 0, 13369376);

                    g1.ReleaseHdc(dc1);
                    g2.ReleaseHdc(dc2);
                }
            }

            return bitmap;
        }
    }
}
