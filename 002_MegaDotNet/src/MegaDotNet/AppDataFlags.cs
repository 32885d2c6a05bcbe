/*
 * Combinable int bit flags: None is 0, APP_Locked is 1 and APP_Notify is 2.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum AppDataFlags : int
    {
        None = 0,
        APP_Locked = 1,
        APP_Notify = 2,
    }
}
