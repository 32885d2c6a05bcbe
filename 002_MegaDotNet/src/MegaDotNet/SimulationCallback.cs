/*
 * Callback taking a uint named ticks and an untyped object, and returning a CB_Return.
 */
using System;

namespace MegaDotNet
{
    public delegate CB_Return SimulationCallback(
        UInt32 ticks, 
        object obj);
}
