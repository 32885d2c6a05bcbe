using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// This layout is public, unlike its siblings, but it stays opaque. Its 180 bytes are fixed by
/// Size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 180)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
public struct _text
{
    private short asz;
}
