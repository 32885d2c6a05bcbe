/*
 * Copies a point's position and symbol settings into the host's point record and back again. The
 * reset runs the base entity reset before it reads the point fields.
 */
namespace MegaDotNet
{
    public partial class CMegaPoint
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedPoint* r = CMegaUnmanaged.Make<CUnmanagedPoint>(this, MegaType.MT_POINT);
            r->data.x = this.m_pnt.m_x;
            r->data.y = this.m_pnt.m_y;
            r->data.size = this.m_sym.size;
            r->data.pntType = (ushort)this.m_sym.pntType;
            r->data.perc = this.m_sym.perc;
            // Stored as 1 or 0; on reading back, any nonzero byte counts as true, and pntType
            // passes through ushort in both directions.
            r->data.fAbs = (byte)(this.m_sym.fAbs ? 1 : 0);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _point* p = (_point*)ent->data;
            this.m_pnt = new CPoint2D(p->x, p->y);
            this.m_sym.size = p->size;
            this.m_sym.pntType = (PointSymbolType)p->pntType;
            this.m_sym.perc = p->perc;
            this.m_sym.fAbs = p->fAbs != 0;
        }
    }
}
