namespace UtlLibrary
{
    /// <summary>Common base of the concrete and reinforcing-steel materials of ConcreteDesign.</summary>
    public class Material
    {
    }
}
