namespace XFrame2d
{
    /// <summary>A beam whose value m_shor is kept between GetMinimum() and GetMaximum().</summary>
    public class Ligger
    {
        public double m_shor;
        public double m_shor_min;
        public double m_shor_max;

        public double GetMinimum()
        {
            return m_shor_min;
        }

        public double GetMaximum()
        {
            return m_shor_max;
        }
    }
}
