using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace CydeRen
{
    /// <summary>
    /// Renders a LocalReport to EMF pages in memory and prints them on one named printer at the
    /// given paper size. Dispose closes the page streams.
    /// </summary>
    public class DirectPrintObject : IDisposable
    {
        private int m_currentPageIndex;
        private IList<Stream> m_streams;

        private string _printName;
        private PaperSize _paperSize;

        /// <summary>
        /// Takes the printer to print on and the paper size of its pages.
        /// </summary>
        /// <param name="printName">The Name of the printer</param>
        public DirectPrintObject(string printName, PaperSize paperSize)
        {
            _printName = printName;
            _paperSize = paperSize;
        }

        /// <summary>
        /// Create stream.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Render calls this once per page. Pages are kept in render order, which is the order
            // PrintPage reads them.
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Export the given report as an EMF (Enhanced Metafile) file.
        /// </summary>
        private void Export(LocalReport report)
        {
            // PaperSize is in hundredths of an inch. For example, 400 x 600 gives a PageWidth of
            // 4in and a PageHeight of 6in.
            double width = _paperSize.Width / 100d;
            double height = _paperSize.Height / 100d;

            // Invariant formatting keeps a period as the decimal point, e.g. 4.25in, even under
            // cultures that use a comma.
            string deviceInfo = FormattableString.Invariant($@"<DeviceInfo>
                                   <OutputFormat>EMF</OutputFormat>
                                   <PageWidth>{width}in</PageWidth>
                                   <PageHeight>{height}in</PageHeight>
                                   <MarginTop>3mm</MarginTop>
                                   <MarginLeft>3mm</MarginLeft>
                                   <MarginRight>0mm</MarginRight>
                                   <MarginBottom>0mm</MarginBottom>
                               </DeviceInfo>");

            // The list must exist before Render, because CreateStream adds to it.
            m_streams = new List<Stream>();

            //Render the report
            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Rewind each stream so the page image is read from the start.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }


        /// <summary>
        /// Handler for PrintPageEvents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Image pageImage = Image.FromStream(m_streams[m_currentPageIndex]);

            // Shifting back by the hard margins lets the image cover the whole sheet instead of
            // starting at the printable area.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);
            pageImage.Dispose();

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            // Printing stops after the last rendered page.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Print To the printer
        /// </summary>
        private void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            var printDoc = new PrintDocument();

            printDoc.PrinterSettings.PrinterName = _printName;      // Setup for Printer name

            int width = _paperSize.Width;
            int height = _paperSize.Height;

            // This custom size uses the same dimensions as rendering, so pages are not fitted to a
            // different sheet.
            printDoc.DefaultPageSettings.PaperSize = new PaperSize("MySize", width, height);     //Add Paper Setup

            // IsValid is false when no installed printer has this name.
            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");

            else
            {
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // Resetting the index makes each print job start at the first page.
                m_currentPageIndex = 0;
                printDoc.Print();
            }
        }

        /// <summary>
        /// Do printout
        /// </summary>
        /// <param name="report"></param>
        public void PrintOut(LocalReport report)
        {
            // Export must run first. Print throws when no page streams exist.
            Export(report);
            Print();
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Close();
                }
                // Setting the list to null makes a second Dispose do nothing.
                m_streams = null;
            }
        }
        #endregion
    }
}
