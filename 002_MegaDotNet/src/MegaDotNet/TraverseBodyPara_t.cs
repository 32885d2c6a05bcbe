using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


namespace MegaDotNet
{
    /// <summary>
    /// Opaque 152-byte native layout. Size must match native.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    [MiscellaneousBits(65)]
    [NativeCppClass]
    [UnsafeValueType]
    [DebugInfoInPDB]
    internal struct TraverseBodyPara_t
    {
        private long auq;
    }
}
