using App.Enums;
using System;

/// <summary>
/// 1D网格
/// </summary>
namespace App.Tables
{
    /// <summary>
    /// 1D网格数据
    /// </summary>
    public class Segment
    {
        /// <summary>
        /// 网格类型
        /// </summary>
        public SegmentType Kind;
        /// <summary>
        /// 网格数据类型
        /// </summary>
        public SegmentDataKind Context;
        /// <summary>
        /// 网格长度
        /// </summary>
        public double Length = 0;
        /// <summary>
        /// 当前段首节点类型
        /// </summary>
        public double Width;
        /// <summary>
        /// 起点x
        /// </summary>
        public double StartX;
        /// <summary>
        /// 起点y
        /// </summary>
        public double StartY;
        /// <summary>
        /// 终点x
        /// </summary>
        public double EndX;
        /// <summary>
        /// 终点y
        /// </summary>
        public double EndY;
        /// <summary>
        /// 终点自由度系数
        /// </summary>
        public double Curvature;
        /// <summary>
        /// 血压
        /// </summary>
        public double Weight;
        /// <summary>
        /// 胶体渗透压
        /// </summary>
        public double Cost;
        /// <summary>
        /// 峰值压
        /// </summary>
        public double Friction;
        /// <summary>
        /// 分布荷载类型
        /// </summary>
        public double Capacity;
        /// <summary>
        /// 荷载始点
        /// </summary>
        public double Delay;
        /// <summary>
        /// 荷载终点
        /// </summary>
        public double Offset;
        /// <summary>
        /// X方向始点块荷载
        /// </summary>
        public double Clearance;
        /// <summary>
        /// X方向始点块荷载
        /// </summary>
        public double Threshold;
        /// <summary>
        /// 位移类型
        /// </summary>
        public string Label;
        /// <summary>
        /// 位移原因
        /// </summary>
        public DisplacementCause Appearance;
        /// <summary>
        /// 变量值
        /// </summary>
        public double Priority;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="width"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        public Segment(SegmentType kind, double width, double startX, double startY, double endX, double endY)
        {
            this.Kind = kind;
            this.Width = width;
            this.StartX = startX;
            this.StartY = startY;
            this.EndX = endX;
            this.EndY = endY;
            // Length is computed once here from the end points, and later edits to the coordinates
            // do not update it. For (0,0) to (3,4) it is 5.
            double a = endX - startX;
            double b = endY - startY;
            this.Length = Math.Sqrt(a * a + b * b);
            // A new segment starts with zero curvature and gradient data kind.
            Curvature = 0;
            Context = SegmentDataKind.Gradient;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="source"></param>
        public Segment(Segment source)
        {
            this.Kind = source.Kind;
            this.Width = source.Width;
            // Length is copied as stored rather than recomputed from the copied coordinates.
            this.Length = source.Length;
            this.StartX = source.StartX;
            this.StartY = source.StartY;
            this.EndX = source.EndX;
            this.EndY = source.EndY;
            this.Curvature = source.Curvature;
            this.Weight = source.Weight;
            this.Cost = source.Cost;
            this.Context = source.Context;
        }
        /// <summary>
        /// 获取角度
        /// </summary>
        /// <returns></returns>
        public double GetAngle()
        {
            double angle = 0;
            // A segment counts as vertical when its x change is under 0.01, which also keeps the
            // division below away from near-zero values.
            if (Math.Abs(EndX - StartX) < 0.01)
            {
                // Upward gives π/2. Downward, and a zero-length segment, give 3π/2.
                angle = EndY > StartY ? Math.PI / 2 : Math.PI / 2 * 3;
            }
            else
            {
                // Atan only returns angles between -π/2 and π/2, so leftward directions are
                // shifted by π below. For (0,0) to (-1,-1) this gives π/4 + π = 5π/4.
                angle = Math.Atan((EndY - StartY) / (EndX - StartX));
                if (EndX < StartX)
                {
                    angle = Math.PI + angle;
                }
            }
            // A segment pointing right and down returns a negative angle, not one in [0, 2π).
            return angle;
        }
    }
}
