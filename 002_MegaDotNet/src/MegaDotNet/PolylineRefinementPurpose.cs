/*
 * uint flags where PPR_Hatch is 0, so HasFlag(PPR_Hatch) is always true.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum PolylineRefinementPurpose : uint
    {
        PPR_Hatch = 0,
        PPR_Polyline = 1,
        PPR_Calc = 2,
        PPR_Interface = 4,
    }
}
