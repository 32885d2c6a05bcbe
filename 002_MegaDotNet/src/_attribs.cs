using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Entity attributes (cadhost.h); rgb is packed as Module1.ColorToNative packs it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _attribs
{
    internal byte stl;
    internal byte pen;
    internal byte wid;
    internal byte reserved;
    internal uint rgb;
    internal ushort lay;
    internal ushort grp;
    internal ushort iID;
    internal ushort reserved2;
}
