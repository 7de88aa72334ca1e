/*
 * Draws temporary measurement graphics straight onto the canvas window handle: dashed lines,
 * markers, tick marks and dimension lines, plus an axis helper that goes through the Plotter.
 * Model coordinates become canvas pixels as OriginX + x·Scale and OriginY − y·Scale, so model y
 * grows upward while screen y grows downward. The dimension methods also move floating readout
 * windows to the midpoint of each drawn line. They refresh the readout text only when dx or dy has
 * moved more than one unit from the values kept in LastX and LastY. Each method gets its own
 * Graphics from the handle and disposes it before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;

namespace App.Tables
{
	public partial class DiagramForm : RibbonForm
	{
		/// <summary>
		/// Draws from the current point (PointX, PointY) along the model offset (dx, dy); for
		/// example, with OriginX=100, OriginY=300, PointX=2, PointY=1, Scale=50 and dx=3, dy=0, it
		/// draws from pixel (200,250) to (350,250).
		/// </summary>
		private void DrawDashedLine(double dx, double dy)
		{
			// The dash pattern is 15 units on and 7 off, scaled by the pen width of 1, so it is in
			// pixels.
			float[] dashPattern = new float[]
			{
				15f,
				7f
			};
			using Graphics graphics = Graphics.FromHwnd(this.Canvas.Handle);
			using Pen pen = new Pen(Brushes.Black);
			pen.DashStyle = DashStyle.Dash;
			pen.DashPattern = dashPattern;
			PointF start = default(PointF);
			PointF end = default(PointF);
			start.X = (float)(this.OriginX + this.PointX * this.Scale);
			start.Y = (float)(this.OriginY - this.PointY * this.Scale);
			end.X = (float)(this.OriginX + this.PointX * this.Scale + dx * this.Scale);
			end.Y = (float)(this.OriginY - this.PointY * this.Scale - dy * this.Scale);
			graphics.DrawLine(pen, start, end);
		}

		/// <summary>
		/// The x and y arguments come in as model coordinates and are overwritten with canvas
		/// pixels; None and any shape not listed return without drawing.
		/// </summary>
		private void DrawMarker(float x, float y, DiagramForm.MarkerShape shape)
		{
			PointF[] points = new PointF[5];
			int count = 0;
			float size = 11f;
			using Graphics graphics = Graphics.FromHwnd(this.Canvas.Handle);
			using Pen pen = new Pen(this.Styles.MarkerPen.Color, 2f);
			x = (float)(this.OriginX + x * this.Scale);
			y = (float)(this.OriginY - y * this.Scale);
			switch (shape)
			{
			default:
				return;
			case DiagramForm.MarkerShape.None:
				return;
			case DiagramForm.MarkerShape.GradientSquare:
			{
				// The gradient square is 0.6 × 11 = 6.6 pixels, which the int casts cut to 6, and
				// its corner is truncated the same way.
				size = (float)(0.6 * size);
				float left = x - size / 2f;
				float top = y - size / 2f;
				Rectangle rect = new Rectangle((int)left, (int)top, (int)size, (int)size);
				using LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, Color.White, Color.Blue, 45f);
				using Pen edgePen = new Pen(Color.White, 1f);
				graphics.FillRectangle(gradientBrush, rect);
				graphics.DrawRectangle(edgePen, rect);
				return;
			}
			case DiagramForm.MarkerShape.Rectangle2:
			case DiagramForm.MarkerShape.Polygon:
			{
				// Rectangle2 and Polygon draw the same 11-pixel square; the first corner is
				// repeated as the fifth point to close the outline, which fills the five-slot
				// array exactly.
				float left = x - size / 2f;
				float right = x + size / 2f;
				float top = y - size / 2f;
				float bottom = y + size / 2f;
				points[count].X = left;
				points[count].Y = bottom;
				count++;
				points[count].X = right;
				points[count].Y = bottom;
				count++;
				points[count].X = right;
				points[count].Y = top;
				count++;
				points[count].X = left;
				points[count].Y = top;
				count++;
				points[count].X = left;
				points[count].Y = bottom;
				count++;
				using SolidBrush fillBrush = new SolidBrush(Color.FromArgb(98, Color.Red));
				graphics.FillPolygon(fillBrush, points);
				graphics.DrawPolygon(pen, points);
				return;
			}
			case DiagramForm.MarkerShape.Cross:
			case DiagramForm.MarkerShape.FilledCircle:
			{
				// Cross and FilledCircle share an 11-pixel circle with an X through it;
				// recolouring the pen affects only this call, because the pen is created per call.
				pen.Color = Color.Red;
				pen.Width = 1f;
				float left = x - size / 2f;
				float right = x + size / 2f;
				float top = y - size / 2f;
				float bottom = y + size / 2f;
				PointF topLeft = new PointF(left, top);
				PointF bottomLeft = new PointF(left, bottom);
				PointF bottomRight = new PointF(right, bottom);
				PointF topRight = new PointF(right, top);
				RectangleF bounds = new RectangleF(left, top, right - left, bottom - top);
				if (shape == DiagramForm.MarkerShape.FilledCircle)
				{
					graphics.FillEllipse(Brushes.Red, bounds);
				}
				else
				{
					graphics.DrawEllipse(pen, bounds);
				}
				graphics.DrawLine(pen, topLeft, bottomRight);
				graphics.DrawLine(pen, bottomLeft, topRight);
				return;
			}
			}
		}

		/// <summary>
		/// Draws a dimension line from the current point along (dx, dy) with arrowheads at both
		/// ends and shows its length. When both components are non-zero, it also draws the
		/// horizontal and vertical legs with their own readouts; otherwise it hides those two
		/// windows.
		/// </summary>
		private void DrawAngleOverlay(double dx, double dy)
		{
			double length = Math.Sqrt(dy * dy + dx * dx);
			// Near-zero lengths return early, since the angle below divides by length.
			if (length < 0.001)
			{
				return;
			}
			// Asin yields −90..90 degrees, so a leftward vector is mirrored: dx=−1, dy=1 gives 45,
			// then 135; dx=−1, dy=−1 gives −45, then 225.
			double angle = Math.Asin(dy / length) * 180.0 / Math.PI;
			if (dx < 0.0)
			{
				angle = 180.0 - angle;
			}
			using Graphics g = Graphics.FromHwnd(this.Canvas.Handle);
			using Pen pen = new Pen(Brushes.DarkBlue, 1f);
			PointF start = default(PointF);
			PointF end = default(PointF);
			PointF tip = default(PointF);
			start.X = (float)(this.OriginX + this.PointX * this.Scale);
			start.Y = (float)(this.OriginY - this.PointY * this.Scale);
			end.X = (float)(this.OriginX + this.PointX * this.Scale + dx * this.Scale);
			end.Y = (float)(this.OriginY - this.PointY * this.Scale - dy * this.Scale);
			tip = end;
			g.DrawLine(pen, start, end);
			using SolidBrush lineBrush = new SolidBrush(Color.DarkBlue);
			using SolidBrush xBrush = new SolidBrush(Color.FromArgb(178, 51, 51));
			using SolidBrush yBrush = new SolidBrush(Color.FromArgb(51, 51, 178));
			// The start arrowhead points along the line angle, and the end one is turned 180
			// degrees so both point outward or inward together.
			this.DrawArrowHead(g, start.X, start.Y, angle, lineBrush);
			this.DrawArrowHead(g, end.X, end.Y, angle - 180.0, lineBrush);
			double midX = (start.X + end.X) / 2f;
			double midY = (start.Y + end.Y) / 2f;
			Point location = this.PrimaryWindow.Location;
			// Canvas pixels are offset by the form location, centred on the window's half width
			// and nudged 8 pixels right; a visible left-docked side panel adds its width because
			// the canvas sits to its right.
			location.X = (int)midX + base.Location.X - this.PrimaryWindow.Width / 2 + 8;
			if (this.SidePanel.Dock == DockingStyle.Left && this.SidePanel.Visibility == DockVisibility.Visible)
			{
				location.X += this.SidePanel.Width;
			}
			// The ribbon height is added because the canvas lies below it.
			location.Y = (int)midY + base.Location.Y + this.Ribbon.Height - this.PrimaryWindow.Height / 2;
			// ReadoutWindow follows every window placement, so it ends up at the last one placed.
			this.ReadoutWindow.Location = location;
			this.PrimaryWindow.Location = location;
			bool changed = false;
			// With LastX=5, a dx of 5.8 leaves the text as it is, while 6.2 refreshes it and
			// stores 6.2.
			double tolerance = 1.0;
			if (Math.Abs(dx - this.LastX) > tolerance || Math.Abs(dy - this.LastY) > tolerance)
			{
				this.LastX = dx;
				this.LastY = dy;
				changed = true;
			}
			if (changed)
			{
				this.PrimaryWindow.ValueEdit.Enabled = true;
				// Focus goes back to the form after Show so keyboard input stays with the form.
				this.PrimaryWindow.ValueEdit.Text = string.Format(ResourceStrings.ReadString(32128), length);
				this.StatusText = "";
				this.PrimaryWindow.Show();
				base.Focus();
			}
			// A purely horizontal or vertical line has no legs distinct from the main line.
			if (Math.Abs(dx) > 0.0 && Math.Abs(dy) > 0.0)
			{
				using Pen penXAxis = new Pen(xBrush, 1f);
				using Pen penYAxis = new Pen(yBrush, 1f);
				using Pen guidePen = new Pen(Color.DarkGray, 0f);
				// The horizontal leg ends at (PointX+dx, PointY), and the grey guide from there to
				// the tip closes the right triangle.
				end.X = (float)(this.OriginX + this.PointX * this.Scale + dx * this.Scale);
				end.Y = (float)(this.OriginY - this.PointY * this.Scale);
				g.DrawLine(penXAxis, start, end);
				g.DrawLine(guidePen, end, tip);
				angle = ((dx < 0.0) ? 180.0 : 0.0);
				this.DrawArrowHead(g, start.X, start.Y, angle, xBrush);
				this.DrawArrowHead(g, end.X, end.Y, angle - 180.0, xBrush);
				midX = (start.X + end.X) / 2f;
				midY = (start.Y + end.Y) / 2f;
				location = this.SecondaryWindow.Location;
				// All three readout windows are centred using PrimaryWindow's width and height.
				location.X = (int)midX + base.Location.X - this.PrimaryWindow.Width / 2 + 8;
				if (this.SidePanel.Dock == DockingStyle.Left && this.SidePanel.Visibility == DockVisibility.Visible)
				{
					location.X += this.SidePanel.Width;
				}
				location.Y = (int)midY + base.Location.Y + this.Ribbon.Height - this.PrimaryWindow.Height / 2;
				this.ReadoutWindow.Location = location;
				this.SecondaryWindow.Location = location;
				if (changed)
				{
					this.SecondaryWindow.ValueEdit.Enabled = true;
					// Absolute values make the leg readouts plain lengths whatever the direction.
					this.SecondaryWindow.ValueEdit.Text = string.Format(ResourceStrings.ReadString(32128), Math.Abs(dx));
					this.StatusText = "";
					this.SecondaryWindow.Show();
					base.Focus();
				}
				end.X = (float)(this.OriginX + this.PointX * this.Scale);
				end.Y = (float)(this.OriginY - this.PointY * this.Scale - dy * this.Scale);
				g.DrawLine(penYAxis, start, end);
				g.DrawLine(guidePen, end, tip);
				// The vertical leg's arrows point straight up or down according to the sign of dy.
				angle = ((dy < 0.0) ? -90.0 : 90.0);
				this.DrawArrowHead(g, start.X, start.Y, angle, yBrush);
				this.DrawArrowHead(g, end.X, end.Y, angle - 180.0, yBrush);
				midX = (start.X + end.X) / 2f;
				midY = (start.Y + end.Y) / 2f;
				location = this.TertiaryWindow.Location;
				location.X = (int)midX + base.Location.X - this.PrimaryWindow.Width / 2 + 8;
				if (this.SidePanel.Dock == DockingStyle.Left)
				{
					if (this.SidePanel.Visibility == DockVisibility.Visible)
					{
						location.X += this.SidePanel.Width;
					}
				}
				location.Y = (int)midY + base.Location.Y + this.Ribbon.Height - this.PrimaryWindow.Height / 2;
				this.ReadoutWindow.Location = location;
				this.TertiaryWindow.Location = location;
				if (changed)
				{
					this.TertiaryWindow.ValueEdit.Enabled = true;
					this.TertiaryWindow.ValueEdit.Text = string.Format(ResourceStrings.ReadString(32128), Math.Abs(dy));
					this.StatusText = "";
					this.TertiaryWindow.Show();
					base.Focus();
					return;
				}
			}
			else
			{
				// The leg readouts would otherwise keep showing stale values from an earlier
				// diagonal.
				this.SecondaryWindow.Hide();
				this.TertiaryWindow.Hide();
			}
		}

		/// <summary>
		/// Draws a vertical segment at PointX from −TickSize to TickSize, then two horizontal lines
		/// at angle 0 from each end of that segment, each Length/Scale long.
		/// </summary>
		private void DrawAxes()
		{
			this.Plotter.Brush_Set(Color.RoyalBlue);
			this.Plotter.SetPen(new Pen(Color.RoyalBlue, 2f));
			this.Plotter.DrawLine(this.PointX, -this.TickSize, this.PointX, this.TickSize, Plotter.ArrowStyle.cc059cab3fe5a1764080c51d3030b1bf7);
			this.Plotter.DrawLineAtAngle(this.Length / this.Scale, this.PointX, -this.TickSize, 0.0, true, Plotter.ArrowStyle.cc059cab3fe5a1764080c51d3030b1bf7);
			this.Plotter.DrawLineAtAngle(this.Length / this.Scale, this.PointX, this.TickSize, 0.0, true, Plotter.ArrowStyle.cc059cab3fe5a1764080c51d3030b1bf7);
		}

		/// <summary>
		/// The tick spans ±TickSize about OriginY, that is model y = 0 regardless of PointY, at
		/// model x = PointX + dx, with end marks at both ends.
		/// </summary>
		private void DrawTick(Brush brush, double dx)
		{
			using Graphics g = Graphics.FromHwnd(this.Canvas.Handle);
			using Pen pen = new Pen(brush, 1f);
			PointF start = default(PointF);
			PointF end = default(PointF);
			start.X = (float)(this.OriginX + this.PointX * this.Scale + dx * this.Scale);
			start.Y = (float)(this.OriginY + this.TickSize * this.Scale);
			end.X = start.X;
			end.Y = (float)(this.OriginY - this.TickSize * this.Scale);
			g.DrawLine(pen, start, end);
			this.DrawEndMark(g, pen, this.OriginX + this.PointX * this.Scale + dx * this.Scale, this.OriginY + this.TickSize * this.Scale, 0.0);
			this.DrawEndMark(g, pen, this.OriginX + this.PointX * this.Scale + dx * this.Scale, this.OriginY - this.TickSize * this.Scale, 0.0);
		}

		/// <summary>
		/// Draws a grey line parallel to (dx, dy), shifted by offset pixels. With offset 20, Scale
		/// 10, dx=0 and dy=5, shiftX is 2 model units, so the line moves 20 pixels right; with dx=4
		/// and dy=0, shiftY is 2, which moves it 20 pixels down on screen.
		/// </summary>
		private void DrawAngleGuide(double offset, double dx, double dy)
		{
			double length = Math.Sqrt(dy * dy + dx * dx);
			if (length < 0.001)
			{
				return;
			}
			double shiftX = offset / this.Scale * dy / length;
			double shiftY = offset / this.Scale * dx / length;
			double angle = Math.Asin(dy / length) * 180.0 / Math.PI;
			if (dx < 0.0)
			{
				angle = 180.0 - angle;
			}
			using Graphics g = Graphics.FromHwnd(this.Canvas.Handle);
			using Pen pen = new Pen(Brushes.Gray, 0.5f);
			PointF start = default(PointF);
			PointF end = default(PointF);
			start.X = (float)(this.OriginX + (this.PointX + shiftX) * this.Scale);
			start.Y = (float)(this.OriginY - (this.PointY - shiftY) * this.Scale);
			end.X = (float)(this.OriginX + (this.PointX + shiftX) * this.Scale + dx * this.Scale);
			end.Y = (float)(this.OriginY - (this.PointY - shiftY) * this.Scale - dy * this.Scale);
			g.DrawLine(pen, start, end);
			// End marks are drawn only when the on-screen length exceeds twice MinArcRadius, which
			// keeps them off very short lines.
			if (length * this.Scale > 2f * this.MinArcRadius)
			{
				this.DrawEndMark(g, pen, this.OriginX + (this.PointX + shiftX) * this.Scale, this.OriginY - (this.PointY - shiftY) * this.Scale, angle);
			}
			if (length * this.Scale > 2f * this.MinArcRadius)
			{
				this.DrawEndMark(g, pen, this.OriginX + (this.PointX + shiftX) * this.Scale + dx * this.Scale, this.OriginY - (this.PointY - shiftY) * this.Scale - dy * this.Scale, angle - 180.0);
			}
			double midX = (start.X + end.X) / 2f;
			double midY = (start.Y + end.Y) / 2f;
			Point location = this.PrimaryWindow.Location;
			location.X = (int)midX + base.Location.X - this.PrimaryWindow.Width / 2 + 8;
			if (this.SidePanel.Dock == DockingStyle.Left)
			{
				if (this.SidePanel.Visibility == DockVisibility.Visible)
				{
					location.X += this.SidePanel.Width;
				}
			}
			location.Y = (int)midY + base.Location.Y + this.Ribbon.Height - this.PrimaryWindow.Height / 2;
			this.ReadoutWindow.Location = location;
			this.PrimaryWindow.Location = location;
			// SecondaryWindow is placed 4 pixels to the right of the primary one but is neither
			// shown nor given text here.
			location.X += this.PrimaryWindow.Width + 4;
			this.SecondaryWindow.Location = location;
			double tolerance = 1.0;
			// Only the primary readout is refreshed, with the full length.
			if (Math.Abs(dx - this.LastX) > tolerance || Math.Abs(dy - this.LastY) > tolerance)
			{
				this.LastX = dx;
				this.LastY = dy;
				this.PrimaryWindow.ValueEdit.Enabled = true;
				this.PrimaryWindow.ValueEdit.Text = string.Format(ResourceStrings.ReadString(32128), length);
				this.StatusText = "";
				this.PrimaryWindow.Show();
				base.Focus();
			}
		}
	}
}
