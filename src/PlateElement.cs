/*
 * Holds a plate element as origin and axis coordinates, mass, damping, stiffness, rotation,
 * temperature and an ElementMaterial. Every constructor that takes values forwards to Assign,
 * which writes all twelve fields. The two short constructors take width and depth in place of full
 * coordinates, use each value for two fields, and set rotation and temperature to 0. The two long
 * constructors pass their arguments straight through. Constructors without a material argument use
 * ElementMaterial.Default.
 */
namespace App.Tables
{
    public class PlateElement
    {
        /// <summary>
        /// There are no Width or Depth fields here; the short constructors store those arguments in
        /// origin and axis fields.
        /// </summary>
        public double OriginX;
        public double OriginY;
        public double OriginZ;
        public double AxisX;
        public double AxisY;
        public double AxisZ;
        public double Mass;
        public double Damping;
        public double Stiffness;
        public double Rotation;
        public double Temperature;
        public ElementMaterial Material;
        /// <summary>
        /// Numbers stay 0 and Material stays null until fields are set or Assign runs.
        /// </summary>
        public PlateElement()
        { }
        /// <summary>
        /// The arguments reach Assign so that width fills both OriginY and AxisX, and depth fills
        /// both OriginZ and AxisY. Rotation and Temperature become 0. For example, originX=1,
        /// width=2, depth=3 and axisZ=4 give OriginX=1, OriginY=2, OriginZ=3, AxisX=2, AxisY=3 and
        /// AxisZ=4.
        /// </summary>
        public PlateElement(
                          double originX,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          ElementMaterial material)
        {
            Assign(originX,
                          width,
                          depth,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          0,
                          0,
                          material);
        }
        /// <summary>
        /// Uses the same mapping as the constructor above, with Material set to
        /// ElementMaterial.Default. For example, new PlateElement(1, 2, 3, 4, 5, 6, 7) yields
        /// Mass=5, Damping=6, Stiffness=7, Rotation=0 and Temperature=0.
        /// </summary>
        public PlateElement(
                          double originX,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness)
        {
            Assign(originX,
                          width,
                          depth,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          0,
                          0,
                          ElementMaterial.Default);
        }
        /// <summary>
        /// Each argument goes to the field of the same name, and Material becomes
        /// ElementMaterial.Default.
        /// </summary>
        public PlateElement(
                          double originX,
                          double originY,
                          double originZ,
                          double axisX,
                          double axisY,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature)
        {
            Assign(originX,
                          originY,
                          originZ,
                          axisX,
                          axisY,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          ElementMaterial.Default);
        }
        /// <summary>
        /// Passes every argument straight through, including material, which may be null.
        /// </summary>
        public PlateElement(
                          double originX,
                          double originY,
                          double originZ,
                          double axisX,
                          double axisY,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          ElementMaterial material)
        {
            Assign(originX,
                          originY,
                          originZ,
                          axisX,
                          axisY,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          material);
        }
        /// <summary>
        /// This is the only method the constructors use to write fields. It sets every field, so
        /// calling it again replaces all values of an existing instance. The parameters come in the
        /// same order as the fields.
        /// </summary>
        public void Assign(double originX,
                          double originY,
                          double originZ,
                          double axisX,
                          double axisY,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          ElementMaterial material)
        {
            this.OriginX = originX;
            this.OriginY = originY;
            this.OriginZ = originZ;
            this.AxisX = axisX;
            this.AxisY = axisY;
            this.AxisZ = axisZ;
            this.Mass = mass;
            this.Damping = damping;
            this.Stiffness = stiffness;
            this.Rotation = rotation;
            this.Temperature = temperature;
            this.Material = material;
        }
    }
}
