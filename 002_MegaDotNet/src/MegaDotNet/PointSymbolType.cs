/*
 * ushort bit flags from 0x1 to 0x40, seven in all; for example, SYM_Cross|SYM_Circle is 0x11.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum PointSymbolType : ushort
    {
        SYM_Cross = 1,
        SYM_Dot = 2,
        SYM_x = 4,
        SYM_Line = 8,
        SYM_Circle = 0x10,
        SYM_Rect = 0x20,
        SYM_Quad = 0x40,
    }
}
