using System.Collections.Generic;

namespace XFrame2d
{
    /// <summary>A load case: loads on beams and at nodes.</summary>
    public class ICase
    {
        public int m_nr;
        public string m_name;
        /// <summary>Load-duration class of the case's loads (EN 1995 kmod).</summary>
        public App.Tables.Options.MarginSettings m_duration;
        public List<IBeamLoad> m_beamloads = new List<IBeamLoad>();
        public List<INodeLoad> m_nodeloads = new List<INodeLoad>();
    }

    /// <summary>
    /// A load on beam m_beam, across the beam (positive to the right of its direction, i.e. down for
    /// a beam drawn left to right), positions along the beam in mm: q0..q1 (N/mm) from x0 to x1 and
    /// a point load P (N) at x0.
    /// </summary>
    public class IBeamLoad
    {
        public int m_beam;
        public double m_x0, m_x1;
        public double m_q0, m_q1;
        public double m_P;
    }

    /// <summary>A load at node m_node: forces in x and z (upwards) in N, moment (anticlockwise) in Nmm.</summary>
    public class INodeLoad
    {
        public int m_node;
        public double m_Fx, m_Fz, m_M;
    }
}
