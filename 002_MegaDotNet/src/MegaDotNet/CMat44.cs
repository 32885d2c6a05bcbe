using System;

namespace MegaDotNet
{
    /// <summary>
    /// Class of a 3 dimensional transformation matrix 
    /// used in geometric calculations
    /// </summary>
    [Serializable]
    public partial class CMat44
    {
        /// <summary>
        /// Get internal transformation matrix of CMat44
        /// </summary>
        public double[,] mat
        {
            // Rows 0-2 hold the X, Y and Z axis vectors, row 3 the translation and [3,3] the
            // scale. The setter stores the given array itself, so it must be 4×4 and later changes
            // to it show through.
            get
            {
                return m_mat;
            }
            set
            {
                m_mat = value;
            }
        }

        /// <summary>
        /// Starts from identity, so the axes are the unit axes and only the translation row takes
        /// the origin.
        /// </summary>
        public CMat44(CPoint3D origin)
        {
            m_mat = new double[4, 4];

            // Has to run before SetVector, which writes only columns 0-2 of row 3 and so leaves
            // [3,3] at 1.
            SetToIdentity();

            SetVector(3, origin.ToVector3D());
        }

        public CMat44()
        {
            m_mat = new double[4, 4];

            SetToIdentity();
        }

        /// <summary>
        /// set (*this) to unit matrix
        /// </summary>        
        public void SetToIdentity()
        {
            // Writes all 16 entries, which clears translation and scale as well as rotation.
            int i, j;

            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                    if (i == j)
                        m_mat[i, j] = 1.0;
                    else
                        m_mat[i, j] = 0.0;
            }
        }

        /// <summary>
        /// returns if (*this) is unit matrix
        /// </summary>
        /// <returns></returns>
        public bool IsIdentity()
        {
            // Each element is compared with Module1.NearlyEqual rather than ==, so values left by rounding can
            // still count as identity.
            int i, j;
            bool ok = true;

            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                    if (i == j)
                    {
                        if (Module1.NearlyEqual(m_mat[i, j], 1.0) == false)
                        {
                            ok = false;
                            break;
                        }
                    }
                    else
                    {
                        if (Module1.NearlyEqual(m_mat[i, j], 0.0) == false)
                        {
                            ok = false;
                            break;
                        }
                    }
                // The inner break leaves only the column loop, so the row loop has to stop here
                // too.
                if (ok == false)
                    break;
            }

