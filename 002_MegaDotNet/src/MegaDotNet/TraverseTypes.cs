/*
 * ushort codes: TT_Invalid 0, values 1 and 2, then a block from 20 to 25; 3 through 19 have no
 * name.
 */
namespace MegaDotNet
{
    public enum TraverseTypes : ushort
    {
        TT_Invalid = 0,
        TT_Line3D = 1,
        TT_Ellipse = 2,
        TT_Plane = 20,
        TT_Cone = 21,
        TT_Sphere = 22,
        TT_Torus = 23,
        TT_Spline = 24,
        TT_Other = 25,
    }
}
