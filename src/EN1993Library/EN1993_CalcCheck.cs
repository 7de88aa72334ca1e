using System;
using System.Collections.Generic;
using App.Tables;

namespace EN1993Library
{
    /// <summary>One EN 1993 check of a beam: its kind, utilisation and report lines.</summary>
    public class EN1993_CalcCheck
    {
        /// <summary>EN 1993-1-1 6.1 (1): γM0, recommended value.</summary>
        public const double GammaM0 = 1.0;

        public SteelCheckKind m_art;
        public double m_uc;
        public List<CalcResult> m_stresult = new List<CalcResult>();

        /// <summary>
        /// EN 1993-1-1 6.2.1 (7): the largest stress of the section, σx,Ed = |MEd|/W + |NEd|/A, against
        /// fy/γM0 (N, mm); the lines give MEd (kNm), NEd (kN), σx,Ed, fy, fy/γM0 (N/mm²) and the utilisation.
        /// </summary>
        public static EN1993_CalcCheck Bending(double MEd, double NEd, double W, double A, double fy, MessageResources text)
        {
            EN1993_CalcCheck check = new EN1993_CalcCheck();
            check.m_art = SteelCheckKind.Bending;
            double sigma = Math.Abs(MEd) / W + Math.Abs(NEd) / A;
            check.m_uc = sigma / (fy / GammaM0);
            check.Add(text, 1031020, MEd / 1e6, CheckInfoKind.Info);
            check.Add(text, 1031021, NEd / 1e3, CheckInfoKind.Info);
            check.Add(text, 1031022, sigma, CheckInfoKind.Info);
            check.Add(text, 1031028, fy, CheckInfoKind.Info);
            check.Add(text, 1031023, fy / GammaM0, CheckInfoKind.Info);
            check.Add(text, 1031024, check.m_uc, check.m_uc <= 1 ? CheckInfoKind.Success : CheckInfoKind.Error);
            return check;
        }

        private void Add(MessageResources text, int label, double value, CheckInfoKind info)
        {
            m_stresult.Add(new CalcResult(string.Format(ResourceStrings.ReadString(8382), text.GetText(label), value), info));
        }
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
    public enum SteelCheckKind { Bending, Buckling, LateralBuckling }

    /// <summary>A check line: plain, or the verdict of the check (failed or passed).</summary>
    public enum CheckInfoKind { Info, Error, Success }
}
