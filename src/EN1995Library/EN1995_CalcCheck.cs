using App.Tables;
using System.Collections.Generic;

namespace EN1995Library
{
    /// <summary>
    /// One timber design check: its kind, its utilisation and its result lines.
    /// </summary>
    public class EN1995_CalcCheck
    {
        public TimberCheckKind m_art;
        public double m_uc;
        public List<CalcResult> m_stresult = new List<CalcResult>();
    }
}
