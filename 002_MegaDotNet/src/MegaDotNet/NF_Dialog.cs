/*
 * Void handler taking one bool, marshalled as a single byte (U1) for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
    public delegate void NF_Dialog(
        [MarshalAs(UnmanagedType.U1)] Boolean bDisplay);
}
