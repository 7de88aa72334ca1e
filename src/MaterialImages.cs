using System.Drawing;

namespace App.Tables
{
    /// <summary>The material pictures. The art is missing: each is a blank placeholder of the picture box's size.</summary>
    public static class MaterialImages
    {
        public static readonly Bitmap steel_med = new Bitmap(60, 70);
        public static readonly Bitmap concrete_med = new Bitmap(60, 70);
    }
}
