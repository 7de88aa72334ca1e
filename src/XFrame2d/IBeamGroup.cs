namespace XFrame2d
{
    /// <summary>Design settings of a beam.</summary>
    public class IBeamGroup
    {
        public bool m_bIsCantilever;
        public bool m_bCheckDeflection;
        /// <summary>Deflection limit divisor, e.g. 300 for L/300; 0 for none.</summary>
        public double m_total_deflection_z;
        public double m_pre_camber_z;
    }
}
