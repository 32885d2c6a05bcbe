/*
 * Opaque 36-byte native layout; one int field is declared, and Size reserves the remaining 32
 * bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 36)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    private int alw;
}
