
/// <summary>
/// 单元
/// </summary>
namespace App.Tables
{
    /// <summary>
    /// 单元信息
    /// </summary>
    public class Route
    {
        /// <summary>
        /// 单元类型
        /// </summary>
        public string Name;
        /// <summary>
        /// 横截面信息
        /// </summary>
        public Section Style;
        /// <summary>
        /// 弹性模量
        /// </summary>
        public double MinX;
        /// <summary>
        /// 泊松比
        /// </summary>
        public double MinY;
        /// <summary>
        /// 线膨胀系数
        /// </summary>
        public double MaxX;
        /// <summary>
        /// 剪变形系数
        /// </summary>
        public double MaxY;
        /// <summary>
        /// 起点x坐标
        /// </summary>
        public double OffsetX;
        /// <summary>
        /// 起点y坐标
        /// </summary>
        public double OffsetY;
        /// <summary>
        /// 终点x坐标
        /// </summary>
        public double Margin;
        /// <summary>
        /// 终点y坐标
        /// </summary>
        public double Spacing;
        /// <summary>
        /// 起点自由度系数 1 激活
        /// </summary>
        public double Tolerance;
        /// <summary>
        /// 终点自由度系数 1 激活
        /// </summary>
        public double Padding;
        /// <summary>
        /// 荷载级数
        /// </summary>
        public Vertex[] Vertices;
        /// <summary>
        /// 起点相邻节点
        /// </summary>
        public int Columns;
        /// <summary>
        /// 终点相邻节点
        /// </summary>
        public int Rows;
        /// <summary>
        /// 水头
        /// </summary>
        public double ScaleX = 1;
        /// <summary>
        /// 过水面积
        /// </summary>
        public double ScaleY = 1;
        /// <summary>
        /// 网格数据类型1梯度2变量
        /// </summary>
        public Segment[] Segments;
        /// <summary>
        /// 离散点数量
        /// </summary>
        public int Level;
        /// <summary>
        /// 热源x
        /// </summary>
        public double Rotation;
        /// <summary>
        /// 热源y
        /// </summary>
        public double Elevation;
        /// <summary>
        /// 线热源结束位置x
        /// </summary>
        public double Gap;
        /// <summary>
        /// 线热源结束位置y
        /// </summary>
        public double Slope;
        /// <summary>
        /// 热流大小
        /// </summary>
        public double Depth;
    }
}
