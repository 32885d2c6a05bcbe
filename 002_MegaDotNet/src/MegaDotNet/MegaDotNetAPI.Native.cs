/*
 * Converts five entity kinds (macro, mid line, polygon, RTF text and the internal show object)
 * between managed fields and the host's records. Each MakeMegaCadData gets a typed record from
 * CMegaUnmanaged.Make with its type code and fills the data part, placing strings, point lists and
 * byte arrays through the record header. It then returns the header's address. Each
 * ResetFromMegaCadData calls the base reset first and then reads the same fields back from
 * ent->data, so the two methods of a class must stay in step.
 */
namespace MegaDotNet
{
    public partial class CMegaMacro
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedMacro* r = CMegaUnmanaged.Make<CUnmanagedMacro>(this, MegaType.MT_MACRO);
            // The name goes through the header as a single string, and the info lines go as a list
            // with their count in ninfo.
            r->data.name = r->hdr.Str(this.m_name);
            r->data.info = r->hdr.Strs(this.m_info, &r->data.ninfo);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _macro* p = (_macro*)ent->data;
            this.m_name = CMegaUnmanaged.GetStr(p->name);
            this.m_info = CMegaUnmanaged.GetStrs(p->info, p->ninfo);
        }
    }

    public partial class CMegaMidLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedMidLine* r = CMegaUnmanaged.Make<CUnmanagedMidLine>(this, MegaType.MT_MIDLIN);
            r->data.x = this.m_mpt.m_x;
            r->data.y = this.m_mpt.m_y;
            r->data.cLen = this.m_cLen;
            r->data.sLen = this.m_sLen;
            r->data.lLen = this.m_lLen;
            r->data.rad = this.m_rad;
            r->data.radC = this.m_radC;
            r->data.phi = this.m_phi;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _midlin* p = (_midlin*)ent->data;
            this.m_mpt = new CPoint2D(p->x, p->y);
            this.m_cLen = p->cLen;
            this.m_sLen = p->sLen;
            this.m_lLen = p->lLen;
            this.m_rad = p->rad;
            this.m_radC = p->radC;
            this.m_phi = p->phi;
        }
    }

    public partial class CMegaPolygon
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            // This record is written with the MT_SPLINE type code, and its point list goes through
            // the header with the count in n.
            CUnmanagedPolygon* r = CMegaUnmanaged.Make<CUnmanagedPolygon>(this, MegaType.MT_SPLINE);
            r->data.pnt = r->hdr.Points(this.m_pnt, &r->data.n);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _polygon* p = (_polygon*)ent->data;
            this.m_pnt = CMegaUnmanaged.GetPoints(p->pnt, p->n);
        }
    }

    public partial class CMegaRtfText
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedRtfText* r = CMegaUnmanaged.Make<CUnmanagedRtfText>(this, MegaType.MT_RTFTXT);
            r->data.x = this.m_topLeft.m_x;
            r->data.y = this.m_topLeft.m_y;
            r->data.tx = this.m_topline.m_x;
            r->data.ty = this.m_topline.m_y;
            r->data.lx = this.m_leftsideDown.m_x;
            r->data.ly = this.m_leftsideDown.m_y;
            r->data.fac1 = this.m_fac1;
            r->data.fac2 = this.m_fac2;
            // The raw content bytes go through the header, with their length written to size.
            r->data.data = r->hdr.Bytes(this.m_data, &r->data.size);
            r->data.flags = (uint)this.m_flags;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _rtftext* p = (_rtftext*)ent->data;
            this.m_topLeft = new CPoint2D(p->x, p->y);
            // The top-line and left-side values come back as CVector2D, while the corner comes
            // back as a CPoint2D.
            this.m_topline = new CVector2D(p->tx, p->ty);
            this.m_leftsideDown = new CVector2D(p->lx, p->ly);
            this.m_fac1 = p->fac1;
            this.m_fac2 = p->fac2;
            this.m_data = CMegaUnmanaged.GetBytes(p->data, p->size);
            this.m_flags = (MegaRtfTextFlags)p->flags;
        }
    }

    internal partial class CMegaShowObj
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedShowObj* r = CMegaUnmanaged.Make<CUnmanagedShowObj>(this, MegaType.MT_SHWOBJ);
            // The 12 matrix values are taken row by row from a 4-by-3 block of m_tmat, where i / 3
            // is the row and i % 3 the column; for example, i = 7 reads m_tmat[2, 1]. m_tmat
            // therefore needs at least four rows and three columns.
            for (int i = 0; i < 12; i++)
            {
                r->data.tmat[i] = this.m_tmat[i / 3, i % 3];
            }
            r->data.fname = r->hdr.Str(this.m_fname);
            r->data.ptr = r->hdr.Bytes(this.m_ptr, &r->data.nptr);
            if (this.m_data != null)
            {
                // Four bytes per uint are requested, computed as a long so that a large array
                // length cannot overflow int. When m_data is null, data and ndata keep whatever
                // Make left in them.
                r->data.data = (uint*)r->hdr.Part(this.m_data.Length * 4L);
                r->data.ndata = (uint)this.m_data.Length;
                for (int i = 0; i < this.m_data.Length; i++)
                {
                    r->data.data[i] = this.m_data[i];
                }
            }
            r->data.typ = this.m_typ;
            r->data.flags = this.m_flags;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _shwobj* p = (_shwobj*)ent->data;
            for (int i = 0; i < 12; i++)
            {
                this.m_tmat[i / 3, i % 3] = p->tmat[i];
            }
            this.m_fname = CMegaUnmanaged.GetStr(p->fname);
            this.m_ptr = CMegaUnmanaged.GetBytes(p->ptr, p->nptr);
            // Cleared first so that a record without data does not leave the array from an earlier
            // reset in place.
            this.m_data = null;
            if (p->data != null)
            {
                this.m_data = new uint[p->ndata];
                for (uint i = 0; i < p->ndata; i++)
                {
                    this.m_data[i] = p->data[i];
                }
            }
            this.m_typ = p->typ;
            this.m_flags = p->flags;
        }
    }
}
