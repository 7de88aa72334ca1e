namespace App.Tables
{
    /// <summary>Which check a connection module runs.</summary>
    public enum ModuleCheckKind
    {
        Standard,
        Moment
    }
}
