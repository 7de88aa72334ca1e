namespace XFrame2d
{
    /// <summary>A moment connection at node m_node; INode.m_connection_nr points here.</summary>
    public class IMoment
    {
        public int m_nr;
        public int m_node;
        public Module203 m_module = new Module203();
    }
}
