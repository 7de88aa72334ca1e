/*
 * Holds one row of numbers for a beam element. The row also carries two marker objects, an
 * ElementSection and an ElementMaterial, each taken from a fixed set of static instances. Both
 * constructors that take values pass them to Assign, so every field is written in one place. The
 * shorter of those constructors fills Material with ElementMaterial.Default. The marker classes
 * carry no data and are told apart by reference alone.
 */
namespace App.Tables
{
    /// <summary>
    /// All fields are public and nothing checks them, so callers may change any value after
    /// construction.
    /// </summary>
    public class BeamElement
    {
        public ElementSection Section;
        public double Thickness;
        public double Width;
        public double Depth;
        public double AxisZ;
        public double Mass;
        public double Damping;
        public double Stiffness;
        public double Rotation;
        public double Temperature;
        public ElementMaterial Material;
        /// <summary>
        /// Leaves every number at 0 and both Section and Material null until Assign runs or the
        /// fields are set.
        /// </summary>
        public BeamElement()
        { }
        /// <summary>
        /// Matches the eleven-argument form with Material fixed to ElementMaterial.Default, so a
        /// row built here starts with a non-null Material.
        /// </summary>
        public BeamElement(
                          ElementSection section,
                          double thickness,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature)
        {
            Assign(section,
                          thickness,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          ElementMaterial.Default);
        }
        public BeamElement(
                          ElementSection section,
                          double thickness,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          ElementMaterial material)
        {
            Assign(section,
                          thickness,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          material);
        }
        /// <summary>
        /// Overwrites all eleven fields at once, so it can also reuse an existing instance. Section
        /// and material are stored as given, and null is kept as null.
        /// </summary>
        public void Assign(ElementSection section,
                          double thickness,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          ElementMaterial material)
        {
            this.Section = section;
            this.Thickness = thickness;
            this.Width = width;
            this.Depth = depth;
            this.AxisZ = axisZ;
            this.Mass = mass;
            this.Damping = damping;
            this.Stiffness = stiffness;
            this.Rotation = rotation;
            this.Temperature = temperature;
            this.Material = material;
        }
    }

    /// <summary>
    /// Roof-edge type of a flat-roof pressure row. A reference type, so an unset Section is null.
    /// </summary>
    public sealed class ElementSection
    {
        /// <summary>
        /// The class has no fields and does not override Equals, so instances compare by reference.
        /// Code that checks a row's Section must compare against these static fields, because a
        /// separately created ElementSection equals none of them.
        /// </summary>
        public static readonly ElementSection SharpEaves = new ElementSection();
        public static readonly ElementSection Parapets = new ElementSection();
        public static readonly ElementSection CurvedEaves = new ElementSection();
        public static readonly ElementSection MansardEaves = new ElementSection();
    }

    /// <summary>
    /// Pressure case of a table row: CaseA and CaseB, or Default for rows with a single case.
    /// A reference type, so an unset Material is null.
    /// </summary>
    public sealed class ElementMaterial
    {
        /// <summary>
        /// These compare by reference like ElementSection. Default is a third distinct instance,
        /// not another name for CaseA or CaseB.
        /// </summary>
        public static readonly ElementMaterial CaseA = new ElementMaterial();
        public static readonly ElementMaterial CaseB = new ElementMaterial();
        public static readonly ElementMaterial Default = new ElementMaterial();
    }
}
