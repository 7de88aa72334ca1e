using System;

namespace UtlLibrary
{
    //================================================
    [Serializable]
    public class Material_Concrete
    //================================================
    {
        /// <summary>
        /// A user-defined concrete grade. With m_bstandaard false ConcreteDesign copies these values
        /// instead of deriving them from the grade name; the strains are stored as strains, not per mille.
        /// </summary>
        public string m_grade;
        public double m_fck, m_fck_cube, m_fcm;
        public double m_fctm, m_fctk_0_05;
        public double m_Ecm;
        public double m_eps_c1, m_eps_c2, m_eps_c3;
        public double m_eps_cu1, m_eps_cu2, m_eps_cu3;
        public double m_n;

        public bool m_bstandaard;
        //------------------------------------------------
        public Material_Concrete() { }
    }
}
