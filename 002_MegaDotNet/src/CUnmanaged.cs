/*
 * Builds the native records the host reads for an entity and reads their parts back. Make
 * allocates a zeroed record of kind T, fills its common _entity part and points ent.data at the
 * payload that follows the header. Strings, points, polygon points and bytes go into extra blocks
 * from Part, which are chained through the record's parts field so that Free releases them along
 * with the record. The Put/Get pairs copy attributes, application data, text values and fonts
 * between managed objects and native structs. The static Get readers rebuild managed arrays from a
 * pointer and a count.
 */
using System.Runtime.InteropServices;
using MegaDotNet;

#pragma warning disable 0169

/// <summary>
/// Native record that an entity builds for the host: the common part of the entity, followed (in
/// the CUnmanaged* record of its kind) by its payload, and the blocks its variable-length parts
/// live in. Make allocates it with Module1.@new; Free releases it with its parts.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CMegaUnmanaged
{
    /// <summary>
    /// The common part passed to the host; Make sets its data field to the address just past this
    /// header.
    /// </summary>
    internal _entity ent;

    /// <summary>
    /// The blocks Part allocated, chained: each starts with the pointer to the next.
    /// </summary>
    private void* parts;

    /// <summary>
    /// Allocates the zeroed record T of an entity (a CMegaUnmanaged and then the payload) and fills
    /// the common part: the type code of the kind, the entity's id, attributes and application data.
    /// </summary>
    internal static T* Make<T>(CMegaEntity e, MegaType type) where T : unmanaged
    {
        T* r = (T*)Module1.@new((ulong)sizeof(T));
        // Zeroing leaves parts null, so Free meets an empty chain, and it starts every payload
        // field the caller does not set at zero.
        Zero(r, sizeof(T));
        // Every CUnmanaged* record declares hdr as its first field, so the record's address is
        // also the header's address.
        CMegaUnmanaged* u = (CMegaUnmanaged*)r;
        u->ent.type = (ushort)type;
        u->ent.id = e.id;
        PutAttribs(e.attr, &u->ent.attr);
        PutAppl(e.appl, &u->ent.appl);
        // The payload field follows hdr directly. For CUnmanagedEndMac, sizeof(T) equals the
        // header size, so this points just past the record.
        u->ent.data = (byte*)r + sizeof(CMegaUnmanaged);
        return r;
    }

    internal static void Free(CMegaUnmanaged* r)
    {
        // Walks the chain from the newest block. The next link is read before its block is
        // deleted, and the record is deleted last because the chain head lives inside it.
        void* p = r->parts;
        while (p != null)
        {
            void* next = *(void**)p;
            Module1.delete(p);
            p = next;
        }
        Module1.delete(r);
    }

    private static void Zero(void* p, long bytes)
    {
        for (long i = 0; i < bytes; i++)
            ((byte*)p)[i] = 0;
    }

    /// <summary>
    /// A zeroed block that lives as long as the record.
    /// </summary>
    internal void* Part(long bytes)
    {
        // Reserves one pointer-sized link word in front of the caller's bytes. For example,
        // Part(10) with 8-byte pointers allocates 18 bytes and returns p + 8.
        byte* p = (byte*)Module1.@new((ulong)(bytes + sizeof(void*)));
        Zero(p, bytes + sizeof(void*));
        *(void**)p = this.parts;
        this.parts = p;
        return p + sizeof(void*);
    }

    internal static void PutAttribs(CMegaAttributes a, _attribs* p)
    {
        p->stl = a.stl;
        p->pen = a.pen;
        p->wid = a.wid;
        // The colour is converted through Module1 rather than copied as it is.
        p->rgb = Module1.ColorToNative(a.rgb);
        p->lay = a.lay;
        p->grp = a.grp;
        p->iID = a.iID;
    }

    internal static void GetAttribs(_attribs* p, CMegaAttributes a)
    {
        a.stl = p->stl;
        a.pen = p->pen;
        a.wid = p->wid;
        a.rgb = Module1.NativeToColor(p->rgb);
        a.lay = p->lay;
        a.grp = p->grp;
        a.iID = p->iID;
    }

    internal static void PutAppl(CApplicationData a, _applic* p)
    {
        p->id = a.id;
        p->flags = (int)a.flags;
        p->L1 = a.L1;
        p->L2 = a.L2;
    }

    internal static void GetAppl(_applic* p, CApplicationData a)
    {
        a.id = p->id;
        a.flags = (AppDataFlags)p->flags;
        a.L1 = p->L1;
        a.L2 = p->L2;
    }

    /// <summary>
    /// A string as a UTF-16 part; null stays null.
    /// </summary>
    internal ushort* Str(string s)
    {
        // A single-element Strs call, with no count wanted.
        return s == null ? null : this.Strs(new string[] { s }, null);
    }

    /// <summary>
    /// Strings one after the other, each NUL-terminated (null as empty); n gets their count.
    /// </summary>
    internal ushort* Strs(string[] a, uint* n)
    {
        if (a == null)
            return null;
        // Counts one terminator per entry. For example, {"ab", null} gives 3 + 1 = 4 characters,
        // or 8 bytes.
        long len = 0;
        foreach (string s in a)
            len += (s == null ? 0 : s.Length) + 1;
        ushort* p = (ushort*)this.Part(len * 2);
        ushort* q = p;
        foreach (string s in a)
        {
            if (s != null)
                foreach (char c in s)
                    *q++ = c;
            *q++ = 0;
        }
        // n may be null here; Points, PolyPts and Bytes write their count without this check.
        if (n != null)
            *n = (uint)a.Length;
        return p;
    }

    internal static string GetStr(ushort* p)
    {
        // Reads up to the first NUL character.
        return p == null ? null : new string((char*)p);
    }

    internal static string[] GetStrs(ushort* p, uint n)
    {
        if (p == null)
            return null;
        string[] a = new string[n];
        for (uint i = 0; i < n; i++)
        {
            // Each string ends at its NUL, and p then skips the string plus its terminator. For
            // "ab" followed by "", p moves 3 and then 1 characters.
            a[i] = new string((char*)p);
            p += a[i].Length + 1;
        }
        return a;
    }

    /// <summary>
    /// A string into an inline, zeroed buffer of cap characters; it keeps at most cap - 1.
    /// </summary>
    internal static void PutFixed(ushort* dst, int cap, string s)
    {
        // Stops at cap - 1 characters, so the last slot keeps the zero that terminates the string.
        // With cap 32, a 40-character name keeps 31 characters.
        for (int i = 0; s != null && i < s.Length && i < cap - 1; i++)
            dst[i] = s[i];
    }

    /// <summary>
    /// Points as x, y pairs; n gets their count.
    /// </summary>
    internal double* Points(CPoint2D[] a, uint* n)
    {
        if (a == null)
            return null;
        // 16 bytes per point, two doubles; GetPoints reads the same x, y order.
        double* p = (double*)this.Part(a.Length * 16L);
        for (int i = 0; i < a.Length; i++)
        {
            p[2 * i] = a[i].m_x;
            p[2 * i + 1] = a[i].m_y;
        }
        *n = (uint)a.Length;
        return p;
    }

    internal static CPoint2D[] GetPoints(double* p, uint n)
    {
        if (p == null)
            return null;
        CPoint2D[] a = new CPoint2D[n];
        for (uint i = 0; i < n; i++)
            a[i] = new CPoint2D(p[2 * i], p[2 * i + 1]);
        return a;
    }

    /// <summary>
    /// Polygon points as mpd, x, y triples; n gets their count.
    /// </summary>
    internal double* PolyPts(CPolyPt[] a, uint* n)
    {
        if (a == null)
            return null;
        // 24 bytes per point, three doubles; GetPolyPts hands them back to CPolyPt in the same
        // mpd, x, y order.
        double* p = (double*)this.Part(a.Length * 24L);
        for (int i = 0; i < a.Length; i++)
        {
            p[3 * i] = a[i].mpd;
            p[3 * i + 1] = a[i].pnt.m_x;
            p[3 * i + 2] = a[i].pnt.m_y;
        }
        *n = (uint)a.Length;
        return p;
    }

    internal static CPolyPt[] GetPolyPts(double* p, uint n)
    {
        if (p == null)
            return null;
        CPolyPt[] a = new CPolyPt[n];
        for (uint i = 0; i < n; i++)
            a[i] = new CPolyPt(p[3 * i], p[3 * i + 1], p[3 * i + 2]);
        return a;
    }

    internal byte* Bytes(byte[] a, uint* n)
    {
        if (a == null)
            return null;
        byte* p = (byte*)this.Part(a.Length);
        for (int i = 0; i < a.Length; i++)
            p[i] = a[i];
        *n = (uint)a.Length;
        return p;
    }

    internal static byte[] GetBytes(byte* p, uint n)
    {
        if (p == null)
            return null;
        byte[] a = new byte[n];
        for (uint i = 0; i < n; i++)
            a[i] = p[i];
        return a;
    }

    internal static void PutVal(CTxtVal v, _txtval* p)
    {
        p->w1 = v.w1;
        p->w2 = v.w2;
        p->dx = v.dx;
        p->dy = v.dy;
        p->sx = v.sx;
        p->ld = v.ld;
    }

    internal static CTxtVal GetVal(_txtval* p)
    {
        CTxtVal v = new CTxtVal();
        v.w1 = p->w1;
        v.w2 = p->w2;
        v.dx = p->dx;
        v.dy = p->dy;
        v.sx = p->sx;
        v.ld = p->ld;
        return v;
    }

    internal static void PutFnt(CTxtFnt f, _txtfnt* p)
    {
        // The font name is held inline in 32 characters, so at most 31 are kept.
        PutFixed(p->name, 32, f.name);
        p->charSet = f.CharSet;
        p->pitchAndFamily = f.PitchAndFamily;
        p->system = f.System;
        p->attribs = f.Attribs;
    }

    internal static CTxtFnt GetFnt(_txtfnt* p)
    {
        CTxtFnt f = new CTxtFnt();
        // Reads the inline name up to its NUL; PutFixed left one there when the buffer was zeroed.
        f.name = new string((char*)p->name);
        f.CharSet = p->charSet;
        f.PitchAndFamily = p->pitchAndFamily;
        f.System = p->system;
        f.Attribs = p->attribs;
        return f;
    }
}

