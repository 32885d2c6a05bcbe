/*
 * Converts a circle between its managed fields and the host's native circle record.
 */
namespace MegaDotNet
{
    public partial class CMegaCircle
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedCircle* r = CMegaUnmanaged.Make<CUnmanagedCircle>(this, MegaType.MT_CIRCLE);
            r->data.xm = this.m_pntCenter.m_x;
            r->data.ym = this.m_pntCenter.m_y;
            r->data.rd = this.m_rd;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            // Calls the base first, then assigns a new CPoint2D as the centre, so a point object
            // shared with the old centre is left unchanged.
            base.ResetFromMegaCadData(ent);
            _circle* p = (_circle*)ent->data;
            this.m_pntCenter = new CPoint2D(p->xm, p->ym);
            this.m_rd = p->rd;
        }
    }
}
