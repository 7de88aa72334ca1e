// Stand-in for the DevExpress library (DevExpress.XtraPrinting): a list of pages of drawn items (bricks),
// rendered through System.Drawing.Printing for preview and print, and written as text to RTF, HTML and PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
	public enum PrintingSystemCommand { None }

	public enum CommandVisibility { None, Menu, Toolbar, All }

	/// <summary>A drawn item; Rect is in page coordinates: 1/100 inch from the top-left corner of the page's margins.</summary>
	public abstract class Brick
	{
		public RectangleF Rect;
		public abstract void Draw(Graphics g);
	}

	/// <summary>A text run drawn in Rect (wrapped if Rect is narrower than the text).</summary>
	public class TextBrick : Brick
	{
		public string Text;
		public Font Font;
		public Color ForeColor;

		public override void Draw(Graphics g)
		{
			using (var brush = new SolidBrush(ForeColor)) g.DrawString(Text, Font, brush, Rect);
		}
	}

	/// <summary>A line from Rect.Location to (Rect.Right, Rect.Bottom).</summary>
	public class LineBrick : Brick
	{
		public Color ForeColor;
		public float Width;

		public override void Draw(Graphics g)
		{
			using (var pen = new Pen(ForeColor, Width)) g.DrawLine(pen, Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}
	}

	/// <summary>One page: its bricks in drawing order.</summary>
	public class Page
	{
		public List<Brick> Bricks { get; } = new List<Brick>();
	}

	/// <summary>Draws bricks onto the printing system's last page, in page coordinates (1/100 inch).</summary>
	public class BrickGraphics
	{
		private readonly PrintingSystemBase ps;
		private static readonly Graphics measure = CreateMeasureGraphics();

		internal BrickGraphics(PrintingSystemBase ps) { this.ps = ps; }

		/// <summary>The font of the next DrawString.</summary>
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 10f);
		public Color BorderColor { get; set; } = Color.Black;
		public float BorderWidth { get; set; }
		/// <summary>The usable page area (page size less margins), 1/100 inch.</summary>
		public SizeF ClientPageSize { get { return ps.ClientPageSize; } }

		public TextBrick DrawString(string text, Color foreColor, RectangleF rect)
		{
			return Add(new TextBrick { Text = text, Font = Font, ForeColor = foreColor, Rect = rect });
		}

		/// <summary>Size of text in the current Font (1/100 inch), wrapped at width if width &gt; 0.</summary>
		public SizeF MeasureString(string text, float width = 0)
		{
			lock (measure) return width > 0 ? measure.MeasureString(text, Font, new SizeF(width, 1e6f)) : measure.MeasureString(text, Font);
		}

		private T Add<T>(T brick) where T : Brick { ps.Pages[ps.Pages.Count - 1].Bricks.Add(brick); return brick; }

		private static Graphics CreateMeasureGraphics()
		{
			var image = new Bitmap(1, 1);
			image.SetResolution(100, 100);
			return Graphics.FromImage(image);
		}
	}

	/// <summary>
	/// The document: Pages (Graph draws on the last), PageSize and Margins (1/100 inch, A4 by default), Watermark,
	/// preview (PreviewFormEx), Print and exports. Coordinates of bricks are relative to the margins' top-left corner.
	/// </summary>
	public class PrintingSystemBase : IDisposable
	{
		private readonly Dictionary<PrintingSystemCommand, CommandVisibility> commands = new Dictionary<PrintingSystemCommand, CommandVisibility>();

		public PrintingSystemBase()
		{
			Graph = new BrickGraphics(this);
			PreviewFormEx = new PrintPreviewFormEx(this);
			Pages.Add(new Page());
		}

		public List<Page> Pages { get; } = new List<Page>();
		public BrickGraphics Graph { get; }
		public Watermark Watermark { get; } = new Watermark();
		public Size PageSize { get; set; } = new Size(827, 1169);
		public Margins Margins { get; set; } = new Margins(50, 50, 50, 50);
		public SizeF ClientPageSize { get { return new SizeF(PageSize.Width - Margins.Left - Margins.Right, PageSize.Height - Margins.Top - Margins.Bottom); } }
		public PrintPreviewFormEx PreviewFormEx { get; }

		public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility) { commands[command] = visibility; }

		public CommandVisibility GetCommandVisibility(PrintingSystemCommand command)
		{
			CommandVisibility v;
			return commands.TryGetValue(command, out v) ? v : CommandVisibility.All;
		}

		/// <summary>Starts a new page; bricks of the last page that start at or below pos move onto it, shifted up by pos.</summary>
		public void InsertPageBreak(float pos)
		{
			Page last = Pages[Pages.Count - 1], next = new Page();
			foreach (Brick b in last.Bricks.Where(b => b.Rect.Top >= pos).ToList())
			{
				last.Bricks.Remove(b);
				b.Rect.Offset(0, -pos);
				next.Bricks.Add(b);
			}
			Pages.Add(next);
		}

		/// <summary>A PrintDocument that draws the pages, each with the watermark behind or in front.</summary>
		public PrintDocument CreatePrintDocument()
		{
			var doc = new PrintDocument();
			doc.DefaultPageSettings.PaperSize = new PaperSize("Custom", PageSize.Width, PageSize.Height);
			doc.DefaultPageSettings.Margins = Margins;
			int index = 0;
			doc.BeginPrint += (s, e) => index = 0;
			doc.PrintPage += (s, e) =>
			{
				e.Graphics.PageUnit = GraphicsUnit.Display;
				RenderPage(e.Graphics, index);
				e.HasMorePages = ++index < Pages.Count;
			};
			return doc;
		}

		/// <summary>Draws page index (watermark behind or in front) on g, whose unit is 1/100 inch.</summary>
		public void RenderPage(Graphics g, int index)
		{
			var page = new RectangleF(0, 0, PageSize.Width, PageSize.Height);
			if (Watermark.ShowBehind) Watermark.Draw(g, page);
			var state = g.Save();
			g.TranslateTransform(Margins.Left, Margins.Top);
			foreach (Brick b in Pages[index].Bricks) b.Draw(g);
			g.Restore(state);
			if (!Watermark.ShowBehind) Watermark.Draw(g, page);
		}

		/// <summary>Page index as an image on white, one pixel per 1/100 inch.</summary>
		public Bitmap RenderPageImage(int index)
		{
			var image = new Bitmap(PageSize.Width, PageSize.Height);
			image.SetResolution(100, 100);
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				RenderPage(g, index);
			}
			return image;
		}

		/// <summary>The text of a page, line by line (text bricks grouped by top, left to right).</summary>
		public static IEnumerable<List<TextBrick>> TextLines(Page page)
		{
			return page.Bricks.OfType<TextBrick>().GroupBy(b => Math.Round(b.Rect.Top)).OrderBy(g => g.Key).Select(g => g.OrderBy(b => b.Rect.Left).ToList());
		}

		/// <summary>Writes the pages' text as RTF: one paragraph per line, runs parted by tabs, a page break per page.</summary>
		public void ExportToRtf(string path)
		{
			var colors = Pages.SelectMany(p => p.Bricks.OfType<TextBrick>()).Select(b => b.ForeColor.ToArgb()).Distinct().ToList();
			var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}{\\colortbl;");
			foreach (int c in colors) { Color k = Color.FromArgb(c); sb.Append($"\\red{k.R}\\green{k.G}\\blue{k.B};"); }
			sb.Append("}\n");
			for (int i = 0; i < Pages.Count; i++)
			{
				if (i > 0) sb.Append("\\page\n");
				foreach (List<TextBrick> line in TextLines(Pages[i]))
				{
					for (int j = 0; j < line.Count; j++)
					{
						TextBrick b = line[j];
						sb.Append(j > 0 ? "\\tab" : "").Append($"{{\\fs{(int)Math.Round(b.Font.SizeInPoints * 2)}\\cf{colors.IndexOf(b.ForeColor.ToArgb()) + 1}{(b.Font.Bold ? "\\b" : "")} ");
						foreach (char ch in b.Text)
							sb.Append(ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch > 127 ? $"\\u{(short)ch}?" : ch == '\t' ? "\\tab " : ch.ToString());
						sb.Append('}');
					}
					sb.Append("\\par\n");
				}
			}
			File.WriteAllText(path, sb.Append('}').ToString(), Encoding.ASCII);
		}

		/// <summary>Writes the pages' text as HTML: one paragraph per line, one block per page.</summary>
		public void ExportToHtml(string path)
		{
			var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body>\n");
			foreach (Page page in Pages)
			{
				sb.Append("<div style=\"page-break-after:always\">\n");
				foreach (List<TextBrick> line in TextLines(page))
				{
					sb.Append("<p style=\"margin:0\">").Append(string.Join("&emsp;", line.Select(b =>
						$"<span style=\"font-family:'{b.Font.Name}';font-size:{b.Font.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture)}pt;color:#{b.ForeColor.ToArgb() & 0xFFFFFF:X6}{(b.Font.Bold ? ";font-weight:bold" : "")}\">"
						+ WebUtility.HtmlEncode(b.Text) + "</span>"))).Append("</p>\n");
				}
				sb.Append("</div>\n");
			}
			File.WriteAllText(path, sb.Append("</body></html>\n").ToString(), Encoding.UTF8);
		}

		/// <summary>Writes the pages as PDF (PDFsharp, content uncompressed): text runs and lines at their places, and the watermark.</summary>
		public void ExportToPdf(string path)
		{
			if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontFiles();
			Func<Font, XFont> font = f => new XFont(f.Name, f.SizeInPoints, (XFontStyleEx)(int)f.Style);
			Func<Color, XColor> color = c => XColor.FromArgb(c.ToArgb());
			using (var pdf = new PdfDocument())
			{
				pdf.Options.CompressContentStreams = false;
				foreach (Page page in Pages)
				{
					PdfPage p = pdf.AddPage();
					p.Width = XUnit.FromPoint(PageSize.Width * 0.72);
					p.Height = XUnit.FromPoint(PageSize.Height * 0.72);
					using (XGraphics g = XGraphics.FromPdfPage(p))
					{
						Action watermark = () =>
						{
							if (string.IsNullOrEmpty(Watermark.Text)) return;
							XGraphicsState state = g.Save();
							g.TranslateTransform(p.Width.Point / 2, p.Height.Point / 2);
							g.RotateTransform(-Math.Atan2(p.Height.Point, p.Width.Point) * 180 / Math.PI);
							int alpha = 255 - Math.Max(0, Math.Min(255, Watermark.TextTransparency));
							g.DrawString(Watermark.Text, font(Watermark.Font), new XSolidBrush(XColor.FromArgb(alpha, color(Watermark.ForeColor))), new XPoint(0, 0), XStringFormats.Center);
							g.Restore(state);
						};
						if (Watermark.ShowBehind) watermark();
						foreach (Brick b in page.Bricks)
						{
							RectangleF r = b.Rect;
							r.Offset(Margins.Left, Margins.Top);
							var x = new XRect(r.X * 0.72, r.Y * 0.72, Math.Abs(r.Width) * 0.72, Math.Abs(r.Height) * 0.72);
							var t = b as TextBrick;
							var l = b as LineBrick;
							if (t != null) g.DrawString(t.Text, font(t.Font), new XSolidBrush(color(t.ForeColor)), x, XStringFormats.TopLeft);
							else if (l != null) g.DrawLine(new XPen(color(l.ForeColor), l.Width * 0.72), r.Left * 0.72, r.Top * 0.72, r.Right * 0.72, r.Bottom * 0.72);
						}
						if (!Watermark.ShowBehind) watermark();
					}
				}
				pdf.Save(path);
			}
		}

		public void Dispose() { Pages.Clear(); }
	}

	public class PrintingSystem : PrintingSystemBase
	{
	}

	/// <summary>The preview of the pages; SelectedPageIndex is the page it shows (kept after closing).</summary>
	public class PrintPreviewFormEx
	{
		private readonly PrintingSystemBase ps;

		internal PrintPreviewFormEx(PrintingSystemBase ps) { this.ps = ps; }

		public int SelectedPageIndex { get; set; }

		/// <summary>WinForms' PrintPreviewDialog where a printer is installed (it needs one), else a plain page viewer.</summary>
		public DialogResult ShowDialog()
		{
			SelectedPageIndex = Math.Max(0, Math.Min(SelectedPageIndex, ps.Pages.Count - 1));
			if (!new PrinterSettings().IsValid) return ShowPages();
			using (PrintDocument doc = ps.CreatePrintDocument())
			using (var dialog = new PrintPreviewDialog { Document = doc })
			{
				dialog.PrintPreviewControl.StartPage = SelectedPageIndex;
				DialogResult result = dialog.ShowDialog();
				SelectedPageIndex = dialog.PrintPreviewControl.StartPage;
				return result;
			}
		}

		private DialogResult ShowPages()
		{
			using (var dialog = new Form { Text = "Preview", Size = new Size(900, 1000), StartPosition = FormStartPosition.CenterScreen })
			{
				var picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
				var view = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
				var bar = new ToolStrip();
				var label = new ToolStripLabel();
				Action show = () =>
				{
					picture.Image?.Dispose();
					picture.Image = ps.RenderPageImage(SelectedPageIndex);
					label.Text = $"{SelectedPageIndex + 1} / {ps.Pages.Count}";
				};
				bar.Items.Add("<", null, (s, e) => { if (SelectedPageIndex > 0) { SelectedPageIndex--; show(); } });
				bar.Items.Add(label);
				bar.Items.Add(">", null, (s, e) => { if (SelectedPageIndex < ps.Pages.Count - 1) { SelectedPageIndex++; show(); } });
				view.Controls.Add(picture);
				dialog.Controls.Add(view);
				dialog.Controls.Add(bar);
				show();
				DialogResult result = dialog.ShowDialog();
				picture.Image?.Dispose();
				return result;
			}
		}
	}

	/// <summary>PDFsharp's fonts: the .ttf file whose name starts with the family (else DejaVu Sans), matched on bold/italic.</summary>
	internal class FontFiles : IFontResolver
	{
		private static readonly string[] files = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" }
			.Where(d => d != "" && Directory.Exists(d)).SelectMany(d => Directory.GetFiles(d, "*.ttf", SearchOption.AllDirectories)).OrderBy(f => f.Length).ToArray();

		private static string Key(string s) { return Path.GetFileName(s).Replace(" ", "").ToLowerInvariant(); }
		private static bool Bold(string f) { return Key(f).Contains("bold"); }
		private static bool Italic(string f) { return Key(f).Contains("italic") || Key(f).Contains("oblique"); }

		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
		{
			string[] named = files.Where(f => Key(f).StartsWith(Key(familyName))).ToArray();
			if (named.Length == 0) named = files.Where(f => Key(f).StartsWith("dejavusans")).DefaultIfEmpty(files[0]).ToArray();
			string file = named.FirstOrDefault(f => Bold(f) == bold && Italic(f) == italic) ?? named[0];
			return new FontResolverInfo(file, bold && !Bold(file), italic && !Italic(file));
		}

		public byte[] GetFont(string faceName) { return File.ReadAllBytes(faceName); }
	}
}
