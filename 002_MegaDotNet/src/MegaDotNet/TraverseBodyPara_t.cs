using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


namespace MegaDotNet
{
    /// <summary>
    /// 152-byte native layout of one face or edge that TraverseBody hands its callback. Size must
    /// match native; gdata holds the geometry by type (see cadhost.h).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    [MiscellaneousBits(65)]
    [NativeCppClass]
    [UnsafeValueType]
    [DebugInfoInPDB]
    internal unsafe struct TraverseBodyPara_t
    {
        internal ushort type;
        internal ushort reserved;
        internal uint cnt;
        internal fixed double gdata[15];
        internal uint sub;
    }
}
