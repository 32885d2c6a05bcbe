using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// The common part of an entity (cadhost.h): data points at its payload, ecs at its matrix
/// (in a read, at the caller's buffers).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _entity
{
    internal ushort type;
    internal ushort reserved;
    internal uint id;
    internal _attribs attr;
    internal _applic appl;
    internal void* data;
    internal _mat44* ecs;
}
