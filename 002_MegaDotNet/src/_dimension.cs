/*
 * Dimension entity payload, laid out with Pack = 1 so each field sits at the host's byte offset:
 * text values, 22 doubles of geometry, a font, two 32-bit rgb values, a pointer to nstr strings,
 * then 30 one-byte settings.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


/// <summary>
/// Payload of a dimension entity (cadhost.h), 342 bytes; str points at nstr UTF-16 strings.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal unsafe struct _dimension
{
    /// <summary>
    /// The embedded 48-byte _txtval puts tx at offset 48.
    /// </summary>
    internal _txtval val;
    internal double tx;
    internal double ty;
    internal double dx1;
    internal double dy1;
    internal double dx2;
    internal double dy2;
    internal double x1;
    internal double y1;
    internal double x2;
    internal double y2;
    internal double x3;
    internal double y3;
    internal double x4;
    internal double y4;
    internal double a_hig;
    internal double a_wid;
    internal double a_qud;
    internal double a_rad;
    internal double a_len;
    internal double value;
    internal double len2;
    internal double lenc;
    /// <summary>
    /// This 68-byte _txtfnt starts at offset 224, after the 22 doubles from tx to lenc.
    /// </summary>
    internal _txtfnt fnt;
    internal uint hlrgb;
    internal uint trgb;
    /// <summary>
    /// With an 8-byte pointer, str lies at offset 300 and nstr at 308, so the 30 byte fields end
    /// exactly at 342.
    /// </summary>
    internal ushort* str;
    internal uint nstr;
    internal byte hlwid;
    internal byte hlpen;
    internal byte twid;
    internal byte tpen;
    internal byte vpos;
    internal byte hpos;
    internal byte plft;
    internal byte prgt;
    internal byte xyon;
    internal byte reli;
    internal byte nins;
    internal byte str2;
    internal byte para;
    internal byte edit;
    internal byte insd;
    internal byte mbox;
    internal byte arch;
    internal byte fill;
    internal byte ncut;
    internal byte comm;
    internal byte flag;
    internal byte radk;
    internal byte brac;
    internal byte fase2;
    internal byte fase;
    internal byte dm;
    internal byte hlcut;
    internal byte txcut;
    internal byte pref;
    internal byte post;
}
