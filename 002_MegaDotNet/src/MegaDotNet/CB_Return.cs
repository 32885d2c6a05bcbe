/*
 * Return type of the callback delegates; default(CB_Return) is ContinueLoop, which is zero.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum CB_Return : short
    {
        ContinueLoop = 0,
        CallSaveCount = 1,
        BreakLoop = 2,
    }
}
