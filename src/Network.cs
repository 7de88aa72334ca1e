using App.Settings;
using System.Collections.Generic;

/// <summary>
/// 数据转换类
/// </summary>
namespace App.Tables
{
    /// <summary>
    /// 用于存储计算域网格信息
    /// </summary>
    public class Network
    {
        public NetworkOptions Options;
        /// <summary>
        /// Both lists start empty, so segments can be added without a null check.
        /// </summary>
        public List<Segment> Segments = new List<Segment>();//包含点梯度网格的分段
        public List<Segment> Branches = new List<Segment>();//不包含点梯度网格的分段
    }
}
