using System;

namespace MegaDotNet
{
    /// <summary>
    /// Class of a 2 dimensional Vector used in geometric calculations
    /// </summary>
    public class CVector2D
    {
        public CVector2D(CVector2D other)
        {
            m_x = other.m_x;
            m_y = other.m_y;
        }

        public CVector2D()
        {
            m_x = 0.0f;
            m_y = 0.0f;
        }

        public CVector2D(double px, double py)
        {
            m_x = px;
            m_y = py;
        }

        public override bool Equals(object vec)
        {
            // Objects that are not CVector2D compare as null through the operator, so they are unequal.
            return this == (vec as CVector2D);
        }

        /// <summary>
        /// Identity test operator
        /// </summary>
        /// <param name="vec1"></param>
        /// <param name="vec2"></param>
        /// <returns></returns>
        public static bool operator ==(CVector2D vec1, CVector2D vec2)
        {
            if (object.ReferenceEquals(vec1, null) != object.ReferenceEquals(vec2, null))
            {
                return false;
            }
            else if (object.ReferenceEquals(vec1, null) && object.ReferenceEquals(vec2, null))
            {
                return true;
            }

            return Module1.NearlyEqual(vec1.m_x, vec2.m_x) && Module1.NearlyEqual(vec1.m_y, vec2.m_y);
        }

        /// <summary>
        /// Unidentity test operator
        /// </summary>
        /// <param name="vec1"></param>
        /// <param name="vec2"></param>
        /// <returns></returns>
        public static bool operator !=(CVector2D vec1, CVector2D vec2)
        {
            return !(vec1 == vec2);
        }

        /// <summary>
        /// Returns equivalent of 2D Vector as Point2D type;
        /// </summary>
        /// <returns></returns>
        public CPoint2D ToPoint2D()
        {
            return new CPoint2D(m_x, m_y);
        }

        /// <summary>
        /// Returns equivalent of 2D Vector as CVector3D type
        /// </summary>
        /// <returns></returns>
        public CVector3D ToVector3D()
        {
            return new CVector3D(m_x, m_y, 0);
        }

        /// <summary>
        /// Returns the norm of a 2D Vector
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return Math.Sqrt(m_y * m_y + m_x * m_x);
        }

        /// <summary>
        /// Returns a unit vector in the same direction
        /// </summary>
        /// <returns></returns>
        public CVector2D CreateUnitVector()
        {
            CVector2D res = new CVector2D(m_x, m_y);
            // A zero vector stays (0, 0) here, because Normalize leaves it unchanged.
            res.Normalize();
            return res;
        }

        /// <summary>
        /// Normalizes the vector to unit length
        /// </summary>
        /// <returns></returns>
        public bool Normalize()
        {
            double length = Math.Sqrt(m_y * m_y + m_x * m_x);

            // Returns false and leaves the vector unchanged at length 0, which avoids a division
            // that would give NaN. For (3, 4) the length is 5 and the result is (0.6, 0.8).
            if (length != 0.0)
            {
                m_x = m_x / length;
                m_y = m_y / length;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the angle between a 2D Vector and origin (0,0)
        /// </summary>
        /// <returns></returns>
        public double AngleOfVector()
        {

            // Range is -π to π. (0, 0) gives 0 and (0, 1) gives π/2.
            return Math.Atan2(m_y, m_x);
        }

        public override string ToString()
        {
            return Module1.FormatDouble(this.m_x) + ", " + Module1.FormatDouble(this.m_y);
        }

        public static CVector2D Parse(String str) 
        {
            // Same format as CPoint2D.Parse, with the same exceptions.
            return CPoint2D.Parse(str).ToVector2D();
        }

        public static CVector2D TryParse(string str)
        {
            CPoint2D pnt = CPoint2D.TryParse(str);

            // Passes on the null from CPoint2D.TryParse instead of throwing.
            return pnt == null ? null : pnt.ToVector2D();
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

        internal double m_x;
        internal double m_y;
    } 
}
