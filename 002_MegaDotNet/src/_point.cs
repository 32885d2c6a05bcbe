/*
 * Point entity payload: position and size as doubles, then a 16-bit type and two byte fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a point entity (cadhost.h), 28 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _point
{
    internal double x;
    internal double y;
    internal double size;
    /// <summary>
    /// pntType starts at offset 24; perc and fAbs then end the struct at 28 bytes.
    /// </summary>
    internal ushort pntType;
    internal byte perc;
    internal byte fAbs;
}