            return ok;
        }

        /// <summary>
        /// Sets the translation of (*this)
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dz"></param>
        public void SetTranslation(double dx, double dy, double dz)
        {
            // Overwrites row 3 columns 0-2 and leaves axes and scale alone. AddTranslation adds to
            // these same cells instead.
            m_mat[3, 0] = dx;
            m_mat[3, 1] = dy;
            m_mat[3, 2] = dz;
        }

        /// <summary>
        /// Add translation to (*this) - Moves transformation matrix relative to its current origin
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dz"></param>
        public void AddTranslation(double dx, double dy, double dz)
        {
            m_mat[3, 0] += dx;
            m_mat[3, 1] += dy;
            m_mat[3, 2] += dz;
        }

        /// <summary>
        /// Returns vec transformed by (*this)
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        public CVector3D Transformed(CVector3D vec)
        {
            return this * vec;
        }

        /// <summary>
        /// Assigns (*this) from source
        /// </summary>
        /// <param name="src"></param>
        public void AssignFrom(CMat44 src)
        {
            // Copies all 16 values into this matrix's own array, so src and this do not share
            // storage afterwards.
            Copy(this, src);
        }

        /// <summary>
        /// Assigns destination from (*this)
        /// </summary>
        /// <param name="dest"></param>
        public void AssignTo(CMat44 dest)
        {
            Copy(dest, this);
        }

        /// <summary>
        /// Returns a copy of (*this)
        /// </summary>
        /// <returns></returns>
        public CMat44 Clone()
        {
            CMat44 res = new CMat44();

            if (this != null)
                Copy(res, this);

            return res;
        }

        /// <summary>
        /// Computes the determinant of (*this) without considering the components outside the rotation
        /// </summary>
        /// <returns></returns>
        public double DeterminantRotation()
        {
            // A 3×3 determinant of rows and columns 0-2 only, so translation and [3,3] have no
            // effect. For a pure rotation it is 1, and -1 for a mirrored system.
            return ((this.m_mat[2, 2] * this.m_mat[1, 1] - this.m_mat[1, 2] * this.m_mat[2, 1]) * this.m_mat[0, 0] - (this.m_mat[2, 2] * this.m_mat[0, 1] - this.m_mat[0, 2] * this.m_mat[2, 1]) * this.m_mat[1, 0] + (this.m_mat[1, 2] * this.m_mat[0, 1] - this.m_mat[0, 2] * this.m_mat[1, 1]) * this.m_mat[2, 0]);
        }

        /// <summary>
        /// Computes the determinant of (*this)
        /// </summary>
        /// <returns></returns>
        public double Determinant()
        {
            // Each row is copied out so that SubDeterminant can take 3×3 minors by index.
            double[] vx = new double[4];
            double[] vy = new double[4];
            double[] vz = new double[4];
            double[] vw = new double[4];

            vx[0] = this.m_mat[0, 0];
            vx[1] = this.m_mat[0, 1];
            vx[2] = this.m_mat[0, 2];
            vx[3] = this.m_mat[0, 3];

            vy[0] = this.m_mat[1, 0];
            vy[1] = this.m_mat[1, 1];
            vy[2] = this.m_mat[1, 2];
            vy[3] = this.m_mat[1, 3];

            vz[0] = this.m_mat[2, 0];
            vz[1] = this.m_mat[2, 1];
            vz[2] = this.m_mat[2, 2];
            vz[3] = this.m_mat[2, 3];

            vw[0] = this.m_mat[3, 0];
            vw[1] = this.m_mat[3, 1];
            vw[2] = this.m_mat[3, 2];
            vw[3] = this.m_mat[3, 3];

            // Laplace expansion down column 0. Each minor uses columns 1-3 of the other three
            // rows, and the signs alternate +,-,+,-.
            return SubDeterminant(vy, vz, vw, 1) * vx[0] - SubDeterminant(vx, vz, vw, 1) * vy[0] + SubDeterminant(vx, vy, vw, 1) * vz[0] - SubDeterminant(vx, vy, vz, 1) * vw[0];
        }

        /// <summary>
        /// Return the vector in position i
        /// </summary>
        public CVector3D GetVector(int i)
        {
            // i selects the row: 0=X, 1=Y, 2=Z, 3=translation. Any other value throws
            // IndexOutOfRangeException.
            return new CVector3D(this.m_mat[i, 0], this.m_mat[i, 1], this.m_mat[i, 2]);
        }

        /// <summary>
        /// Set the vector in position i
        /// </summary>
        public void SetVector(int i, CVector3D v)
        {
            this.m_mat[i, 0] = v.m_x;
            this.m_mat[i, 1] = v.m_y;
            this.m_mat[i, 2] = v.m_z;
        }

        /// <summary>
        /// Gets/Sets the translation component of the transformation matrix
        /// </summary>
        public CVector3D Translation
        {
            get
            {
                return this.GetVector(3);
            }
            set
            {
                this.SetVector(3, value);
            }
        }

        /// <summary>
        /// Gets/Sets the translation component of the transformation matrix
        /// </summary>
        public CPoint3D Origin
        {
            get
            {
                return this.GetVector(3).ToPoint3D();
            }
            set
            {
                this.SetVector(3, value.ToVector3D());
            }
        }

        /// <summary>
        /// Gets/Sets the X axis vector of the transformation matrix
        /// </summary>
        public CVector3D VectorX
        {
            get
            {
                return this.GetVector(0);
            }
            set
            {
                this.SetVector(0, value);
            }
        }

        /// <summary>
        /// Gets/Sets the Y axis vector of the transformation matrix
        /// </summary>
        public CVector3D VectorY
        {
            get
            {
                return this.GetVector(1);
            }
            set
            {
                this.SetVector(1, value);
            }
        }

        /// <summary>
        /// Gets/Sets the Z axis vector of the transformation matrix
        /// </summary>
        public CVector3D VectorZ
        {
            get
            {
                return this.GetVector(2);
            }
            set
            {
                this.SetVector(2, value);
            }
        }

        /// <summary>
        /// Gets/Sets the scale of a transformation matrix
        /// </summary>
        public double Scale
        {
            get
            {
                // Same cell that the identity sets to 1 and that SetVector never writes.
                return this.m_mat[3, 3];
            }
            set
            {
                this.m_mat[3, 3] = value;
            }
        }

        /// <summary>
        /// Returns the inverse transformation matrix
        /// </summary>
        /// <returns></returns>
        public CMat44 GetInverse()
        {
            CMat44 res = new CMat44();

            return Solve(this, res);
        }

        /// <summary>
        /// An object that is not a CMat44 goes as null, like a null argument, through the null
        /// branch of ==, so it is unequal.
        /// </summary>
        public override bool Equals(object mat)
        {
            return this == (mat as CMat44);
        }

        /// <summary>
        /// Identity test operator
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        public static bool operator ==(CMat44 mat1, CMat44 mat2)
        {
            // Exactly one side null gives not equal, and both null gives equal. Without this,
            // element access would throw.
            if (object.ReferenceEquals(mat1, null) != object.ReferenceEquals(mat2, null))
                return false;
            else if (object.ReferenceEquals(mat1, null) && object.ReferenceEquals(mat2, null))
                return true;

            int i, j;
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 4; j++)
                    if (Module1.NearlyEqual(mat1.m_mat[i, j], mat2.m_mat[i, j]) == false)
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Unidentity test operator
        /// </summary>
        /// <param name="mat1"></param>
        /// <param name="mat2"></param>
        /// <returns></returns>
        public static bool operator !=(CMat44 mat1, CMat44 mat2)
        {
            return !(mat1 == mat2);
        }
        
        /// <summary>
        /// superpositon operator
        /// </summary>
        /// <param name="ecs1"></param>
        /// <param name="ecs2"></param>
        /// <returns></returns>
        public static CMat44 operator *(CMat44 ecs1, CMat44 ecs2)
        {
            return Superposition(ecs1, ecs2);
        }

        /// <summary>
        /// Move translation in transformation matrix (*this) - Applies the given translation to the current 
        /// transformation matrix (*this). Very useful method when creating multiple concentric circles.
        /// </summary>
        /// <param name="pnt"></param>
        public void Move(CPoint3D pnt)
        {
            AddTranslation(pnt.m_x, pnt.m_y, pnt.m_z);
        }

        /// <summary>
        /// Move translation in transformation matrix (*this) - Applies the given translation to the current 
        /// transformation matrix (*this). Very useful method when creating multiple concentric circles.
        /// </summary>
        /// <param name="vec"></param>
        public void Move(CVector3D vec)
        {
            AddTranslation(vec.m_x, vec.m_y, vec.m_z);
        }

        /// <summary>
        /// Move translation in transformation matrix (*this)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public void Move(double x, double y, double z)
        {
            AddTranslation(x, y, z);
        }

        /// <summary>
        /// Moves origin in transformation matrix (*this) relative to its current origin by (distX, distY, distZ)
        /// </summary>
        /// <param name="distX"></param>
        /// <param name="distY"></param>
        /// <param name="distZ"></param>
        public void MoveRel(double distX, double distY, double distZ)
        {
            // delta is identity plus the offset. Putting it first in Superposition, instead of
            // adding to row 3, ties the offset to the matrix's own axes.
            CMat44 delta = new CMat44();
            CMat44 res;
            
            CPoint3D moveVec = new CPoint3D(distX, distY, distZ);
            delta.SetVector(3, moveVec.ToVector3D());

            res = CMat44.Superposition(delta, this);

            // The result is a new matrix and is copied back into this one's storage, so existing
            // references see the move.
            CMat44.Copy(this, res);
        }

        /// <summary>
        /// Move translation in transformation matrix (*this)
        /// </summary>
        /// <param name="dist"></param>
        /// <param name="dir"></param>
        public void MoveRelDir(double dist, CVector3D dir)
        {
            MoveRelDir(dist, dir.m_x, dir.m_y, dir.m_z);
        }

        /// <summary>
        /// Move translation in transformation matrix (*this)
        /// </summary>
        /// <param name="dist"></param>
        /// <param name="dirX"></param>
        /// <param name="dirY"></param>
        /// <param name="dirZ"></param>
        public void MoveRelDir(double dist, double dirX, double dirY, double dirZ)
        {
            CVector3D mv, dir = new CVector3D(dirX, dirY, dirZ);

            // The direction is transformed by this matrix before scaling, so dir is given in local
            // axes. The result is multiplied by dist and added to the translation.
            mv = this * dir;

            AddTranslation(mv.m_x * dist, mv.m_y * dist, mv.m_z * dist);
        }

        /// <summary>
        ///  Return the cosine matrix turning counterclockwise about x
        /// </summary>
        /// <param name="dPhi"></param>
        public void SetRotMatX(double dPhi)
        {
            SetRotMat(0, dPhi);
        }

        /// <summary>
        /// Return the cosine matrix turning counterclockwise about y
        /// </summary>
        /// <param name="dPhi"></param>
        public void SetRotMatY(double dPhi)
        {
            SetRotMat(1, dPhi);
        }

        /// <summary>
        ///  Return the cosine matrix turning counterclockwise about z
        /// </summary>
        /// <param name="dPhi"></param>
        public void SetRotMatZ(double dPhi)
        {
            SetRotMat(2, dPhi);
        }

        /// <summary>
        /// Rotate axis on x-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisX(double dPhi)
        {
            RotateAxis(0, dPhi);
        }

        /// <summary>
        /// Rotate axis on y-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisY(double dPhi)
        {
            RotateAxis(1, dPhi);
        }

        /// <summary>
        /// Rotate axis on z-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisZ(double dPhi)
        {
            RotateAxis(2, dPhi);
        }

        /// <summary>
        /// Relatively Rotate Axis on x-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisRelX(double dPhi)
        {
            RotateAxisRel(0, dPhi);
        }

        /// <summary>
        /// Relatively Rotate axis on y-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisRelY(double dPhi)
        {
            RotateAxisRel(1, dPhi);
        }

        /// <summary>
        /// Relatively Rotate Axis on z-axis
        /// </summary>
        /// <param name="dPhi"></param>
        public void RotateAxisRelZ(double dPhi)
        {
            RotateAxisRel(2, dPhi);
        }

        /// <summary>
        /// Computes the x-cw-eulerian angle in radian
        /// </summary>
        /// <returns></returns>
        public double GetEulerX()
        {
            // Both branches test |m[0,2]| rounded to 5 decimals against 1. That value marks the
            // gimbal-lock case, where X and Z cannot be separated, so Z is reported as 0 and the
            // whole twist goes into X. m[1,1] and m[2,1] give it for Y = +90 and -90 degrees alike.
            if (Math.Round(Math.Abs(this.m_mat[0, 2]), 5) == 1.0)
            {
                double cx = this.VectorY.m_y;
                double cy = -this.VectorZ.m_y;

                return Math.Atan2(cy, cx);
            }
            else
            {
                return Math.Atan2(this.m_mat[1, 2], this.m_mat[2, 2]);
            }
        }

        /// <summary>
        /// Computes the y-cw-eulerian angle in radian
        /// </summary>
        /// <returns></returns>
        public double GetEulerY()
        {
            if (Math.Round(Math.Abs(this.m_mat[0, 2]), 5) != 1.0)
            {
                // The second Atan2 argument is never negative, so the result lies in [-π/2, π/2].
                return Math.Atan2(-this.m_mat[0, 2], Math.Sqrt((this.m_mat[1, 2]) * (this.m_mat[1, 2]) + (this.m_mat[2, 2]) * (this.m_mat[2, 2])));
            }
            else
            {
                // In the locked case the sign is taken from m[0,2]: -1 gives +π/2 and +1 gives
                // -π/2.
                if (Math.Round(this.m_mat[0, 2], 5) == -1)
                    return Math.PI / 2;
                else
                    return -Math.PI / 2;
            }
        }

        /// <summary>
        /// Computes the z-cw-eulerian angle in radian
        /// </summary>
        /// <returns></returns>
        public double GetEulerZ()
        {
            if (Math.Round(Math.Abs(this.m_mat[0, 2]), 5) != 1.0)
            {
                return Math.Atan2(this.m_mat[0, 1], this.m_mat[0, 0]);
            }
            else
            {
                // Pairs with GetEulerX, which takes the whole rotation in the locked case.
                return 0.0;
            }
        }


        /// <summary>
        /// Internal Part
        /// </summary>
        internal void PseudoConstructor()
        {
            m_mat = new double[4, 4];

            SetToIdentity();
        }
        
        /// <summary>
        /// Get the cosine matrix turning counterclockwise about the x, y, or z axis
        /// </summary>
        /// <param name="iAxis">0=>x, 1=>y, 2=>z</param>
        /// <param name="dPhi"></param>
        internal void SetRotMat(int iAxis, double dPhi)
        {
            // Picks the two other axes in cyclic order. For axis 2 (Z): an1=0, an2=1, so at 90°
            // row 0 becomes (0,1,0) and row 1 becomes (-1,0,0).
            int an1 = (iAxis + 1) % 3;
            int an2 = (an1 + 1) % 3;

            // Only these four cells are written. The other cells keep their values, so callers
            // start from a fresh identity.
            m_mat[an1, an1] = Math.Cos(dPhi);
            m_mat[an2, an2] = Math.Cos(dPhi);
            m_mat[an2, an1] = -Math.Sin(dPhi);
            m_mat[an1, an2] = Math.Sin(dPhi);
        }

        /// <summary>
        /// Get the rotation matrix to rotate counterclockwise about the x, y, or z axis relative to the local axis
        /// </summary>
        /// <param name="iAxis">0=>x, 1=>y, 2=>z</param>
        /// <param name="dPhi"></param>
        internal void SetRotMatForRel(int iAxis, double dPhi)
        {
            int an1 = (iAxis + 1) % 3;
            int an2 = (an1 + 1) % 3;

            m_mat[an1, an1] = Math.Cos(dPhi);
            m_mat[an2, an2] = Math.Cos(dPhi);
            // The signs of the sine terms are swapped compared with SetRotMat, because this matrix
            // is applied on the opposite side in RotateAxisRel.
            m_mat[an2, an1] = Math.Sin(dPhi);
            m_mat[an1, an2] = -Math.Sin(dPhi);
        }

        /// <summary>
        /// Rotate counterclockwise about the x, y, or z axis
        /// </summary>
        /// <param name="iAxis">0=>x, 1=>y, 2=>z</param>
        /// <param name="dPhi"></param>
        internal void RotateAxis(int iAxis, double dPhi)
        {
            CMat44 delta = new CMat44();
            CMat44 res;

            delta.SetRotMat(iAxis, dPhi);
            // The new rotation comes after this matrix in Superposition. RotateAxisRel puts it
            // before.
            res = Superposition(this, delta);

            Copy(this, res);
        }

        /// <summary>
        /// Rotate counterclockwise about the x, y, or z axis relative to the local axis
        /// </summary>
        /// <param name="iAxis">0=>x, 1=>y, 2=>z</param>
        /// <param name="dPhi"></param>
        internal void RotateAxisRel(int iAxis, double dPhi)
        {
            CMat44 delta = new CMat44();
            CMat44 res;

            delta.SetRotMatForRel(iAxis, dPhi);
            res = Superposition(delta, this);

            Copy(this, res);
        }

        /// <summary>
        /// Copies matrix information from src to dest
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="src"></param>         
        internal static void Copy(CMat44 dst, CMat44 src)
        {
            int i, j;

            for (i = 0; i < 4; i++)
                for (j = 0; j < 4; j++)
                {
                    dst.m_mat[i, j] = src.m_mat[i, j];
                }
        }

        /// <summary>
        /// compute the subdeterminant
        /// </summary>
        /// <param name="vx"></param>
        /// <param name="vy"></param>
        /// <param name="vz"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        internal double SubDeterminant(double[] vx,double[] vy,double[] vz,int i)
        {
            int j = i + 1;
            int k = i + 2;

            // A 3×3 determinant of columns i, i+1 and i+2, so i must be at most 1 for 4-element
            // arrays.
            return vx[i] * (vz[k] * vy[j] - vz[j] * vy[k]) - vy[i] * (vx[j] * vz[k] - vx[k] * vz[j]) + vz[i] * (vx[j] * vy[k] - vx[k] * vy[j]);
        }

        /// <summary>
        /// Unsafe method used internally for Unmanaged object marshalling
        /// </summary>
        /// <param name="pEcs"></param>
        internal unsafe void TransferFromUnmanaged(_mat44* pEcs)
        {
            // A null pointer resets this matrix to identity instead of leaving it unchanged.
            if (pEcs == null)
            {
                this.SetToIdentity();
            }
            else
            {
                this.TransferFromUnmanaged((double*)pEcs);
            }
        }

        private double[,] m_mat;
    }
}
