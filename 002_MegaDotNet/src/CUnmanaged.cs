using System.Runtime.InteropServices;

#pragma warning disable 0169

/// <summary>
/// Native record that an entity builds for the host (issue [C] gives it its layout).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CMegaUnmanaged
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 562)]
internal struct CUnmanagedBitmap
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CUnmanagedCircle
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CUnmanagedCircleArc
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CUnmanagedCrossHatch
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 342)]
internal struct CUnmanagedDimension
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CUnmanagedDrawInvObj3D
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CUnmanagedDview
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CUnmanagedEllipse
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CUnmanagedEllipseArc
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 286)]
internal struct CUnmanagedEmbeddedFile
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedEndMac
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CUnmanagedLine
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CUnmanagedMacro
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CUnmanagedMidLine
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CUnmanagedObj3D
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CUnmanagedPoint
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CUnmanagedPolyLine
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CUnmanagedPolygon
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CUnmanagedRtfText
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 300)]
internal struct CUnmanagedShowObj
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential, Size = 180)]
internal struct CUnmanagedTextBlock
{
    private byte auc;
}
