/*
 * Opaque 16-byte native layout; one int is declared, and the other 12 bytes are filled only by
 * Size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct tagRECT
{
    private int atm;
}
