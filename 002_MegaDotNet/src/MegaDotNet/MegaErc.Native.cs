/*
 * Converts ellipses and ellipse arcs between managed fields and the host's records. The arc record
 * repeats the ellipse fields xm, ym, ra, rb and an, and adds a1 and a2. Each reset runs the base
 * entity reset before reading ent->data.
 */
namespace MegaDotNet
{
    public partial class CMegaEllipse
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedEllipse* r = CMegaUnmanaged.Make<CUnmanagedEllipse>(this, MegaType.MT_ELLIPS);
            r->data.xm = this.m_pntCenter.m_x;
            r->data.ym = this.m_pntCenter.m_y;
            r->data.ra = this.m_ra;
            r->data.rb = this.m_rb;
            r->data.an = this.m_an;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _ellipse* p = (_ellipse*)ent->data;
            // The centre is rebuilt as a new CPoint2D from xm and ym; the remaining fields are
            // copied unchanged.
            this.m_pntCenter = new CPoint2D(p->xm, p->ym);
            this.m_ra = p->ra;
            this.m_rb = p->rb;
            this.m_an = p->an;
        }
    }

    public partial class CMegaEllipseArc
    {
        /// <summary>
        /// The record carries the ellipse arc's type code; the constructors give the entity the
        /// ellipse's.
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedEllipseArc* r = CMegaUnmanaged.Make<CUnmanagedEllipseArc>(this, MegaType.MT_E_ARC);
            r->data.xm = this.m_pntCenter.m_x;
            r->data.ym = this.m_pntCenter.m_y;
            r->data.ra = this.m_ra;
            r->data.rb = this.m_rb;
            r->data.an = this.m_an;
            r->data.a1 = this.m_a1;
            r->data.a2 = this.m_a2;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            // ent->data is read as an ellipse-arc record, so ent must hold one; the entity's type
            // code itself is not changed here.
            _ellarc* p = (_ellarc*)ent->data;
            this.m_pntCenter = new CPoint2D(p->xm, p->ym);
            this.m_ra = p->ra;
            this.m_rb = p->rb;
            this.m_an = p->an;
            this.m_a1 = p->a1;
            this.m_a2 = p->a2;
        }
    }
}
