/*
 * uint bit flags with one distinct bit per member, from 0x1 to 0x800, so all twelve OR together;
 * all of them set gives 0xFFF.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum CleanUpFlags : uint
    {
        CINT_CLN_Grp = 0x1,
        CINT_CLN_Lay = 0x2,
        CINT_CLN_Pen = 0x4,
        CINT_CLN_Stl = 0x8,
        CINT_CLN_Col = 0x10,
        CINT_CLN_Wid = 0x20,
        CINT_CLN_Mak = 0x40,
        CINT_CLN_Pol = 0x80,
        CINT_CLN_Ueb = 0x100,
        CINT_CLN_Aln = 0x200,
        CINT_CLN_Ept = 0x400,
        CINT_CLN_Phi = 0x800,
    }
}
