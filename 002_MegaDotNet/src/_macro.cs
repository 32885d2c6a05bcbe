using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a macro entity (cadhost.h), 20 bytes; info points at ninfo UTF-16 strings.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _macro
{
    internal ushort* name;
    internal ushort* info;
    internal uint ninfo;
}
