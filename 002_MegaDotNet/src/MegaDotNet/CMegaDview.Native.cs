/*
 * Converts a drawing view between its managed fields and the host's native view record. The layer
 * and group bits are the only part whose shape differs between the two sides.
 */
namespace MegaDotNet
{
    public partial class CMegaDview
    {
        /// <summary>
        /// The layer and group bits travel as one block of 8192 + 8192 bytes, none when both are
        /// unset (every bit reads as set then).
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedDview* r = CMegaUnmanaged.Make<CUnmanagedDview>(this, MegaType.MT_DVIEW);
            // rec holds the lower-left x and y, then the upper-right x and y, and reading rebuilds
            // the rectangle from the same indices.
            r->data.rec[0] = this.m_rec.pntLowerLeft.m_x;
            r->data.rec[1] = this.m_rec.pntLowerLeft.m_y;
            r->data.rec[2] = this.m_rec.pntUpperRight.m_x;
            r->data.rec[3] = this.m_rec.pntUpperRight.m_y;
            r->data.mx = this.m_mpt.m_x;
            r->data.my = this.m_mpt.m_y;
            r->data.fac = this.m_fac;
            r->data.ppt = r->hdr.PolyPts(this.m_ppt, &r->data.n);
            if (this.m_pLay.m_aBits != null || this.m_pGrp.m_aBits != null)
            {
                // Layer bits take the first 8192 bytes and group bits the second 8192, and a side
                // without bits is filled with 0xFF. For example, with only layer bits set the
                // block holds 8192 copied bytes and then 8192 bytes of 0xFF. Those come back as a
                // group array rather than null.
                r->data.bits = (byte*)r->hdr.Part(16384);
                for (int i = 0; i < 8192; i++)
                {
                    r->data.bits[i] = this.m_pLay.m_aBits != null ? this.m_pLay.m_aBits[i] : (byte)0xFF;
                    r->data.bits[8192 + i] = this.m_pGrp.m_aBits != null ? this.m_pGrp.m_aBits[i] : (byte)0xFF;
                }
            }
            r->data.ktyp = (byte)this.m_ktyp;
            r->data.noFrm = (byte)(this.m_noFrm ? 1 : 0);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _dview* p = (_dview*)ent->data;
            this.m_rec = new CMegaRect();
            this.m_rec.pntLowerLeft = new CPoint2D(p->rec[0], p->rec[1]);
            this.m_rec.pntUpperRight = new CPoint2D(p->rec[2], p->rec[3]);
            this.m_mpt = new CPoint2D(p->mx, p->my);
            this.m_fac = p->fac;
            this.m_ppt = CMegaUnmanaged.GetPolyPts(p->ppt, p->n);
            this.m_pLay = new CGroupLayerBits();
            this.m_pGrp = new CGroupLayerBits();
            // Without a block, both bit sets stay as fresh CGroupLayerBits objects with nothing
            // assigned to m_aBits.
            if (p->bits != null)
            {
                this.m_pLay.m_aBits = CMegaUnmanaged.GetBytes(p->bits, 8192);
                this.m_pGrp.m_aBits = CMegaUnmanaged.GetBytes(p->bits + 8192, 8192);
            }
            this.m_ktyp = (DviewType)p->ktyp;
            this.m_noFrm = p->noFrm != 0;
        }
    }
}
