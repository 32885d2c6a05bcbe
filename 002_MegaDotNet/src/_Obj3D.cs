using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// A body handle and its flags (CMegaObj3D.bHdl, flags), packed into 12 bytes like the host's.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct _Obj3D
{
    internal long hdl;
    internal uint flags;
}
