using App.Tables;

namespace XFrame2d
{
    /// <summary>The connection module (IMoment.m_module); its check and resistances are in Module203.Check.cs.</summary>
    public partial class Module203
    {
        public void CheckModule(ModuleCheckKind kind)
        {
            RunCheck(kind);
        }
    }
}
