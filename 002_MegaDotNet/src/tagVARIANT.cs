/*
 * Opaque 24-byte native layout whose sole instance field is a long. The nested types form two
 * parallel chains, az to ba to bb to bc and bm to bn to bo to bp, alternating between explicit and
 * sequential layout. Each chain's inner 16-byte pair sits inside a 24-byte level. None of these
 * types is a field, so they add nothing to the outer size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct tagVARIANT
{
    /// <summary>
    /// This field covers bytes 0-7; the 16 bytes after it come only from Size.
    /// </summary>
    private long avb;

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(66)]
    [UnsafeValueType]
    internal struct az
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass]
        [MiscellaneousBits(65)]
        [DebugInfoInPDB]
        internal struct ba
        {
            private long avc;

            /// <summary>
            /// Nested 16-byte explicit type; the bc inside it has the same size.
            /// </summary>
            [StructLayout(LayoutKind.Explicit, Size = 16)]
            [NativeCppClass]
            [MiscellaneousBits(66)]
            [DebugInfoInPDB]
            internal struct bb
            {
                [StructLayout(LayoutKind.Sequential, Size = 16)]
                [NativeCppClass]
                [MiscellaneousBits(65)]
                [DebugInfoInPDB]
                internal struct bc
                {
                    private long avd;
                }
            }
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(66)]
    [UnsafeValueType]
    internal struct bm
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass]
        [MiscellaneousBits(65)]
        [DebugInfoInPDB]
        internal struct bn
        {
            private long avx;

            /// <summary>
            /// Same 16-byte shape as bb in the other chain.
            /// </summary>
            [StructLayout(LayoutKind.Explicit, Size = 16)]
            [NativeCppClass]
            [MiscellaneousBits(66)]
            [DebugInfoInPDB]
            internal struct bo
            {
                [StructLayout(LayoutKind.Sequential, Size = 16)]
                [NativeCppClass]
                [MiscellaneousBits(65)]
                [DebugInfoInPDB]
                internal struct bp
                {
                    private long avy;
                }
            }
        }
    }
}
