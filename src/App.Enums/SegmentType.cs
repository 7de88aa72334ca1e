namespace App.Enums
{
    public enum SegmentType
    {
    }

    /// <summary>Mesh data type: 1 gradient (Route.Segments).</summary>
    public enum SegmentDataKind
    {
        Gradient = 1
    }

    public enum DisplacementCause
    {
    }
}
