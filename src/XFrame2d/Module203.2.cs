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

        /// <summary>Utilisation of the current design forces: moments (Moment), or moments and shears.</summary>
        public void RunCheck(ModuleCheckKind kind)
        {
            m_uc = m_MRd > 0 ? Math.Max(Math.Abs(m_MEdr), Math.Abs(m_MEdl)) / m_MRd : 0;
            if (kind != ModuleCheckKind.Moment && m_VRd > 0)
                m_uc = Math.Max(m_uc, Math.Max(Math.Abs(m_VEdr), Math.Abs(m_VEdl)) / m_VRd);
        }
    }
}
