/*
 * Lays out the host's 16-byte per-entity application record, which is embedded in _entity,
 * _nfypara and _ownfy.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Application data of an entity (cadhost.h).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _applic
{
    /// <summary>
    /// The two 16-bit fields fill four bytes, so flags starts at offset 4 with no padding.
    /// </summary>
    internal ushort id;
    internal ushort reserved;
    internal int flags;
    internal uint L1;
    internal uint L2;
}
