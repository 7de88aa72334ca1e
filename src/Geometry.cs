using System;
using System.Collections.Generic;

namespace App.Tables
{
    /// <summary>
    /// Small geometry and table helpers shared by the calculation classes and the main window.
    /// </summary>
    public class Geometry
    {
        protected Geometry() { }

        /// <summary>Straight-line interpolation (and extrapolation) through (x1, y1) and (x2, y2).</summary>
        public static double Interpolate(double x1, double y1, double x2, double y2, double x)
        {
            if (x1 == x2)
                return y1;
            return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
        }

        /// <summary>True for a value that cannot serve as a result or divisor: zero, negative, NaN or infinite.</summary>
        public static bool IsInvalid(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) || value <= 0;
        }

        /// <summary>True when x lies between a and b, both included, in either order.</summary>
        public static bool IsBetween(double x, double a, double b)
        {
            return x >= Math.Min(a, b) && x <= Math.Max(a, b);
        }

        public static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        /// <summary>
        /// Intersects the segment p1-p2 with the segment q1-q2 (points as x, y, 1). Returns 100 when
        /// they cross, with the crossing in result[0] and result[1]; 0 for parallel segments and 1
        /// when the lines meet outside either segment.
        /// </summary>
        public static int IntersectLines(double[] p1, double[] p2, double[] q1, double[] q2, double[] result)
        {
            double rx = p2[0] - p1[0], ry = p2[1] - p1[1];
            double sx = q2[0] - q1[0], sy = q2[1] - q1[1];
            double denominator = rx * sy - ry * sx;
            if (Math.Abs(denominator) < 1e-12)
                return 0;
            double t = ((q1[0] - p1[0]) * sy - (q1[1] - p1[1]) * sx) / denominator;
            double u = ((q1[0] - p1[0]) * ry - (q1[1] - p1[1]) * rx) / denominator;
            if (t < 0 || t > 1 || u < 0 || u > 1)
                return 1;
            result[0] = p1[0] + t * rx;
            result[1] = p1[1] + t * ry;
            return 100;
        }

        /// <summary>Puts a path at the top of a recent-files list, once.</summary>
        public static void AddRecentFile(List<string> recentFiles, string path)
        {
            recentFiles.Remove(path);
            recentFiles.Insert(0, path);
        }
    }

    /// <summary>The name CurveTable uses for <see cref="Geometry"/>.</summary>
    public class GeometryMath : Geometry { }
}
