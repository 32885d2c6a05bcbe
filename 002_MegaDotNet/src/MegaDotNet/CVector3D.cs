/*
 * Represents a 3D vector as three doubles with length, normalisation, XY angle, cross and dot
 * products, and a 3×3 matrix product. Equality allows a tolerance per component like CPoint3D, and
 * * between two vectors is the cross product while % is the dot product. Parse and TryParse reuse
 * CPoint3D's rules and convert the result.
 */
using System;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
	public class CVector3D
	{
        internal double m_x;
		internal double m_y;
		internal double m_z;
		/// <summary>
		/// Unlike CPoint3D's copy constructor, this has no null check, so a null other throws
		/// NullReferenceException.
		/// </summary>
		public CVector3D(CVector3D other)
		{
			this.m_x = other.m_x;
			this.m_y = other.m_y;
			this.m_z = other.m_z;
		}
		public CVector3D()
		{
			this.m_x = 0.0;
			this.m_y = 0.0;
			this.m_z = 0.0;
		}
		public CVector3D(double px, double py, double pz)
		{
			this.m_x = px;
			this.m_y = py;
			this.m_z = pz;
		}
		public CPoint3D ToPoint3D()
		{
			return new CPoint3D(this.m_x, this.m_y, this.m_z);
		}
		/// <summary>
		/// For example, (3,4,0) gives sqrt(9 + 16 + 0) = 5.
		/// </summary>
		public double GetLength()
		{
			return Math.Sqrt(this.m_y * this.m_y + this.m_x * this.m_x + this.m_z * this.m_z);
		}
		/// <summary>
		/// Normalizes in place. Only an exact zero length is refused, which leaves the vector
		/// unchanged and returns false; a tiny non-zero length still divides.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Normalize()
		{
			double length = this.GetLength();
			if (length != 0.0)
			{
				this.m_x /= length;
				this.m_y /= length;
				this.m_z /= length;
				return true;
			}
			return false;
		}
		/// <summary>
		/// The Normalize result is ignored, so a zero vector gives a zero copy rather than a
		/// failure.
		/// </summary>
		public CVector3D CreateUnitVector()
		{
			CVector3D unitVector = new CVector3D(this.m_x, this.m_y, this.m_z);
			unitVector.Normalize();
			return unitVector;
		}
		/// <summary>
		/// Returns radians in the range -π to π from y and x only; z plays no part. For example,
		/// (0,1,z) gives π/2.
		/// </summary>
		public double AngleOfVector_XY()
		{
			return Math.Atan2(this.m_y, this.m_x);
		}
		/// <summary>
		/// Result component j is the sum over i of mat[i, j] × input component i, so row i of the
		/// matrix is where axis i is sent. With the identity matrix the vector comes back
		/// unchanged. Only the first three rows and columns are read.
		/// </summary>
		public static CVector3D operator *(CMat44 ecs, CVector3D vec)
		{
			CVector3D result = new CVector3D();
			result.m_x = ecs.mat[2, 0] * vec.m_z + (ecs.mat[0, 0] * vec.m_x + ecs.mat[1, 0] * vec.m_y);
			result.m_y = ecs.mat[2, 1] * vec.m_z + (ecs.mat[0, 1] * vec.m_x + ecs.mat[1, 1] * vec.m_y);
			result.m_z = ecs.mat[2, 2] * vec.m_z + (ecs.mat[0, 2] * vec.m_x + ecs.mat[1, 2] * vec.m_y);
			return result;
		}
		/// <summary>
		/// * between two vectors is the cross product, not the dot product; use % or DotProduct for
		/// the scalar.
		/// </summary>
		public static CVector3D operator *(CVector3D vec1, CVector3D vec2)
		{
			return CVector3D.CrossProduct(vec1, vec2);
		}
		public static CVector3D operator *(double fac, CVector3D vec)
		{
			return new CVector3D(vec.m_x * fac, vec.m_y * fac, vec.m_z * fac);
		}
		public static CVector3D operator *(CVector3D vec, double fac)
		{
			return new CVector3D(vec.m_x * fac, vec.m_y * fac, vec.m_z * fac);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object vec)
		{
			// An object that is not a CVector3D compares as null through the operator, so it is unequal.
			return this == (vec as CVector3D);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(CVector3D vec1, CVector3D vec2)
		{
			// Same null handling as CPoint3D: exactly one null gives false and both null gives
			// true.
			if (object.ReferenceEquals(vec1, null) != object.ReferenceEquals(vec2, null))
			{
				return false;
			}
			if (object.ReferenceEquals(vec1, null) && object.ReferenceEquals(vec2, null))
			{
				return true;
			}
			// Equality per component goes through Module1.NearlyEqual rather than exact ==.
			return Module1.NearlyEqual(vec1.m_x, vec2.m_x) && Module1.NearlyEqual(vec1.m_y, vec2.m_y) && Module1.NearlyEqual(vec1.m_z, vec2.m_z);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(CVector3D vec1, CVector3D vec2)
		{
			return !(vec1 == vec2);
		}
		public static CVector3D operator +(CVector3D vec1, CVector3D vec2)
		{
			return new CVector3D(vec1.m_x + vec2.m_x, vec1.m_y + vec2.m_y, vec1.m_z + vec2.m_z);
		}
		public static CVector3D operator -(CVector3D vec)
		{
			return new CVector3D(-vec.m_x, -vec.m_y, -vec.m_z);
		}
		public static CVector3D operator -(CVector3D vec1, CVector3D vec2)
		{
			return new CVector3D(vec1.m_x - vec2.m_x, vec1.m_y - vec2.m_y, vec1.m_z - vec2.m_z);
		}
		/// <summary>
		/// For example, (1,0,0) × (0,1,0): x = 0·0 − 0·1 = 0, y = 0·0 − 1·0 = 0, z = 1·1 − 0·0 = 1,
		/// giving (0,0,1). Swapping the arguments flips the sign.
		/// </summary>
		public static CVector3D CrossProduct(CVector3D vec1, CVector3D vec2)
		{
			CVector3D result = new CVector3D();
			result.m_x = (vec1.m_y * vec2.m_z - vec1.m_z * vec2.m_y);
			result.m_y = (vec2.m_x * vec1.m_z - vec1.m_x * vec2.m_z);
			result.m_z = (vec1.m_x * vec2.m_y - vec2.m_x * vec1.m_y);
			return result;
		}
		/// <summary>
		/// For example, (1,2,3)·(4,5,6) = 10 + 4 + 18 = 32; perpendicular vectors give 0.
		/// </summary>
		public static double DotProduct(CVector3D vec1, CVector3D vec2)
		{
			return vec1.m_y * vec2.m_y + vec1.m_x * vec2.m_x + vec1.m_z * vec2.m_z;
		}
		public static double operator %(CVector3D vec1, CVector3D vec2)
		{
			return CVector3D.DotProduct(vec1, vec2);
		}
		public override string ToString()
		{
			return Module1.FormatDouble(this.m_x) + ", " + Module1.FormatDouble(this.m_y) + ", " + Module1.FormatDouble(this.m_z);
		}
		/// <summary>
		/// Follows CPoint3D.Parse: invariant culture, split on spaces and commas, exceptions on
		/// missing or bad parts.
		/// </summary>
		public static CVector3D Parse(string str)
		{
			return CPoint3D.Parse(str).ToVector3D();
		}
		/// <summary>
		/// Returns null exactly when CPoint3D.TryParse does, with the same separators and
		/// current-culture parsing.
		/// </summary>
		public static CVector3D TryParse(string str)
		{
			CPoint3D cPoint3D = CPoint3D.TryParse(str);
			if (cPoint3D != null)
			{
				return cPoint3D.ToVector3D();
			}
			return null;
		}
        public double x
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }
        public double y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }
        public double z
        {
            get
            {
                return m_z;
            }
            set
            {
                m_z = value;
            }
        }
    }
}
