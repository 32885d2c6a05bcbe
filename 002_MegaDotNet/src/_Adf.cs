using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// A body as points and faces (CAdf): the two counts, the two lists the caller allocates for them
/// and the body transform.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _Adf
{
    internal uint npnt;
    internal uint npol;
    internal double* pnt_lst;
    internal int* pol_lst;
    internal _mat44 ecs;
}
