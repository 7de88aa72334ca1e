namespace XFrame2d
{
    /// <summary>What the report prints: m_beams is a comma list of beam names.</summary>
    public class IOuputSelection
    {
        public string m_beams = "";

        public object DeepClone()
        {
            return MemberwiseClone();
        }
    }
}
