/*
 * uint tags 0 through 4, with Col first as the zero default.
 */
namespace MegaDotNet
{
    public enum SubAttrType : uint
    {
        Col = 0,
        Int = 1,
        Dbl = 2,
        Str = 3,
        GlMat = 4,
    }
}
