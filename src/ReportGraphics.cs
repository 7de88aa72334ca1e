using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace App.Tables
{
    /// <summary>
    /// The report's text flow on the pages of a printing system (units 1/100 inch, y from the top of
    /// the page's margins): the current font, colour, tab stops and word wrap, written from CurrentY
    /// down, a new page where a line would pass the bottom; cover page, page headers and numbers;
    /// preview, print and export.
    /// </summary>
    public class ReportGraphics
    {
        public PrintingSystem PrintingSystem;
        public BrickGraphics Graph;
        public PrintPreviewFormEx PreviewForm;
        /// <summary>Top of the next line on the current (last) page.</summary>
        public float CurrentY;
        /// <summary>The text of the page headers (set by the owner before AddPageHeaders).</summary>
        public string HeaderText = "";
        private readonly Form owner;
        private readonly List<float> tabs = new List<float>();
        private bool useTabs;
        private bool wordWrap = true;
        private Color textColor = Color.Black;
        private int coverPages;
        private bool pageNumbers, pageHeaders;
        private PrintDocument document;

        public ReportGraphics(Form owner, bool landscape)
        {
            this.owner = owner;
            PrintingSystem = new PrintingSystem();
            if (landscape)
            {
                PrintingSystem.PageSize = new Size(PrintingSystem.PageSize.Height, PrintingSystem.PageSize.Width);
            }
            Graph = PrintingSystem.Graph;
            PreviewForm = PrintingSystem.PreviewFormEx;
        }

        /// <summary>Where the page break the owner asks for goes: below everything written so far.</summary>
        public float PageBreakY
        {
            get { return CurrentY; }
        }

        public Color TextColor
        {
            get { return textColor; }
        }

        public void SetFont(Font font) { Graph.Font = font; }
        public void SetTextColor(Color color) { textColor = color; }
        public void SetWordWrap(bool wrap) { wordWrap = wrap; }
        public void ClearTabs() { tabs.Clear(); }
        public void AddTab(float position) { tabs.Add(position); tabs.Sort(); }
        public void UseTabs(bool use) { useTabs = use; }

        /// <summary>Moves CurrentY down by lines of the current font.</summary>
        public void AddLines(float lines) { CurrentY += lines * Graph.Font.GetHeight(); }

        public void AddSpacing(float space) { CurrentY += space; }

        /// <summary>
        /// Writes text at CurrentY in the current font (its bold style for bold) and colour. With tabs
        /// in use each part after a tab starts at the next tab stop; else the text is wrapped at the page
        /// width when word wrap is on, CurrentY moving down for each further line. CurrentY stays on the
        /// top of the last line written.
        /// </summary>
        public void WriteText(string text, bool bold, string tag)
        {
            Font font = Graph.Font;
            if (bold && !font.Bold)
            {
                Graph.Font = new Font(font, font.Style | FontStyle.Bold);
            }
            List<string> lines = new List<string>();
            if (useTabs)
            {
                lines.Add(text);
            }
            else if (wordWrap)
            {
                lines.AddRange(Wrap(text.Replace('\t', ' '), Graph.ClientPageSize.Width));
            }
            else
            {
                lines.Add(text.Replace('\t', ' '));
            }
            for (int i = 0; i < lines.Count; i++)
            {
                if (i > 0)
                {
                    CurrentY += Graph.Font.GetHeight();
                }
                if (CurrentY > 0 && CurrentY + Graph.Font.GetHeight() > Graph.ClientPageSize.Height)
                {
                    PrintingSystem.InsertPageBreak(CurrentY);
                    CurrentY = 0;
                }
                float x = 0;
                string[] parts = useTabs ? lines[i].Split('\t') : new string[] { lines[i] };
                for (int p = 0; p < parts.Length; p++)
                {
                    if (p > 0)
                    {
                        int stop = tabs.FindIndex(t => t > x);
                        if (stop != -1)
                        {
                            x = tabs[stop];
                        }
                    }
                    if (parts[p].Length > 0)
                    {
                        SizeF size = Graph.MeasureString(parts[p]);
                        Graph.DrawString(parts[p], textColor, new RectangleF(x, CurrentY, size.Width + 1, size.Height));
                        x += size.Width;
                    }
                }
            }
            Graph.Font = font;
        }

        /// <summary>The text in lines no wider than width, broken between words (a longer word stands alone).</summary>
        private List<string> Wrap(string text, float width)
        {
            List<string> lines = new List<string>();
            string line = "";
            foreach (string word in text.Split(' '))
            {
                string longer = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && Graph.MeasureString(longer).Width > width)
                {
                    lines.Add(line);
                    line = word;
                }
                else
                {
                    line = longer;
                }
            }
            lines.Add(line);
            return lines;
        }

        /// <summary>A first page with the owner's title and the date; the content starts on the next page.</summary>
        public void AddCoverPage()
        {
            Font font = Graph.Font;
            SizeF page = Graph.ClientPageSize;
            Graph.Font = new Font(font.FontFamily, font.Size * 2, FontStyle.Bold);
            SizeF size = Graph.MeasureString(owner.Text, page.Width);
            Graph.DrawString(owner.Text, textColor, new RectangleF((page.Width - size.Width) / 2, page.Height / 3, size.Width + 1, size.Height));
            float y = page.Height / 3 + 2 * size.Height;
            Graph.Font = font;
            string date = DateTime.Now.ToLongDateString();
            size = Graph.MeasureString(date);
            Graph.DrawString(date, textColor, new RectangleF((page.Width - size.Width) / 2, y, size.Width + 1, size.Height));
            PrintingSystem.InsertPageBreak(page.Height);
            CurrentY = 0;
            coverPages = 1;
        }

        /// <summary>Finish numbers the pages after the cover page ("n / m" in the bottom margin).</summary>
        public void AddPageNumbers() { pageNumbers = true; }

        /// <summary>Finish heads the pages after the cover page with HeaderText and the date, ruled below.</summary>
        public void AddPageHeaders() { pageHeaders = true; }

        /// <summary>Ends the content: drops an empty last page, then lays out the page numbers and headers asked for.</summary>
        public void Finish()
        {
            List<Page> pages = PrintingSystem.Pages;
            if (pages.Count > 1 && pages[pages.Count - 1].Bricks.Count == 0)
            {
                pages.RemoveAt(pages.Count - 1);
            }
            Font font = Graph.Font;
            float height = Graph.MeasureString("0").Height;
            SizeF page = Graph.ClientPageSize;
            string date = DateTime.Now.ToShortDateString();
            for (int i = coverPages; i < pages.Count; i++)
            {
                if (pageHeaders)
                {
                    float y = -(PrintingSystem.Margins.Top + height) / 2;
                    pages[i].Bricks.Add(new TextBrick { Text = HeaderText, Font = font, ForeColor = textColor, Rect = new RectangleF(0, y, page.Width, height) });
                    SizeF size = Graph.MeasureString(date);
                    pages[i].Bricks.Add(new TextBrick { Text = date, Font = font, ForeColor = textColor, Rect = new RectangleF(page.Width - size.Width - 1, y, size.Width + 1, height) });
                    pages[i].Bricks.Add(new LineBrick { Rect = new RectangleF(0, y + height, page.Width, 0), ForeColor = Graph.BorderColor, Width = Graph.BorderWidth });
                }
                if (pageNumbers)
                {
                    string number = string.Format("{0} / {1}", i - coverPages + 1, pages.Count - coverPages);
                    SizeF size = Graph.MeasureString(number);
                    pages[i].Bricks.Add(new TextBrick { Text = number, Font = font, ForeColor = textColor,
                        Rect = new RectangleF((page.Width - size.Width) / 2, page.Height + (PrintingSystem.Margins.Bottom - height) / 2, size.Width + 1, height) });
                }
            }
        }

        /// <summary>The document that prints the pages.</summary>
        public void CreateDocument()
        {
            document = PrintingSystem.CreatePrintDocument();
        }

        /// <summary>The modal preview, on the page PreviewForm.SelectedPageIndex.</summary>
        public void ShowPreview()
        {
            PreviewForm.ShowDialog();
        }

        /// <summary>Prints the document on the default printer; without one the printer's message is shown.</summary>
        public void Print()
        {
            try
            {
                document.Print();
            }
            catch (InvalidPrinterException ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>Writes the pages to path; false when the file cannot be written.</summary>
        public bool Export_RTF(string path)
        {
            return Export(() => PrintingSystem.ExportToRtf(path));
        }

        public bool Export_HTML(string path)
        {
            return Export(() => PrintingSystem.ExportToHtml(path));
        }

        public bool Export_PDF(string path)
        {
            return Export(() => PrintingSystem.ExportToPdf(path));
        }

        private static bool Export(Action write)
        {
            try
            {
                write();
                return true;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void Release()
        {
            if (document != null)
            {
                document.Dispose();
            }
            PrintingSystem.Dispose();
        }
    }
}
