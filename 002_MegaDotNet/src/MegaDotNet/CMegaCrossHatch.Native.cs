/*
 * Converts a cross hatch between its managed fields and the host's native hatch record, including
 * the name string and the polygon points the record refers to.
 */
namespace MegaDotNet
{
    public partial class CMegaCrossHatch
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedCrossHatch* r = CMegaUnmanaged.Make<CUnmanagedCrossHatch>(this, MegaType.MT_XHATCH);
            r->data.fac = this.facField;
            r->data.phi = this.phiField;
            r->data.vx = this.m_vec.m_x;
            r->data.vy = this.m_vec.m_y;
            // All four rec values are copied one by one, and the same four are read back below.
            for (int i = 0; i < 4; i++)
            {
                r->data.rec[i] = this.m_rec[i];
            }
            r->data.nam = r->hdr.Str(this.namField);
            // PolyPts writes the point count into n through its pointer, and reading passes that
            // same n to GetPolyPts, so these two fields stay paired.
            r->data.ppt = r->hdr.PolyPts(this.pptField, &r->data.n);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _xhatch* p = (_xhatch*)ent->data;
            this.facField = p->fac;
            this.phiField = p->phi;
            this.m_vec.m_x = p->vx;
            this.m_vec.m_y = p->vy;
            for (int i = 0; i < 4; i++)
            {
                this.m_rec[i] = p->rec[i];
            }
            this.namField = CMegaUnmanaged.GetStr(p->nam);
            this.pptField = CMegaUnmanaged.GetPolyPts(p->ppt, p->n);
        }
    }
}
