using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Font of a text or dimension payload (cadhost.h): UTF-16 name of at most 31 characters.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _txtfnt
{
    internal fixed ushort name[32];
    internal byte charSet;
    internal byte pitchAndFamily;
    internal byte system;
    internal byte attribs;
}
