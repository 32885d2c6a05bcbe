/*
 * Opaque 638-byte native layout, 32 bytes larger than _selinfo; its declared short covers only the
 * first two bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 638)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
internal struct _selinfchk
{
    private short atr;
}
