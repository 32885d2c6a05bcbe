/*
 * Opaque 40-byte native layout. Size fixes the byte count, while the lone declared long covers
 * only the first 8 bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


namespace MegaDotNet
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [DebugInfoInPDB]
    [MiscellaneousBits(65)]
    [NativeCppClass]
    internal struct GetStrAttribs_t
    {
        private long auo;
    }
}
