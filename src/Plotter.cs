using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Tables
{
    /// <summary>
    /// Draws in model units on dc: x to the right, y downwards (so the frame's z, upwards, is passed as -z),
    /// each point turned by the current rotation (degrees, from x towards y) and moved by the current
    /// translation. Model (0,0) is at pixel (OriginX, OriginY); Zoom is pixels per model unit.
    /// </summary>
    public class Plotter
    {
        /// <summary>The line style of a drawing call: Solid lines, cc059… dashed, None leaves the pen as it is.</summary>
        public enum ArrowStyle { None, Solid, cc059cab3fe5a1764080c51d3030b1bf7 }

        public Graphics dc;
        public Font bfont = new Font(FontFamily.GenericSansSerif, 7.5f);
        public Pen pen_graph = new Pen(Color.Black, 1f);
        public SolidBrush brushcolor = new SolidBrush(Color.Black);
        public double OriginX, OriginY;
        public double Zoom = 1;
        public double ViewHeight;
        private double angle, cos = 1, sin, tx, ty;
        private readonly StringFormat format = new StringFormat();

        public void Rotate(double angleDeg, ArrowStyle style)
        {
            angle = angleDeg;
            cos = Math.Cos(angleDeg * Math.PI / 180);
            sin = Math.Sin(angleDeg * Math.PI / 180);
        }

        public void Translate(double x, double y)
        {
            tx = x;
            ty = y;
        }

        /// <summary>The pixel of the point (x, y) of the current rotated and translated system.</summary>
        public PointF ToScreen(double x, double y)
        {
            double wx = tx + x * cos - y * sin;
            double wy = ty + x * sin + y * cos;
            return new PointF((float)(OriginX + wx * Zoom), (float)(OriginY + wy * Zoom));
        }

        public void SetPen(Pen pen)
        {
            pen_graph = pen;
        }

        public void Brush_Set(Color color)
        {
            brushcolor = new SolidBrush(color);
        }

        public void Brush_Set(SolidBrush brush)
        {
            brushcolor = brush;
        }

        public void SetAlignment(StringAlignment alignment)
        {
            format.Alignment = alignment;
        }

        public void SetLineAlignment(StringAlignment alignment)
        {
            format.LineAlignment = alignment;
        }

        /// <summary>The polyline through the first n points, with the current pen.</summary>
        public virtual void DrawLines(PointF[] pts, int n, ArrowStyle style)
        {
            if (n < 2)
            {
                return;
            }
            if (style != ArrowStyle.None)
            {
                pen_graph.DashStyle = style == ArrowStyle.Solid ? DashStyle.Solid : DashStyle.Dash;
            }
            dc.DrawLines(pen_graph, ToScreen(pts, n));
        }

        /// <summary>The polygon of the first n points, filled with the current brush.</summary>
        public virtual void FillPolygon(PointF[] pts, int n, ArrowStyle style)
        {
            if (n >= 3)
            {
                dc.FillPolygon(brushcolor, ToScreen(pts, n));
            }
        }

        /// <summary>Text at (x, y) with the current brush, font and alignments, not turned.</summary>
        public virtual void DrawText(double x, double y, string text)
        {
            dc.DrawString(text, bfont, brushcolor, ToScreen(x, y), format);
        }

        private PointF[] ToScreen(PointF[] pts, int n)
        {
            PointF[] screen = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                screen[i] = ToScreen(pts[i].X, pts[i].Y);
            }
            return screen;
        }

        /// <summary>The line from (x1, y1) to (x2, y2).</summary>
        public void DrawLine(double x1, double y1, double x2, double y2, ArrowStyle style)
        {
            DrawLines(new PointF[] { new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2) }, 2, style);
        }

        /// <summary>The line of the given length from (x, y) in the direction angleDeg, counted from the current
        /// rotation when relative is true, else from the x axis of the model.</summary>
        public void DrawLineAtAngle(double length, double x, double y, double angleDeg, bool relative, ArrowStyle style)
        {
            double a = (relative ? angleDeg : angleDeg - angle) * Math.PI / 180;
            DrawLine(x, y, x + length * Math.Cos(a), y + length * Math.Sin(a), style);
        }
    }
}
