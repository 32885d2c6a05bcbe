using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;


/// <summary>
/// One entity of a selection notification (cadhost.h).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct _ownfy
{
    internal _applic appl;
    internal uint id;
}
