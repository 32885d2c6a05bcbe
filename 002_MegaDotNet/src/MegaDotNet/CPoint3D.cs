/*
 * Represents a 3D point as three doubles. Equality allows a tolerance per coordinate through
 * Module1.NearlyEqual. Arithmetic mixes points with CVector3D: the difference of two points is a
 * vector, and a point plus a vector is a point. Multiplying by CMat44 goes through the matrix's
 * Transformed or, in Mult33, through CVector3D's 3×3 product. Parse and TryParse read three
 * numbers from text, the first strictly and the second returning null on failure.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
	public class CPoint3D
	{
		internal double m_x;
		internal double m_y;
		internal double m_z;
		/// <summary>
		/// A null other leaves all three coordinates at their default of 0.0 instead of throwing.
		/// </summary>
		public CPoint3D(CPoint3D other)
		{
			if (other != null)
			{
				this.m_x = other.m_x;
				this.m_y = other.m_y;
				this.m_z = other.m_z;
			}
		}
		public CPoint3D()
		{
			this.m_x = 0.0;
			this.m_y = 0.0;
			this.m_z = 0.0;
		}
		public CPoint3D(double px, double py, double pz)
		{
			this.m_x = px;
			this.m_y = py;
			this.m_z = pz;
		}
		public double x
		{
			get
			{
				return this.m_x;
			}
			set
			{
				this.m_x = value;
			}
		}
		public double y
		{
			get
			{
				return this.m_y;
			}
			set
			{
				this.m_y = value;
			}
		}
		public double z
		{
			get
			{
				return this.m_z;
			}
			set
			{
				this.m_z = value;
			}
		}
		public CVector3D ToVector3D()
		{
			return new CVector3D(this.m_x, this.m_y, this.m_z);
		}
		public CPoint2D ToPoint2D()
		{
			return new CPoint2D(this.m_x, this.m_y);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object pnt)
		{
			// An object that is not a CPoint3D compares as null through the operator, so it is
			// unequal.
			return this == (pnt as CPoint3D);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(CPoint3D pnt1, CPoint3D pnt2)
		{
			// Exactly one side null gives false, and both null gives true, so the coordinate test
			// below never sees a null.
			if (object.ReferenceEquals(pnt1, null) != object.ReferenceEquals(pnt2, null))
			{
				return false;
			}
			if (object.ReferenceEquals(pnt1, null) && object.ReferenceEquals(pnt2, null))
			{
				return true;
			}
			// Compares each coordinate through Module1.NearlyEqual rather than with exact ==.
			return Module1.NearlyEqual(pnt1.m_x, pnt2.m_x) && Module1.NearlyEqual(pnt1.m_y, pnt2.m_y) && Module1.NearlyEqual(pnt1.m_z, pnt2.m_z);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(CPoint3D pnt1, CPoint3D pnt2)
		{
			return !(pnt1 == pnt2);
		}
		public static CPoint3D operator +(CPoint3D pnt, CVector3D v)
		{
			return new CPoint3D(pnt.m_x + v.m_x, pnt.m_y + v.m_y, pnt.m_z + v.m_z);
		}
		/// <summary>
		/// Adds coordinate by coordinate; for example, (1,2,3) + (4,5,6) gives (5,7,9).
		/// </summary>
		public static CPoint3D operator +(CPoint3D pnt1, CPoint3D pnt2)
		{
			return new CPoint3D(pnt1.m_x + pnt2.m_x, pnt1.m_y + pnt2.m_y, pnt1.m_z + pnt2.m_z);
		}
		public static CPoint3D operator -(CPoint3D pnt)
		{
			return new CPoint3D(-pnt.m_x, -pnt.m_y, -pnt.m_z);
		}
		public static CVector3D operator -(CPoint3D pnt1, CPoint3D pnt2)
		{
			return new CVector3D(pnt1.m_x - pnt2.m_x, pnt1.m_y - pnt2.m_y, pnt1.m_z - pnt2.m_z);
		}
		/// <summary>
		/// The result is whatever ecs.Transformed returns for this point.
		/// </summary>
		public static CPoint3D operator *(CMat44 ecs, CPoint3D pnt)
		{
			return ecs.Transformed(pnt);
		}
		public static CPoint3D operator *(double fac, CPoint3D pnt)
		{
			return new CPoint3D(pnt.m_x * fac, pnt.m_y * fac, pnt.m_z * fac);
		}
		public static CPoint3D operator *(CPoint3D pnt, double fac)
		{
			return new CPoint3D(pnt.m_x * fac, pnt.m_y * fac, pnt.m_z * fac);
		}
		/// <summary>
		/// Treats the point as a vector, so the product uses only mat[0..2, 0..2] and leaves out
		/// any other matrix entries.
		/// </summary>
		public CPoint3D Mult33(CMat44 ecs)
		{
			CVector3D v = new CVector3D(this.m_x, this.m_y, this.m_z);
			return (ecs * v).ToPoint3D();
		}
		/// <summary>
		/// For example, (0,0,0) to (3,4,0) gives dx = 3 and dy = 4, so the distance is sqrt(25) =
		/// 5.
		/// </summary>
		public static double DistanceBetween(CPoint3D pnt1, CPoint3D pnt2)
		{
			double dx = pnt2.m_x - pnt1.m_x;
			double dy = pnt2.m_y - pnt1.m_y;
			double dz = pnt2.m_z - pnt1.m_z;
			return Math.Sqrt(dy * dy + dx * dx + dz * dz);
		}
		public double DistanceToPoint(CPoint3D pnt)
		{
			return CPoint3D.DistanceBetween(this, pnt);
		}
		public override int GetHashCode()
		{
			// Equals allows a tolerance in each coordinate, so only a code that no coordinate
			// changes is the same for all points that are equal.
			return 0;
		}
		public override string ToString()
		{
			return Module1.FormatDouble(this.m_x) + ", " + Module1.FormatDouble(this.m_y) + ", " + Module1.FormatDouble(this.m_z);
		}
		/// <summary>
		/// Splits on spaces and commas and drops empty parts, then reads the first three with
		/// invariant culture. "1.5, 2, 3" gives (1.5, 2, 3). Any parts after the third are ignored,
		/// fewer than three throw IndexOutOfRangeException, and bad numbers throw FormatException.
		/// </summary>
		public static CPoint3D Parse(string str)
		{
			CPoint3D cPoint3D = new CPoint3D();
			string[] array = str.Split(new char[]
			{
				' ',
				','
			}, StringSplitOptions.RemoveEmptyEntries);
			cPoint3D.m_x = double.Parse(array[0], CultureInfo.InvariantCulture);
			cPoint3D.m_y = double.Parse(array[1], CultureInfo.InvariantCulture);
			cPoint3D.m_z = double.Parse(array[2], CultureInfo.InvariantCulture);
			return cPoint3D;
		}
		/// <summary>
		/// Also splits on ';' and parses with the current culture, returning null instead of
		/// throwing when fewer than three parts parse. Since ',' splits, a culture's decimal comma
		/// turns "1,5" into two parts.
		/// </summary>
		public static CPoint3D TryParse(string str)
		{
			CPoint3D result = null;
			string[] array = str.Split(new char[]
			{
				';',
				' ',
				','
			}, StringSplitOptions.RemoveEmptyEntries);
			double x;
			double y;
			double z;
			if (array != null && array.Length >= 3 && double.TryParse(array[0], NumberStyles.Float, CultureInfo.CurrentCulture, out x) && double.TryParse(array[1], NumberStyles.Float, CultureInfo.CurrentCulture, out y) && double.TryParse(array[2], NumberStyles.Float, CultureInfo.CurrentCulture, out z))
			{
				result = new CPoint3D(x, y, z);
			}
			return result;
		}
	}
}
