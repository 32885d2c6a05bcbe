/*
 * uint flags; SCF_Ask_2DWS is zero, so HasFlag on it is always true.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum SaveCurrentFlags : uint
    {
        SCF_Ask_2DWS = 0x0,
        SCF_Do_2DWS = 0x2,
        SCF_No_2DWS = 0x4,
        SCF_Extract = 0x1,
        SCF_No_2DExt = 0x8,
    }
}
