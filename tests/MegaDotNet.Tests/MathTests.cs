/*
 * Checks the geometry types without a drawing: matrix product, inverse and Solve, Euler angles,
 * frames built from a plane or from three points, Check, and how points and vectors compare, print
 * and parse. Mat fills a CMat44 row by row from 16 numbers, so a translation sits in the last row,
 * as the move matrix shows.
 */
using System;
using MegaDotNet;
using Xunit;

namespace MegaDotNet.Tests
{
    public class MathTests
    {
        /// <summary>
        /// Index i goes to row i / 4, column i % 4; for example, i = 12 is row 3, column 0, the x
        /// translation.
        /// </summary>
        static CMat44 Mat(double[] rows)
        {
            CMat44 m = new CMat44();
            for (int i = 0; i < 16; i++)
                m.mat[i / 4, i % 4] = rows[i];
            return m;
        }

        [Fact]
        public void MatrixProductInverseAndTransform()
        {
            // rotation of 90 degrees about Z, then a move by (10, 0, 0)
            CMat44 rot = Mat(new double[] { 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
            CMat44 move = Mat(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10, 0, 0, 1 });
            CMat44 both = rot * move;
            // Points are multiplied as rows, so rot acts first: (1,0,0) turns to (0,1,0) and then
            // moves to (10,1,0).
            Assert.Equal(new CPoint3D(10, 1, 0), both * new CPoint3D(1, 0, 0));
            Assert.True((both * both.GetInverse()).IsIdentity());
            Assert.Equal(new CPoint3D(1, 0, 0), both.GetInverse() * new CPoint3D(10, 1, 0));
            // The 2D point (-7,4) moved 10 along x becomes (3,4,0).
            Assert.Equal(new CPoint3D(3, 4, 0), move.Transformed(new CPoint2D(-7, 4)));
            // X * akt = res: res expressed in akt
            Assert.Equal(rot, CMat44.Solve(move, both));
            // No X gives X · 0 = identity, so Solve with an all-zero matrix returns null.
            Assert.Null(CMat44.Solve(Mat(new double[16]), new CMat44()));
        }

        [Fact]
        public void EulerAnglesRebuildTheRotationAlsoWhenYIsPlusOrMinus90Degrees()
        {
            // At Y = ±90° the X and Z turns act about one axis, and the angles read back must
            // still rebuild the same matrix.
            foreach (double y in new[] { 30.0, 90.0, -90.0 })
            {
                CMat44 m = new CMat44();
                m.RotateAxisX(0.3); m.RotateAxisY(y * Math.PI / 180); m.RotateAxisZ(0.2);
                CMat44 back = new CMat44();
                back.RotateAxisX(m.GetEulerX()); back.RotateAxisY(m.GetEulerY()); back.RotateAxisZ(m.GetEulerZ());
                Assert.Equal(m, back);
            }
        }

        [Fact]
        public void PlaceMacClonesBeforeItsMatricesAreAssigned()
        {
            CPlaceMac copy = new CPlaceMac { fac = 2 }.Clone();
            // Clone works while mcs and dcs are unset and leaves both null.
            Assert.Equal((2.0, null, null), (copy.fac, copy.mcs, copy.dcs));
        }

        [Fact]
        public void MatrixFromPlanePointsAndCheck()
        {
            // X = (0,2,0) is scaled to unit length. (-3,1,0) only fixes the plane, which gives Y =
            // (-1,0,0) at right angles to X, and Z = X × Y = (0,0,1).
            CMat44 p = CMat44.FromPlane(new CVector3D(0, 2, 0), new CVector3D(-3, 1, 0), new CPoint3D(1, 2, 3));
            Assert.Equal(new CVector3D(0, 1, 0), p.VectorX);
            Assert.Equal(new CVector3D(-1, 0, 0), p.VectorY);
            Assert.Equal(new CVector3D(0, 0, 1), p.VectorZ);
            Assert.Equal(new CPoint3D(1, 2, 3), p.Origin);
            // From the first point, the other two lie at (-3,1,0) and (0,2,0), the same vectors as
            // above, so both frames match.
            CMat44 q = CMat44.FromPoints(new CPoint3D(1, 2, 3), new CPoint3D(-2, 3, 3), new CPoint3D(1, 4, 3));
            Assert.Equal(p, q);

            // Check returns false for a frame that is already orthonormal. For the skewed one it
            // returns true and rewrites it in place to unit axes, keeping the translation (7,8,9).
            Assert.False(p.Check());
            CMat44 skew = Mat(new double[] { 2, 0, 0, 0, 1, 1, 0, 0, 0, 0, 5, 0, 7, 8, 9, 1 });
            Assert.True(skew.Check());
            Assert.Equal(Mat(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 7, 8, 9, 1 }), skew);
        }

        [Fact]
        public void PointsAndVectorsCompareFormatAndParse()
        {
            // Equality tolerates an offset of 1e-6 but not 1e-3, and a 2D offset of 0.1 is not
            // equal.
            Assert.True(new CPoint3D(1, 2, 3) == new CPoint3D(1.000001, 2, 3));
            Assert.False(new CPoint3D(1, 2, 3) == new CPoint3D(1, 2, 3.001));
            Assert.True(new CVector3D(1, 2, 3) == new CVector3D(1, 2.000001, 3));
            Assert.False(new CPoint2D(1, 2) == new CPoint2D(1.1, 2));
            Assert.True(new CVector2D(1, 2) == new CVector2D(1, 2.000001));

            // Printing gives at least one and at most five decimals, rounding 3.123456 to 3.12346.
            Assert.Equal("1.5, -2.0, 3.12346", new CPoint3D(1.5, -2, 3.123456).ToString());
            Assert.Equal("0.0, 4.0", new CVector2D(0, 4).ToString());
            // Parse accepts commas with or without spaces; TryParse also takes ';' and gives null
            // for values separated by spaces.
            Assert.Equal(new CPoint3D(1.5, -2, 3), CPoint3D.Parse("1.5, -2,3"));
            Assert.Equal(new CVector3D(1, 2, 3), CVector3D.Parse(new CVector3D(1, 2, 3).ToString()));
            Assert.Equal(new CPoint2D(1, 5), CPoint2D.TryParse("1;5"));
            Assert.Null(CPoint3D.TryParse("1 2"));
        }
    }
}
