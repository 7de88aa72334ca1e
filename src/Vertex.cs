using System;

namespace App.Tables
{
    /// <summary>
    /// 荷载级数信息
    /// </summary>
    public class Vertex
    {
        /// <summary>
        /// 均布竖向荷载
        /// </summary>
        public double X;
        /// <summary>
        /// 荷载分布长度
        /// </summary>
        public double Y;
        /// <summary>
        /// 随机变量类型
        /// </summary>
        public int Index;
    }
}
