// Stand-in for FastReport, not served. Reads XML: preparedreport, pages, page, objects with Text, Left, Top (px).
using System;
using System.Xml.Linq;
using FastReport.Export.PdfSimple;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace FastReport
{
    public class Report : IDisposable
    {
        private XElement pages;

        public void LoadPrepared(string fileName)
        {
            pages = XDocument.Load(fileName).Element("preparedreport").Element("pages");
        }

        /// <summary>
        /// Unlike FastReport, which renders every object of each prepared page, this stub draws
        /// only each element's Text attribute and ignores ShowProgress.
        /// </summary>
        public void Export(PDFSimpleExport export, string fileName)
        {
            PdfDocument document = new PdfDocument();
            document.Info.Title = export.Title;
            document.Info.Subject = export.Subject;
            foreach (XElement page in pages.Elements())
            {
                XGraphics graphics = XGraphics.FromPdfPage(document.AddPage());
                foreach (XElement item in page.Elements())
                {
                    graphics.DrawString(item.Attribute("Text").Value, new XFont("Arial", 10), XBrushes.Black,
                        (double)item.Attribute("Left") * 0.75, (double)item.Attribute("Top") * 0.75, XStringFormats.TopLeft);
                }
            }
            document.Save(fileName);
        }

        public void Dispose()
        {
        }
    }
}

namespace FastReport.Export.PdfSimple
{
    public class PDFSimpleExport
    {
        public bool ShowProgress { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
    }
}
