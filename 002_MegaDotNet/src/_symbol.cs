/*
 * Opaque 12-byte native layout; a short field covers bytes 0-1, and Size supplies the rest.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
[UnsafeValueType]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct _symbol
{
    private short aug;
}
