/*
 * uint codes with gaps, defined at 0, 2-6, 8, 20 and 24; 1 and 7 have no name.
 */
namespace MegaDotNet
{
    public enum SnapMode : uint
    {
        SNP_Nix = 0,
        SNP_Frei = 2,
        SNP_Rast = 3,
        SNP_Pkte = 4,
        SNP_Mid = 5,
        SNP_End = 6,
        SNP_OnElm = 8,
        SNP_Supr = 20,
        SNP_Swp3 = 24,
    }
}
