using System;
using App.Tables;

namespace XFrame2d
{
    /// <summary>The design forces and resistances of a moment connection and its check.</summary>
    public partial class Module203
    {
        public double m_sigma_com_Ed, m_sigma_com_Ed_min;
        public double m_MEdr, m_MEdl, m_VEdr, m_VEdl;
        /// <summary>Two stored load sets (0: largest, 1: smallest values over the C_STR combinations).</summary>
        public double[] MEdr = new double[2], MEdl = new double[2], VEdr = new double[2], VEdl = new double[2];
        public double m_MRd, m_VRd;
        public double m_uc;

        /// <summary>
        /// Checks the current design moments and shears against MRd and VRd; m_uc keeps the largest
        /// utilisation since it was cleared (the caller loads the stored sets one after the other).
        /// </summary>
        public void RunCheck(ModuleCheckKind kind)
        {
            if (m_MRd > 0)
                m_uc = Math.Max(m_uc, Math.Max(Math.Abs(m_MEdr), Math.Abs(m_MEdl)) / m_MRd);
            if (m_VRd > 0)
                m_uc = Math.Max(m_uc, Math.Max(Math.Abs(m_VEdr), Math.Abs(m_VEdl)) / m_VRd);
        }
    }
}
