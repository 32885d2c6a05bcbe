/*
 * Flags enum stored in a ushort whose only defined member is Default, zero.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum AppDataOptions : ushort
    {
        Default = 0,
    }
}
