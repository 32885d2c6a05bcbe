using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;


/// <summary>
/// The block a host notification carries (cadhost.h); the fields its code does not name stay
/// unused; answer goes back to the host.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal unsafe struct _nfypara
{
    internal ushort applId;
    internal ushort subReason;
    internal uint id;
    internal _applic appl;
    internal uint l1;
    internal uint l2;
    internal uint flag;
    internal int answer;
    internal uint count;
    internal _ownfy* ptr;
}
