using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// An inverse drawing of a body, the fields of CDrawInvObj.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct _DrawInvObj
{
    internal long ptr;
    internal uint i;
    internal long padMousePoint;
    internal short stl;
    internal int rgb;
    internal short wid;
}
