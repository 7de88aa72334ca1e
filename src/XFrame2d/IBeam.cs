using System.Collections.Generic;
using Newtonsoft.Json;

namespace XFrame2d
{
    /// <summary>A beam: a chain of sub-beams between nodes with one profile.</summary>
    public class IBeam
    {
        public int m_nr;
        public int m_type;
        /// <summary>Number of the profile (IProfile.m_nr).</summary>
        public int m_prof;
        public string m_profname;
        public IBeamGroup m_group = new IBeamGroup();
        public List<ISubBeam> m_subbeam = new List<ISubBeam>();
        [JsonIgnore]
        public IProfile m_profile;

        public bool IsSteel { get { return m_profile != null && m_profile.IsSteel; } }
        public bool IsTimber { get { return m_profile != null && m_profile.IsTimber; } }

        /// <summary>The length the deflection limit is taken of: the whole beam.</summary>
        public double GetDeflectionLimitNetLength()
        {
            if (m_subbeam.Count == 0)
                return 0;
            return m_subbeam[m_subbeam.Count - 1].m_sectionE - m_subbeam[0].m_sectionA;
        }
    }

    /// <summary>A sub-beam: one solver element from node m_nrA to node m_nrE.</summary>
    public class ISubBeam
    {
        public int ntrigA;
        public int m_nrA, m_nrE;
        /// <summary>Start and end positions along the whole beam in mm.</summary>
        public double m_sectionA, m_sectionE;
    }
}
