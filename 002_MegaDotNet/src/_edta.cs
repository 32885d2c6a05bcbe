using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Buffer a payload is read into (cadhost.h); large enough for every kind.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _edta
{
    internal fixed byte b[1024];
}
