/*
 * Converts a circle arc between its managed fields and the host's native record. Writing fills the
 * CUnmanagedCircleArc data, and reading takes the entity's data as an _arc.
 */
namespace MegaDotNet
{
    public partial class CMegaCircleArc
    {
        /// <summary>
        /// The record carries the circle arc's type code; the constructors give the entity the
        /// circle's.
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedCircleArc* r = CMegaUnmanaged.Make<CUnmanagedCircleArc>(this, MegaType.MT_C_ARC);
            r->data.xm = this.pntField.m_x;
            r->data.ym = this.pntField.m_y;
            r->data.rd = this.dRadiusField;
            r->data.a1 = this.a1Field;
            r->data.a2 = this.a2Field;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _arc* p = (_arc*)ent->data;
            // The centre becomes a new CPoint2D built from xm and ym rather than an update of the
            // old point.
            this.pntField = new CPoint2D(p->xm, p->ym);
            this.dRadiusField = p->rd;
            this.a1Field = p->a1;
            this.a2Field = p->a2;
        }
    }
}
