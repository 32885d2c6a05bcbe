/*
 * uint choice rather than flags: STF_Only2D is 0 and STF_2D_And_3D is 1.
 */
namespace MegaDotNet
{
    public enum SaveToFlags : uint
    {
        STF_Only2D = 0x0,
        STF_2D_And_3D = 0x1,
    }
}
