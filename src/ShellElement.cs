/*
 * Holds a shell element row: an origin coordinate, width, depth, axis value, mass, damping,
 * stiffness, rotation, temperature, span, height and an ElementMaterial. Both constructors that
 * take values forward to Assign, which writes every field. The constructor without a material
 * argument supplies ElementMaterial.Default. Unlike PlateElement's short constructors, each
 * argument here goes to the field of the same name, with no value reused or set to 0.
 */
using System;

namespace App.Tables
{
    /// <summary>
    /// All fields are public and unchecked, so values can be changed directly after construction.
    /// </summary>
    public class ShellElement
    {
        public double OriginX;
        public double Width;
        public double Depth;
        public double AxisZ;
        public double Mass;
        public double Damping;
        public double Stiffness;
        public double Rotation;
        public double Temperature;
        public double Span;
        public double Height;
        public ElementMaterial Material;
        /// <summary>
        /// Leaves all numbers at 0 and Material null.
        /// </summary>
        public ShellElement()
        { }
        public ShellElement(
                          double originX,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          double span,
                          double height,
                          ElementMaterial material)
        {
            Assign(originX,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          span,
                          height,
                          material);
        }
        /// <summary>
        /// Material falls back to the shared ElementMaterial.Default instance. A row built here
        /// therefore matches other default-case rows by reference.
        /// </summary>
        public ShellElement(
                          double originX,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          double span,
                          double height)
        {
            Assign(originX,
                          width,
                          depth,
                          axisZ,
                          mass,
                          damping,
                          stiffness,
                          rotation,
                          temperature,
                          span,
                          height,
                          ElementMaterial.Default);
        }
        /// <summary>
        /// Writes all twelve fields in one step. Material is stored as passed, so null is kept.
        /// </summary>
        public void Assign(double originX,
                          double width,
                          double depth,
                          double axisZ,
                          double mass,
                          double damping,
                          double stiffness,
                          double rotation,
                          double temperature,
                          double span,
                          double height,
                          ElementMaterial material)
        {
            this.OriginX = originX;
            this.Width = width;
            this.Depth = depth;
            this.AxisZ = axisZ;
            this.Mass = mass;
            this.Damping = damping;
            this.Stiffness = stiffness;
            this.Rotation = rotation;
            this.Temperature = temperature;
            this.Span = span;
            this.Height = height;
            this.Material = material;
        }
    }
}
