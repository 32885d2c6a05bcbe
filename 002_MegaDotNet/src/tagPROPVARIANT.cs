/*
 * Opaque 24-byte native layout with one declared long and two nested 24-byte explicit-layout
 * types, bq and bd. Each of these wraps a 24-byte sequential type. The nested types are not
 * fields, so they add nothing to the outer struct's size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct tagPROPVARIANT
{
    /// <summary>
    /// This is the sole instance field; the other 16 bytes come from Size alone.
    /// </summary>
    private long avf;

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    [MiscellaneousBits(66)]
    [DebugInfoInPDB]
    internal struct bq
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass]
        [MiscellaneousBits(65)]
        [DebugInfoInPDB]
        internal struct br
        {
            private long awa;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    [MiscellaneousBits(66)]
    [DebugInfoInPDB]
    internal struct bd
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass]
        [MiscellaneousBits(65)]
        [DebugInfoInPDB]
        internal struct be
        {
            private long avg;
        }
    }
}
