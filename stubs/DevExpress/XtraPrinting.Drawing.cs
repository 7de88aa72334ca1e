// Stand-in for the DevExpress library (DevExpress.XtraPrinting.Drawing): the page watermark.
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
	/// <summary>A text drawn diagonally across every page, behind (ShowBehind) or in front of the content.</summary>
	public class PageWatermark
	{
		public string Text { get; set; } = "";
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 72f);
		public Color ForeColor { get; set; } = Color.Red;
		/// <summary>0 (opaque) .. 255 (invisible).</summary>
		public int TextTransparency { get; set; } = 50;
		public bool ShowBehind { get; set; } = true;

		/// <summary>Draws the text centred on the page rectangle.</summary>
		public void Draw(Graphics g, RectangleF page)
		{
			if (string.IsNullOrEmpty(Text)) return;
			var state = g.Save();
			g.TranslateTransform(page.X + page.Width / 2, page.Y + page.Height / 2);
			g.RotateTransform(-(float)(Math.Atan2(page.Height, page.Width) * 180 / Math.PI));
			using (var brush = new SolidBrush(Color.FromArgb(255 - Math.Max(0, Math.Min(255, TextTransparency)), ForeColor)))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				g.DrawString(Text, Font, brush, PointF.Empty, format);
			g.Restore(state);
		}
	}

	public class Watermark : PageWatermark
	{
	}
}
