namespace XFrame2d
{
    /// <summary>A node: number, position in mm (z upwards) and its supports.</summary>
    public class INode
    {
        public int m_nr;
        public double m_x, m_z;
        /// <summary>Index into IStructure.IMoment, -1 for none.</summary>
        public int m_connection_nr = -1;
        public bool m_bFixX, m_bFixZ, m_bFixPhi;
    }
}
