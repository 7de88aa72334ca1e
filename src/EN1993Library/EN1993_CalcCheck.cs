using System.Collections.Generic;
using App.Tables;

namespace EN1993Library
{
    /// <summary>One EN 1993 check of a beam: its kind, utilisation and report lines.</summary>
    public class EN1993_CalcCheck
    {
        public SteelCheckKind m_art;
        public double m_uc;
        public List<CalcResult> m_stresult = new List<CalcResult>();
    }

    /// <summary>One report line of a check.</summary>
    public class CalcResult
    {
        public string m_msg;
        public CheckInfoKind m_info;

        public CalcResult(string msg, CheckInfoKind info)
        {
            m_msg = msg;
            m_info = info;
        }
    }
}

namespace App.Tables
{
    public enum SteelCheckKind { Buckling, LateralBuckling }

    public enum CheckInfoKind { Error, Success }
}
