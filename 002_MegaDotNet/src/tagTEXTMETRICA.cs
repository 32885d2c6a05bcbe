/*
 * Opaque 56-byte native layout with one declared int; it is four bytes smaller than
 * tagTEXTMETRICW.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 56)]
[UnsafeValueType]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct tagTEXTMETRICA
{
    private int awc;
}
