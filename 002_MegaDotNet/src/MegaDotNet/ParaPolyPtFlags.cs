/*
 * uint bit flags PPF_Round 1 and PPF_Corr 2; no zero member is defined.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum ParaPolyPtFlags : uint
    {
        PPF_Round = 1,
        PPF_Corr = 2,
    }
}
