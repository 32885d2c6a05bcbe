using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a cross hatch entity (cadhost.h), 84 bytes: n polygon points of mpd, x, y.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _xhatch
{
    internal double fac;
    internal double phi;
    internal double vx;
    internal double vy;
    internal fixed double rec[4];
    internal ushort* nam;
    internal double* ppt;
    internal uint n;
}
