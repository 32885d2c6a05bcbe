/*
 * Show object entity payload: a 12-double block tmat, three pointers, two 32-bit counts and two
 * 16-bit fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a show object entity (cadhost.h), 300 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _shwobj
{
    internal fixed double tmat[12];
    internal ushort* fname;
    internal byte* ptr;
    internal uint* data;
    internal uint nptr;
    internal uint ndata;
    internal ushort typ;
    internal ushort flags;
    /// <summary>
    /// These 168 reserved bytes bring the total to 300 when pointers are 8 bytes: 96 + 24 + 8 + 4 +
    /// 168.
    /// </summary>
    internal fixed byte reserved[168];
}
