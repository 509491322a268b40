// Stand-in for Microsoft ReportViewer's LocalReport, ReportDataSource, Warning and CreateStreamCallback
// (Microsoft.Reporting.WinForms), only the members CydeRen calls. A plain renderer: it reads the
// .rdlc at ReportPath (its page size, body textboxes and the rows of its tablix), fills each textbox
// from the data source's rows (literal text, or =Fields!Name.Value, also inside First(...)) and draws
// the text on pages of the size that deviceInfo asks for. Each page goes to the callback's stream as
// PNG whatever OutputFormat says: Mono's libgdiplus cannot record EMF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class Warning
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        private const float Dpi = 200f;

        public string ReportPath { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // Always an empty array here, where LocalReport returns the warnings it met while
            // rendering.
            warnings = new Warning[0];
            XElement report = XDocument.Load(ReportPath).Root;
            XElement info = XElement.Parse(deviceInfo ?? "<DeviceInfo />");
            float width = Size(info, report, "PageWidth"), height = Size(info, report, "PageHeight");
            float left = Size(info, report, "MarginLeft"), top = Size(info, report, "MarginTop");
            float bottom = height - Size(info, report, "MarginBottom");

            // Only the first tablix is drawn, and only textboxes directly under Body, so page
            // headers, footers and other report items are left out, unlike LocalReport, which
            // renders them all.
            XElement tablix = Items(report, "Tablix").FirstOrDefault();
            string dataSetName = Items(report, "DataSet").First().Attribute("Name").Value;
            object value = DataSources.First(d => d.Name == dataSetName).Value;
            List<object> rows = ((IEnumerable)value).Cast<object>().ToList();
            object first = rows.FirstOrDefault();

            int pageNo = 0;
            Bitmap page = null;
            Graphics g = null;
            Action newPage = () =>
            {
                if (page != null)
                    Emit(page, g, createStream, ++pageNo);
                page = new Bitmap((int)(width * Dpi), (int)(height * Dpi));
                page.SetResolution(Dpi, Dpi);
                g = Graphics.FromImage(page);
                g.Clear(Color.White);
            };
            newPage();

            // Textboxes of the body sit where the .rdlc puts them, filled from the first row.
            foreach (XElement box in Items(report, "Textbox").Where(b => b.Parent.Parent.Name.LocalName == "Body"))
                DrawBox(g, box, first, left + Size(box, "Left"), top + Size(box, "Top"), Size(box, "Width"), Size(box, "Height"));

            if (tablix != null)
            {
                float[] columns = Items(tablix, "TablixColumn").Select(c => Size(c, "Width")).ToArray();
                List<XElement> members = Child(Child(tablix, "TablixRowHierarchy"), "TablixMembers").Elements().ToList();
                List<XElement> tablixRows = Items(tablix, "TablixRow").ToList();
                float y = top + Size(tablix, "Top");
                for (int r = 0; r < tablixRows.Count; r++)
                {
                    // A row whose member has a Group is the detail row, drawn once per data row; others once.
                    bool detail = Items(members[r], "Group").Any();
                    float h = Size(tablixRows[r], "Height");
                    foreach (object row in detail ? rows : new List<object> { first })
                    {
                        if (y + h > bottom)
                        {
                            newPage();
                            y = top;
                        }
                        float x = left + Size(tablix, "Left");
                        List<XElement> boxes = Items(tablixRows[r], "Textbox").ToList();
                        for (int c = 0; c < boxes.Count; c++)
                        {
                            DrawBox(g, boxes[c], row, x, y, columns[c], h);
                            x += columns[c];
                        }
                        y += h;
                    }
                }
            }
            Emit(page, g, createStream, ++pageNo);
        }

        private static void Emit(Bitmap page, Graphics g, CreateStreamCallback createStream, int pageNo)
        {
            g.Dispose();
            Stream stream = createStream("Page" + pageNo, "png", null, "image/png", false);
            page.Save(stream, ImageFormat.Png);
            page.Dispose();
        }

        private static void DrawBox(Graphics g, XElement box, object row, float x, float y, float w, float h)
        {
            XElement style = Items(box, "TextRun").Select(t => Child(t, "Style")).FirstOrDefault(s => s != null);
            float points = style != null && Child(style, "FontSize") != null ? Size(style, "FontSize") * 72f : 8f;
            bool bold = style != null && Child(style, "FontWeight")?.Value == "Bold";
            string format = style != null ? Child(style, "Format")?.Value : null;
            string text = string.Concat(Items(box, "Value").Select(v => Evaluate(v.Value, row, format)));
            using (Font font = new Font(FontFamily.GenericSansSerif, points / 72f * Dpi, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                g.DrawString(text, font, Brushes.Black, new RectangleF(x * Dpi, y * Dpi, w * Dpi, h * Dpi));
        }

        private static string Evaluate(string expression, object row, string format)
        {
            if (!expression.StartsWith("="))
                return expression;
            // Only =Fields!Name.Value and =First(Fields!Name.Value) are understood; any other
            // expression gives empty text, and First takes the row being drawn, so in a detail row
            // it yields that row's value, where LocalReport evaluates full expressions and First
            // gives the scope's first row.
            Match m = Regex.Match(expression, @"^=(First\()?Fields!(\w+)\.Value\)?$");
            object v = m.Success && row != null ? row.GetType().GetProperty(m.Groups[2].Value).GetValue(row) : null;
            return v is IFormattable f && format != null ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(v);
        }

        // A length of the .rdlc or deviceInfo ("4in", "3mm", "2.5cm", "8pt") in inches.
        private static float Size(XElement element, string name)
        {
            Match m = Regex.Match(Child(element, name)?.Value ?? "0in", @"^\s*([\d.]+)\s*(in|mm|cm|pt)\s*$");
            float n = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "mm": return n / 25.4f;
                case "cm": return n / 2.54f;
                case "pt": return n / 72f;
                default: return n;
            }
        }

        // deviceInfo wins over the .rdlc's Page element.
        private static float Size(XElement info, XElement report, string name)
        {
            if (Child(info, name) != null)
                return Size(info, name);
            return Size(Items(report, "Page").First(), name.StartsWith("Margin") ? name.Substring(6) + "Margin" : name);
        }

        private static XElement Child(XElement element, string name)
        {
            return element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static IEnumerable<XElement> Items(XElement element, string name)
        {
            return element.Descendants().Where(e => e.Name.LocalName == name);
        }
    }
}
