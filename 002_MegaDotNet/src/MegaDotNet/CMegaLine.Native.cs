/*
 * Converts a line between its managed start and end points and the host's native line record,
 * where x1 and y1 hold the start and x2 and y2 hold the end.
 */
namespace MegaDotNet
{
    public partial class CMegaLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedLine* r = CMegaUnmanaged.Make<CUnmanagedLine>(this, MegaType.MT_LINE);
            r->data.x1 = this.m_pntStart.m_x;
            r->data.y1 = this.m_pntStart.m_y;
            r->data.x2 = this.m_pntEnd.m_x;
            r->data.y2 = this.m_pntEnd.m_y;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            // After the base call, both points are replaced by new CPoint2D objects.
            base.ResetFromMegaCadData(ent);
            _line* p = (_line*)ent->data;
            this.m_pntStart = new CPoint2D(p->x1, p->y1);
            this.m_pntEnd = new CPoint2D(p->x2, p->y2);
        }
    }
}
