/*
 * Opaque 8-byte native layout in the global namespace, filled exactly by its one long field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
internal struct StringRoot
{
    private long avt;
}
