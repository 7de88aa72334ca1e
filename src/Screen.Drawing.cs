using System.Drawing;

namespace App.Tables
{
    /// <summary>Draws a labelled element on the Graphics it is given.</summary>
    public partial class Screen
    {
        public enum Mode
        {
        }

        public int state;
        private readonly Graphics graphics;

        public Screen(Graphics graphics)
        {
            this.graphics = graphics;
        }

        /// <summary>A box of width × height at (x, y) with the text centred in labelWidth, moved by (dx, dy).</summary>
        private void DrawElement(int x, int y, string text, double width, double labelWidth, double height, double dx, double dy)
        {
            graphics.DrawRectangle(Pens.Black, x, y, (float)width, (float)height);
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.DrawString(text, SystemFonts.DefaultFont, Brushes.Black,
                    new RectangleF((float)(x + dx), (float)(y + dy), (float)labelWidth, (float)height), format);
            }
        }
    }
}
