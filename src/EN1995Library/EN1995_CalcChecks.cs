using System;
using App.Tables;

namespace EN1995Library
{
    /// <summary>The EN 1995 checks a beam's report prints.</summary>
    public static class EN1995_CalcChecks
    {
        /// <summary>
        /// EN 1995-1-1 6.1.6: σm,d = |MEd|/W against fm,d = kmod·fm,k/γM (N, mm); the lines give MEd (kNm),
        /// σm,d, kmod, fm,k, γM, fm,d and the utilisation.
        /// </summary>
        public static EN1995_CalcCheck Bending(double MEd, double W, double fmk, double kmod, double gammaM, MessageResources text)
        {
            EN1995_CalcCheck check = new EN1995_CalcCheck();
            check.m_art = TimberCheckKind.Bending;
            double sigma = Math.Abs(MEd) / W, fmd = kmod * fmk / gammaM;
            check.m_uc = sigma / fmd;
            Add(check, text, 1031020, MEd / 1e6, CalcInfo.不影响结果);
            Add(check, text, 1031022, sigma, CalcInfo.不影响结果);
            Add(check, text, 1031025, kmod, CalcInfo.不影响结果);
            Add(check, text, 1031026, fmk, CalcInfo.不影响结果);
            Add(check, text, 1031027, gammaM, CalcInfo.不影响结果);
            Add(check, text, 1031023, fmd, CalcInfo.不影响结果);
            Add(check, text, 1031024, check.m_uc, check.m_uc <= 1 ? CalcInfo.Success : CalcInfo.Error);
            return check;
        }

        /// <summary>The product of a strength class in the kmod table: glued laminated (GL…) or solid timber.</summary>
        public static Options.AnchorPoint Product(string grade)
        {
            return grade.StartsWith("GL") ? Options.AnchorPoint.Stage1 : Options.AnchorPoint.Stage0;
        }

        /// <summary>EN 1995-1-1 Table 2.3: γM of glued laminated timber 1.25, of solid timber 1.3.</summary>
        public static double GammaM(string grade)
        {
            return grade.StartsWith("GL") ? 1.25 : 1.3;
        }

        private static void Add(EN1995_CalcCheck check, MessageResources text, int label, double value, CalcInfo info)
        {
            check.m_stresult.Add(new CalcResult(string.Format(ResourceStrings.ReadString(8382), text.GetText(label), value), info));
        }
    }
}
