/*
 * uint bit flags with None at zero and a single flag, TopMost, at 1.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum BodyNameFlags : uint
    {
        None = 0,
        TopMost = 1,
    }
}