/// <summary>
/// Like the other records that carry a hdr, the header comes first and the payload second, matching
/// the layout that Make and the casts to CMegaUnmanaged* assume.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedBitmap
{
    internal CMegaUnmanaged hdr;
    internal _bitmap data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedCircle
{
    internal CMegaUnmanaged hdr;
    internal _circle data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedCircleArc
{
    internal CMegaUnmanaged hdr;
    internal _arc data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedCrossHatch
{
    internal CMegaUnmanaged hdr;
    internal _xhatch data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedDimension
{
    internal CMegaUnmanaged hdr;
    internal _dimension data;
}

/// <summary>
/// A 20-byte block with no hdr, unlike the other records; its one declared field takes the first
/// byte and the Size attribute sets the rest.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CUnmanagedDrawInvObj3D
{
    private byte auc;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedDview
{
    internal CMegaUnmanaged hdr;
    internal _dview data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedEllipse
{
    internal CMegaUnmanaged hdr;
    internal _ellipse data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedEllipseArc
{
    internal CMegaUnmanaged hdr;
    internal _ellarc data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedEmbeddedFile
{
    internal CMegaUnmanaged hdr;
    internal _fembed data;
}

/// <summary>
/// This record has only the header, so sizeof(CUnmanagedEndMac) is sizeof(CMegaUnmanaged).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedEndMac
{
    internal CMegaUnmanaged hdr;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedLine
{
    internal CMegaUnmanaged hdr;
    internal _line data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedMacro
{
    internal CMegaUnmanaged hdr;
    internal _macro data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedMidLine
{
    internal CMegaUnmanaged hdr;
    internal _midlin data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedObj3D
{
    internal CMegaUnmanaged hdr;
    // the payload is the _Obj3D of cadhost.h: body handle and flags, 12 bytes
    internal long hdl;
    internal uint flags;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedPoint
{
    internal CMegaUnmanaged hdr;
    internal _point data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedPolyLine
{
    internal CMegaUnmanaged hdr;
    internal _polyln data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedPolygon
{
    internal CMegaUnmanaged hdr;
    internal _polygon data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedRtfText
{
    internal CMegaUnmanaged hdr;
    internal _rtftext data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedShowObj
{
    internal CMegaUnmanaged hdr;
    internal _shwobj data;
}

[StructLayout(LayoutKind.Sequential)]
internal struct CUnmanagedTextBlock
{
    internal CMegaUnmanaged hdr;
    internal _text data;
}
