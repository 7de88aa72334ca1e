using System;
using System.Collections.Generic;

namespace App.Tables
{
    /// <summary>
    /// A concrete cross-section for the crack checks of ConcreteDesign: its levels, its outline,
    /// its reinforcement bars and its concrete zones.
    /// </summary>
    public class SectionData
    {
        public double NeutralAxisY;
        public double MinY;
        public double MaxY;
        public double CentroidY;
        /// <summary>The closed outline, corner by corner.</summary>
        public List<Vertex> Outline = new List<Vertex>();
        public List<Bar> Bars = new List<Bar>();
        public List<Zone> Zones = new List<Zone>();

        public class Bar
        {
            public double X;
            public double Y;
            public int Layer;
            public double Area;
            public double Diameter;
            public UtlLibrary.Material Material;
        }

        public class Zone
        {
            public double LowerEdge;
            public double UpperEdge;
            public UtlLibrary.Material Material;
        }

        /// <summary>
        /// The leftmost and rightmost points where the level y cuts the outline; both 0 when it
        /// misses the outline.
        /// </summary>
        public void GetEdgesAt(double y, out double left, out double right)
        {
            left = double.MaxValue;
            right = double.MinValue;
            for (int i = 0; i < Outline.Count; i++)
            {
                Vertex a = Outline[i], b = Outline[(i + 1) % Outline.Count];
                if (a.Y == b.Y || !Geometry.IsBetween(y, a.Y, b.Y))
                    continue;
                double x = Geometry.Interpolate(a.Y, a.X, b.Y, b.X, y);
                left = Math.Min(left, x);
                right = Math.Max(right, x);
            }
            if (left > right)
                left = right = 0;
        }
    }
}
