// Stand-in for Microsoft ReportViewer's WinForms ReportViewer control and its IReportViewerMessages /
// IReportViewerMessages2 (Microsoft.Reporting.WinForms), only the members CydeRen calls. The
// preview renders the LocalReport's pages (at the .rdlc's page size) and shows one at a time, with
// first/previous/next/last page buttons whose tooltips come from Messages.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public interface IReportViewerMessages
    {
        string FirstPageButtonToolTip { get; }
        string PreviousPageButtonToolTip { get; }
        string NextPageButtonToolTip { get; }
        string LastPageButtonToolTip { get; }
    }

    public interface IReportViewerMessages2 : IReportViewerMessages
    {
    }

    public class ReportViewer : UserControl
    {
        private readonly List<Image> _pages = new List<Image>();
        private readonly PictureBox _pageBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Gray };
        private readonly ToolStripButton _first = new ToolStripButton("|<"), _previous = new ToolStripButton("<");
        private readonly ToolStripButton _next = new ToolStripButton(">"), _last = new ToolStripButton(">|");
        private int _pageIndex;

        public ReportViewer()
        {
            var toolStrip = new ToolStrip();
            toolStrip.Items.AddRange(new ToolStripItem[] { _first, _previous, _next, _last });
            _first.Click += (s, e) => ShowPage(0);
            _previous.Click += (s, e) => ShowPage(_pageIndex - 1);
            _next.Click += (s, e) => ShowPage(_pageIndex + 1);
            _last.Click += (s, e) => ShowPage(_pages.Count - 1);
            Controls.Add(_pageBox);
            Controls.Add(toolStrip);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public IReportViewerMessages Messages { get; set; }

        /// <summary>
        /// Unlike the real control, which processes the report in the background after
        /// RefreshReport returns, this one renders every page synchronously on the calling thread.
        /// It keeps them as images and shows the first before returning.
        /// </summary>
        public void RefreshReport()
        {
            _pages.ForEach(p => p.Dispose());
            _pages.Clear();
            var streams = new List<Stream>();
            Warning[] warnings;
            LocalReport.Render("Image", null, (name, extension, encoding, mimeType, willSeek) =>
            {
                var stream = new MemoryStream();
                streams.Add(stream);
                return stream;
            }, out warnings);
            foreach (Stream stream in streams)
            {
                stream.Position = 0;
                _pages.Add(Image.FromStream(stream));
            }
            if (Messages != null)
            {
                _first.ToolTipText = Messages.FirstPageButtonToolTip;
                _previous.ToolTipText = Messages.PreviousPageButtonToolTip;
                _next.ToolTipText = Messages.NextPageButtonToolTip;
                _last.ToolTipText = Messages.LastPageButtonToolTip;
            }
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= _pages.Count)
                return;
            _pageIndex = index;
            _pageBox.Image = _pages[index];
        }
    }
}
