using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a text line or text block entity (cadhost.h). This layout is public, unlike its
/// siblings; its fields are not. Its 180 bytes are fixed by Size; str points at nstr UTF-16 strings.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 180, Pack = 1)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
public unsafe struct _text
{
    internal _txtval val;
    internal double x;
    internal double y;
    internal double dx1;
    internal double dy1;
    internal double dx2;
    internal double dy2;
    internal _txtfnt fnt;
    internal ushort* str;
    internal uint nstr;
    internal byte fIns;
    internal byte fDrg;
    internal byte fFmt;
    internal byte fVar;
}
