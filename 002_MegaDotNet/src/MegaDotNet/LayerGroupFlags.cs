/*
 * Byte bit flags at 1, 2, 4 and 8; for example, LGF_On|LGF_Lock is 3.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum LayerGroupFlags : byte
    {
        LGF_On = 1,
        LGF_Lock = 2,
        LGF_Attr = 4,
        LGF_Expand = 8,
    }
}
