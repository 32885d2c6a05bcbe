/*
 * Byte bit flags that skip 0x10, with PART_Level0 taking 0x20.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum PartListFlags : byte
    {
        PART_All = 0x1,
        PART_Mac = 0x2,
        PART_Ent = 0x4,
        PART_NoCnt = 0x8,
        PART_Level0 = 0x20,
    }
}
