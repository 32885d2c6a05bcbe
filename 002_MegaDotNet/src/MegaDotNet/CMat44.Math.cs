using System;

namespace MegaDotNet
{
    /// <summary>
    /// The matrix products, solving and construction of CMat44. A point is a row vector: rows 0-2
    /// are the axes, row 3 the translation.
    /// </summary>
    public partial class CMat44
    {
        /// <summary>
        /// Returns the matrix product ecs1 * ecs2: a point given in ecs1 is first mapped by ecs1,
        /// then by ecs2.
        /// </summary>
        public static CMat44 Superposition(CMat44 ecs1, CMat44 ecs2)
        {
            CMat44 res = new CMat44();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0.0;
                    for (int k = 0; k < 4; k++)
                        sum += ecs1.m_mat[i, k] * ecs2.m_mat[k, j];
                    res.m_mat[i, j] = sum;
                }
            return res;
        }

        /// <summary>
        /// Returns the unknown system X with X * akt = res, that is res expressed in akt. With res
        /// the identity this is the inverse of akt. A singular akt gives null.
        /// </summary>
        public static CMat44 Solve(CMat44 akt, CMat44 res)
        {
            double[,] a = (double[,])akt.m_mat.Clone();
            CMat44 inv = new CMat44();
            double[,] b = inv.m_mat;
            // Gauss-Jordan elimination with partial pivoting.
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                if (Math.Abs(a[pivot, col]) < 1E-12)
                    return null;
                for (int c = 0; c < 4; c++)
                {
                    double t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t;
                    t = b[col, c]; b[col, c] = b[pivot, c]; b[pivot, c] = t;
                }
                double d = a[col, col];
                for (int c = 0; c < 4; c++)
                {
                    a[col, c] /= d;
                    b[col, c] /= d;
                }
                for (int r = 0; r < 4; r++)
                {
                    if (r == col)
                        continue;
                    double f = a[r, col];
                    for (int c = 0; c < 4; c++)
                    {
                        a[r, c] -= f * a[col, c];
                        b[r, c] -= f * b[col, c];
                    }
                }
            }
            return Superposition(res, inv);
        }

        /// <summary>
        /// Builds the system whose X axis runs along xvec, whose XY plane also holds yvec and
        /// whose origin is origin. The axes come out as unit vectors, Y made square to X.
        /// </summary>
        public static CMat44 FromPlane(CVector3D xvec, CVector3D yvec, CPoint3D origin)
        {
            CVector3D x = xvec.CreateUnitVector();
            CVector3D z = (x * yvec).CreateUnitVector();
            CMat44 res = new CMat44(origin);
            res.SetVector(0, x);
            res.SetVector(1, z * x);
            res.SetVector(2, z);
            return res;
        }

        /// <summary>
        /// pt1 is the origin, the X axis points to pt3 and pt2 lies in the XY plane.
        /// </summary>
        public static CMat44 FromPoints(CPoint3D pt1, CPoint3D pt2, CPoint3D pt3)
        {
            return FromPlane(pt3 - pt1, pt2 - pt1, pt1);
        }

        /// <summary>
        /// Makes the axes unit length and square to each other, keeping the direction of X and
        /// the XY plane. Returns true when anything had to be changed.
        /// </summary>
        public bool Check()
        {
            CMat44 norm = FromPlane(VectorX, VectorY, Origin);
            norm.m_mat[3, 3] = m_mat[3, 3];
            if (norm == this)
                return false;
            Copy(this, norm);
            return true;
        }

        /// <summary>
        /// Maps a point given in this system, translation included.
        /// </summary>
        public CPoint3D Transformed(CPoint3D pnt)
        {
            CPoint3D res = new CPoint3D();
            res.m_x = pnt.m_x * m_mat[0, 0] + pnt.m_y * m_mat[1, 0] + pnt.m_z * m_mat[2, 0] + m_mat[3, 0];
            res.m_y = pnt.m_x * m_mat[0, 1] + pnt.m_y * m_mat[1, 1] + pnt.m_z * m_mat[2, 1] + m_mat[3, 1];
            res.m_z = pnt.m_x * m_mat[0, 2] + pnt.m_y * m_mat[1, 2] + pnt.m_z * m_mat[2, 2] + m_mat[3, 2];
            return res;
        }

        /// <summary>
        /// Maps a point of the system's XY plane (z = 0).
        /// </summary>
        public CPoint3D Transformed(CPoint2D pnt)
        {
            return Transformed(pnt.ToPoint3D());
        }

        /// <summary>
        /// Reads 16 doubles row by row, the layout of the native matrix.
        /// </summary>
        internal unsafe void TransferFromUnmanaged(double* p)
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    m_mat[i, j] = p[i * 4 + j];
        }

        /// <summary>
        /// Writes the 16 doubles row by row into a native matrix.
        /// </summary>
        internal unsafe void TransferToUnmanaged(_mat44* pEcs)
        {
            double* p = (double*)pEcs;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    p[i * 4 + j] = m_mat[i, j];
        }
    }
}
