using System.Collections.Generic;
using UtlLibrary;

namespace XFrame2d
{
    /// <summary>A cross section: a steel grade or a timber material, with its stiffness (N, mm).</summary>
    public class IProfile
    {
        public int m_nr;
        public string m_name;
        public string m_steel;
        public Material_Timber m_timber;
        public double m_E, m_A, m_I;
        /// <summary>Elastic section modulus (mm³) of the bending checks.</summary>
        public double m_W;
        /// <summary>The parts of a built-up timber section; null for a plain one.</summary>
        public IProfileModule m_module;

        public bool IsSteel { get { return m_steel != null; } }
        public bool IsTimber { get { return m_timber != null; } }
        public bool IsBuiltUpTimber { get { return IsTimber && m_module != null && m_module.Centerprof.Count > 0; } }
    }

    public class IProfileModule
    {
        public List<IProfilePart> Centerprof = new List<IProfilePart>();
    }

    public class IProfilePart
    {
        public IProfile iprof;
    }
}
