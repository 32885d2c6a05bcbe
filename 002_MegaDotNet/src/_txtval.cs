using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Text values of a text or dimension payload (cadhost.h).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _txtval
{
    internal double w1;
    internal double w2;
    internal double dx;
    internal double dy;
    internal double sx;
    internal double ld;
}
