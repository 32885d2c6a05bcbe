using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a polyline entity (cadhost.h), 80 bytes: n polygon points of mpd, x, y.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _polyln
{
    internal double a_hig;
    internal double a_wid;
    internal double a_qud;
    internal double a_rad;
    internal fixed double rec[4];
    internal double* ppt;
    internal uint n;
    internal byte fArea;
    internal byte fnFrame;
    internal byte atype;
    internal byte afill;
}
