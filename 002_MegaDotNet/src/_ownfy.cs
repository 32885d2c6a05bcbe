using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;


/// <summary>
/// One entity of a selection notification (cadhost.h); appl* are the _applic it holds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _ownfy
{
    internal ushort applicId;
    internal ushort applicReserved;
    internal int applicFlags;
    internal uint applicL1;
    internal uint applicL2;
    internal uint id;
}
