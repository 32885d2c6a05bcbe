using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a circle arc entity (cadhost.h), 40 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _arc
{
    internal double xm;
    internal double ym;
    internal double rd;
    internal double a1;
    internal double a2;
}
