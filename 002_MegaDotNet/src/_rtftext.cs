using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a rich text entity (cadhost.h), 80 bytes: top left, top line, left side down.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _rtftext
{
    internal double x;
    internal double y;
    internal double tx;
    internal double ty;
    internal double lx;
    internal double ly;
    internal double fac1;
    internal double fac2;
    internal byte* data;
    internal uint size;
    internal uint flags;
}
