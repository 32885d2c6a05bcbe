/*
 * Mid line entity payload as eight consecutive doubles, 64 bytes under Pack = 1, so the field
 * order must match the host's.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a mid line entity (cadhost.h), 64 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _midlin
{
    /// <summary>
    /// x and y sit at offsets 0 and 8, and phi at 56.
    /// </summary>
    internal double x;
    internal double y;
    internal double cLen;
    internal double sLen;
    internal double lLen;
    internal double rad;
    internal double radC;
    internal double phi;
}
