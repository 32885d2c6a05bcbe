/*
 * uint flags enum whose only defined member is None, zero.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum MegaRtfTextFlags : uint
    {
        None = 0,
    }
}
