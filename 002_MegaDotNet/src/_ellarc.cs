using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of an ellipse arc entity (cadhost.h), 56 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _ellarc
{
    internal double xm;
    internal double ym;
    internal double ra;
    internal double rb;
    internal double an;
    internal double a1;
    internal double a2;
}
