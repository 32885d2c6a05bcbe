/*
 * Opaque 48-byte native layout. Size sets the length, and only the first 8 bytes are a declared
 * long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


namespace MegaDotNet
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(65)]
    internal struct ReadSubAttr_t
    {
        private long avp;
    }
}
