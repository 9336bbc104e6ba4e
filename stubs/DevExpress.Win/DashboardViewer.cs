// Stand-in for the vendor's dashboard viewer control: LoadDashboard reads the dashboard's XML and
// raises CustomParameters with its parameters; the exports write a minimal one-page PDF naming the
// title, the item(s) and the parameter values that the handlers set.
namespace DevExpress.DashboardWin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using DevExpress.DashboardCommon;

    public class DashboardViewer : Control, ISupportInitialize
    {
        public DashboardViewer(IContainer container)
        {
            container.Add(this);
        }

        public bool EnableWaitForm { get; set; }
        public DashboardPdfExportOptions PdfExportOptions { get; } = new DashboardPdfExportOptions();
        public Dashboard Dashboard { get; private set; }

        public event CustomParametersEventHandler CustomParameters;

        public void LoadDashboard(Stream stream)
        {
            Dashboard = new Dashboard(XDocument.Load(stream));
            CustomParameters?.Invoke(this, new CustomParametersEventArgs(Dashboard.Parameters));
        }

        /// <summary>
        /// Both exports ignore the options argument and PdfExportOptions. They write only text
        /// lines (title, item names, parameter values) on one A4 portrait page, whereas the
        /// vendor's viewer renders the items themselves and applies the page layout and paper kind.
        /// </summary>
        public void ExportToPdf(string path, DashboardPdfExportOptions options) =>
            WritePdf(path, Dashboard.Items.Select(i => i.ComponentName));

        public void ExportDashboardItemToPdf(string componentName, string path, DashboardPdfExportOptions options) =>
            WritePdf(path, new[] { componentName });

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private void WritePdf(string path, IEnumerable<string> items)
        {
            IEnumerable<string> lines = new[] { Dashboard.Title.Text }
                .Concat(items.Select(i => "Item: " + i))
                .Concat(Dashboard.Parameters.Select(p => p.Name + " = " + p.Value));
            string text = "BT /F1 12 Tf 50 800 Td 16 TL " + string.Concat(lines.Select(l =>
                "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T* ")) + "ET";
            Encoding latin1 = Encoding.GetEncoding(28591);
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + latin1.GetByteCount(text) + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, latin1.GetBytes(pdf.ToString()));
        }
    }
}
