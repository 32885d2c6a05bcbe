/*
 * uint bit flags TRV_Trans 1 and TRV_Edge 8; bits 2 and 4 are unused.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum TraverseBodyFlags : uint
    {
        TRV_Trans = 1,
        TRV_Edge = 8,
    }
}
