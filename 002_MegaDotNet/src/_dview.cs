using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a detail view entity (cadhost.h), 84 bytes: n polygon points of mpd, x, y;
/// bits holds 8192 bytes of layer bits and 8192 of group bits, null for all set.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _dview
{
    internal fixed double rec[4];
    internal double mx;
    internal double my;
    internal double fac;
    internal double* ppt;
    internal byte* bits;
    internal uint n;
    internal byte ktyp;
    internal byte noFrm;
    internal fixed byte reserved[6];
}
