/*
 * Converts a polyline between its managed fields and the host's polyline record in both
 * directions, using the same field pairs each way, so a field added to one method must also be
 * added to the other.
 */
namespace MegaDotNet
{
    public partial class CMegaPolyLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedPolyLine* r = CMegaUnmanaged.Make<CUnmanagedPolyLine>(this, MegaType.MT_POLYLN);
            r->data.a_hig = this.a_higField;
            r->data.a_wid = this.a_widField;
            r->data.a_qud = this.a_quaField;
            r->data.a_rad = this.a_radField;
            // Exactly four entries of m_rec are copied, so m_rec must hold at least four.
            for (int i = 0; i < 4; i++)
            {
                r->data.rec[i] = this.m_rec[i];
            }
            // The point list is placed through the record header, and the address of n is passed
            // so that the point count lands in the record.
            r->data.ppt = r->hdr.PolyPts(this.pptField, &r->data.n);
            r->data.fArea = this.fAreaField;
            r->data.fnFrame = this.fnFrameField;
            r->data.atype = this.a_typeField;
            r->data.afill = this.a_fillField;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _polyln* p = (_polyln*)ent->data;
            this.a_higField = p->a_hig;
            this.a_widField = p->a_wid;
            this.a_quaField = p->a_qud;
            this.a_radField = p->a_rad;
            for (int i = 0; i < 4; i++)
            {
                this.m_rec[i] = p->rec[i];
            }
            // Rebuilds the managed point list from the record's ppt pointer and its count n.
            this.pptField = CMegaUnmanaged.GetPolyPts(p->ppt, p->n);
            this.fAreaField = p->fArea;
            this.fnFrameField = p->fnFrame;
            this.a_typeField = p->atype;
            this.a_fillField = p->afill;
        }
    }
}
