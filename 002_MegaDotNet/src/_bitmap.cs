using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a bitmap entity (cadhost.h), 562 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _bitmap
{
    internal fixed double box[6];
    internal ushort flags;
    internal fixed ushort fname[256];
}
