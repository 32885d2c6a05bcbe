/*
 * int flags: None is 0 and UpdateActive is 1; a separate type from WorkSheetFlags despite the
 * equal values.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum WorkViewFlags : int
    {
        None = 0,
        UpdateActive = 1,
    }
}
