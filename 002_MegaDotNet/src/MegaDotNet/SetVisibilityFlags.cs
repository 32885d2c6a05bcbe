/*
 * IV_These_Invisi|IV_Others_Unchgd is 0x9; both _Visi members share zero.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum SetVisibilityFlags : uint
    {
        IV_These_Visi = 0x0,
        IV_These_Invisi = 0x1,
        IV_These_Unchgd = 0x2,
        IV_Others_Visi = 0x0,
        IV_Others_Invisi = 0x4,
        IV_Others_Unchgd = 0x8,
    }
}
