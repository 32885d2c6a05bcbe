/*
 * Void handler taking one bool, marshalled as a one-byte U1 value as in NF_Dialog.
 */
using System;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
    public delegate void NF_SwapOpenGlBuffers(
        [MarshalAs(UnmanagedType.U1)] Boolean bReflection);
}
