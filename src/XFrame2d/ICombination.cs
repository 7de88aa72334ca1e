using System.Collections.Generic;
using App.Tables;

namespace XFrame2d
{
    /// <summary>A combination: the sum of the load cases, each times its factor (by case index).</summary>
    public class ICombination
    {
        public int m_nr;
        public string m_name;
        public CombinationType m_comtype;
        public List<double> m_factors = new List<double>();
    }
}
