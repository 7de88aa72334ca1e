/*
 * Defines plain value holders: five section constants, a 3D point, and a weighted triangle. The
 * triangle's constructor builds its own three points from nine coordinates.
 */
namespace App.Tables
{
	public class SectionProperties
	{
		public double Area;
		public double InertiaY;
		public double InertiaZ;
		public double TorsionConstant;
		public double ShearArea;
		
		public SectionProperties()
		{ }
		/// <summary>
		/// Copies the five values as given, with no checks on sign or zero.
		/// </summary>
		public SectionProperties(
			                 double area,
			                 double inertiaY,
			                 double inertiaZ,
			                 double torsionConstant,
			                 double shearArea)
		{
			this.Area = area;
			this.InertiaY = inertiaY;
			this.InertiaZ = inertiaZ;
			this.TorsionConstant = torsionConstant;
			this.ShearArea = shearArea;
		}
	}

	public class Point3D
	{
		public double CoordinateX;
		public double CoordinateY;
		public double CoordinateZ;
		
		/// <summary>
		/// Coordinates start at 0 until set.
		/// </summary>
		public Point3D()
		{ }
	}

	public class TriangleFace
	{
		public double Weight;
		public Point3D Vertex1;
		public Point3D Vertex2;
		public Point3D Vertex3;
		
		public TriangleFace(
			                 double weight, 
			                 double x1,
			                 double y1,
			                 double z1,
			                 double x2,
			                 double y2,
			                 double z2,
			                 double x3,
			                 double y3,
			                 double z3)
			{
				// Each face gets new Point3D objects, so changing one face's vertex never affects
				// another face. The coordinates fill in order: x1, y1, z1 go to Vertex1, then the
				// next three to Vertex2, and the last three to Vertex3.
				this.Vertex1 = new Point3D();
				this.Vertex2 = new Point3D();
				this.Vertex3 = new Point3D();
				this.Weight = weight;
				this.Vertex1.CoordinateX = x1;
				this.Vertex1.CoordinateY = y1;
				this.Vertex1.CoordinateZ = z1;
				this.Vertex2.CoordinateX = x2;
				this.Vertex2.CoordinateY = y2;
				this.Vertex2.CoordinateZ = z2;
				this.Vertex3.CoordinateX = x3;
				this.Vertex3.CoordinateY = y3;
				this.Vertex3.CoordinateZ = z3;
			}
	}
}
