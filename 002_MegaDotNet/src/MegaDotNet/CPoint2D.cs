using System;
using System.Drawing;
using System.Globalization;

namespace MegaDotNet
{
    /// <summary>
    /// Class of a 2 dimensional point 
    /// </summary>
    public class CPoint2D
    {
        /// <summary>
        /// Copies the coordinates, so the new point is independent. A null argument throws.
        /// </summary>
        public CPoint2D(CPoint2D other)
        {
            m_x = other.m_x;
            m_y = other.m_y;
        }

        public CPoint2D()
        {
            m_x = 0.0f;
            m_y = 0.0f;
        }

        public CPoint2D(double px, double py)
        {
            m_x = px;
            m_y = py;
        }

        /// <summary>
        /// Returns equivalent of 2D Point as CVector2D type;  adds 2D Point to origin (0,0)
        /// </summary>
        /// <returns></returns>
        public CVector2D ToVector2D()
        {
            return new CVector2D(m_x, m_y);
        }

        /// <summary>
        /// Transforms a 2D Point using lcs to a 3D Point
        /// </summary>
        /// <param name="lcs"></param>
        /// <returns></returns>
        public CPoint3D ToPoint3D(CMat44 lcs)
        {
            return lcs.Transformed(this);
        }

        /// <summary>
        /// Returns equivalent of 2D Point as CPoint3D type;
        /// </summary>
        /// <returns></returns>
        public CPoint3D ToPoint3D()
        {
            return new CPoint3D(m_x, m_y, 0);
        }

        public override bool Equals(object pnt)
        {
            // Objects that are not CPoint2D compare as null through the operator, so they are unequal.
            return this == (pnt as CPoint2D);
        }

        /// <summary>
        /// Identity test operator
        /// </summary>
        /// <param name="pnt1"></param>
        /// <param name="pnt2"></param>
        /// <returns></returns>
        public static bool operator ==(CPoint2D pnt1, CPoint2D pnt2)
        {
            if (object.ReferenceEquals(pnt1, null) != object.ReferenceEquals(pnt2, null))
            {
                return false;
            }
            else if (object.ReferenceEquals(pnt1, null) && object.ReferenceEquals(pnt2, null))
            {
                return true;
            }

            // Coordinates are compared with Module1.NearlyEqual instead of exact ==.
            return Module1.NearlyEqual(pnt1.m_x, pnt2.m_x) && Module1.NearlyEqual(pnt1.m_y, pnt2.m_y);
        }

        /// <summary>
        /// Unidentity test operator
        /// </summary>
        /// <param name="pnt1"></param>
        /// <param name="pnt2"></param>
        /// <returns></returns>
        public static bool operator !=(CPoint2D pnt1, CPoint2D pnt2)
        {
            return !(pnt1 == pnt2);
        }

        public static CPoint2D operator +(CPoint2D pnt, CVector2D v)
        {
            return new CPoint2D(pnt.m_x + v.m_x, pnt.m_y + v.m_y);
        }

        public static CPoint2D operator +(CPoint2D pnt1, CPoint2D pnt2)
        {
            return new CPoint2D(pnt1.m_x + pnt2.m_x, pnt1.m_y + pnt2.m_y);
        }

        public static CPoint2D operator -(CPoint2D pnt)
        {
            return new CPoint2D(-pnt.m_x, -pnt.m_y);
        }

        public static CVector2D operator -(CPoint2D pnt1, CPoint2D pnt2)
        {
            return new CVector2D(pnt1.m_x - pnt2.m_x, pnt1.m_y - pnt2.m_y);
        }

        public static CPoint2D operator *(double fac, CPoint2D pnt)
        {
            return new CPoint2D(pnt.m_x * fac, pnt.m_y * fac);
        }

        public static CPoint2D operator *(CPoint2D pnt, double fac)
        {
            return new CPoint2D(pnt.m_x * fac, pnt.m_y * fac);
        }

        /// <summary>
        /// Distance between two 2D points
        /// </summary>
        /// <param name="pnt1"></param>
        /// <param name="pnt2"></param>
        /// <returns></returns>
        public static double DistanceBetween(CPoint2D pnt1, CPoint2D pnt2)
        {
            double dx = pnt2.m_x - pnt1.m_x;
            double dy = pnt2.m_y - pnt1.m_y;

            return Math.Sqrt(dy * dy + dx * dx);
        }

        /// <summary>
        /// Gets the distance between two 2D points
        /// </summary>
        /// <param name="pnt"></param>
        /// <returns></returns>
        public double DistanceToPoint(CPoint2D pnt)
        {
            double dx = pnt.m_x - m_x;
            double dy = pnt.m_y - m_y;

            return Math.Sqrt(dy * dy + dx * dx);
        }

        public override int GetHashCode()
        {
            // Equals allows a tolerance in each coordinate, so only a code that no coordinate
            // changes is the same for all points that are equal.
            return 0;
        }

        public override string ToString()
        {
            return Module1.FormatDouble(this.m_x) + ", " + Module1.FormatDouble(this.m_y);
        }

        public static CPoint2D Parse(string str)
        {
            CPoint2D pnt = new CPoint2D();
            // Only space and comma split the text, and numbers use the invariant culture ('.'
            // decimal). Fewer than two tokens throw IndexOutOfRangeException, and extra tokens are
            // ignored.
            string[] strs = str.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            pnt.m_x = double.Parse(strs[0], CultureInfo.InvariantCulture);
            pnt.m_y = double.Parse(strs[1], CultureInfo.InvariantCulture);

            return pnt;
        }

        public static CPoint2D TryParse(string str)
        {
            CPoint2D pnt = null;

            // Adds ';' as a separator and parses with the current culture. A comma always splits
            // tokens, so "1,5;2" yields (1, 5) even where ',' is the decimal mark.
            string[] strs = str.Split(new char[] { ';', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            double val1, val2;

            if (strs != null && strs.Length >= 2 &&
                double.TryParse(strs[0], NumberStyles.Float, CultureInfo.CurrentCulture, out val1) &&
                double.TryParse(strs[1], NumberStyles.Float, CultureInfo.CurrentCulture, out val2))
            {
                pnt = new CPoint2D(val1, val2);
            }

            // Null means fewer than two tokens or an unparsable number. A null str still throws.
            return pnt;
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
