using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace App.Tables
{
    /// <summary>The report's text flow on the pages of a printing system.</summary>
    public class ReportGraphics
    {
        public PrintingSystem PrintingSystem;
        public BrickGraphics Graph;
        public PrintPreviewFormEx PreviewForm;
        public float CurrentY;

        public ReportGraphics(Form owner, bool landscape)
        {
            throw new NotImplementedException();
        }

        public float PageBreakY
        {
            get { throw new NotImplementedException(); }
        }

        public Color TextColor
        {
            get { throw new NotImplementedException(); }
        }

        public void SetFont(Font font) { throw new NotImplementedException(); }
        public void SetTextColor(Color color) { throw new NotImplementedException(); }
        public void SetWordWrap(bool wrap) { throw new NotImplementedException(); }
        public void ClearTabs() { throw new NotImplementedException(); }
        public void AddTab(float position) { throw new NotImplementedException(); }
        public void UseTabs(bool use) { throw new NotImplementedException(); }
        public void AddLines(float lines) { throw new NotImplementedException(); }
        public void AddSpacing(float space) { throw new NotImplementedException(); }
        public void WriteText(string text, bool bold, string tag) { throw new NotImplementedException(); }
        public void AddCoverPage() { throw new NotImplementedException(); }
        public void AddPageNumbers() { throw new NotImplementedException(); }
        public void AddPageHeaders() { throw new NotImplementedException(); }
        public void Finish() { throw new NotImplementedException(); }
        public void CreateDocument() { throw new NotImplementedException(); }
        public void ShowPreview() { throw new NotImplementedException(); }
        public void Print() { throw new NotImplementedException(); }
        public bool Export_RTF(string path) { throw new NotImplementedException(); }
        public bool Export_HTML(string path) { throw new NotImplementedException(); }
        public bool Export_PDF(string path) { throw new NotImplementedException(); }
        public void Release() { throw new NotImplementedException(); }
    }
}
