using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// A 3D line (cadhost.h): start and end point.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _lin3D
{
    internal double x1;
    internal double y1;
    internal double z1;
    internal double x2;
    internal double y2;
    internal double z2;
}
