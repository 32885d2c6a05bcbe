/*
 * Converts text lines and text blocks, which share CMegaTextBase, between managed fields and one
 * host text record. Initialize creates fresh attributes filled with the defaults for the given
 * kind and records that kind, which MakeMegaCadData later writes as the record's type code. Both
 * conversions tell the two kinds apart at run time and move the strings accordingly.
 */
namespace MegaDotNet
{
    public partial class CMegaTextBase
    {
        /// <summary>
        /// What the constructor leaves to the derived classes: the attributes (with the defaults of
        /// the kind) and the type.
        /// </summary>
        internal void Initialize(MegaType type)
        {
            this.attr = new CMegaAttributes();
            this.attr.ReadDefaultAttributes(type);
            this.type = type;
        }

        /// <summary>
        /// One record for both kinds: a text line sends its string, a text block its strings.
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedTextBlock* r = CMegaUnmanaged.Make<CUnmanagedTextBlock>(this, this.type);
            CMegaUnmanaged.PutVal(this.m_val, &r->data.val);
            r->data.x = this.m_pntStart.m_x;
            r->data.y = this.m_pntStart.m_y;
            r->data.dx1 = this.m_dx1;
            r->data.dy1 = this.m_dy1;
            r->data.dx2 = this.m_dx2;
            r->data.dy2 = this.m_dy2;
            CMegaUnmanaged.PutFnt(this.m_fnt, &r->data.fnt);
            CMegaTextLine line = this as CMegaTextLine;
            // A line's single string is wrapped in a one-element array. Any object that is neither
            // a CMegaTextLine nor a CMegaTextBlock makes the cast throw InvalidCastException.
            string[] strs = line != null ? new string[] { line.str } : ((CMegaTextBlock)this).astr;
            r->data.str = r->hdr.Strs(strs, &r->data.nstr);
            r->data.fIns = this.m_fIns;
            r->data.fDrg = this.m_fDrg;
            r->data.fFmt = this.m_fFmt;
            r->data.fVar = this.m_fVar;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _text* p = (_text*)ent->data;
            this.m_val = CMegaUnmanaged.GetVal(&p->val);
            this.m_pntStart = new CPoint2D(p->x, p->y);
            this.m_dx1 = p->dx1;
            this.m_dy1 = p->dy1;
            this.m_dx2 = p->dx2;
            this.m_dy2 = p->dy2;
            this.m_fnt = CMegaUnmanaged.GetFnt(&p->fnt);
            string[] strs = CMegaUnmanaged.GetStrs(p->str, p->nstr);
            CMegaTextLine line = this as CMegaTextLine;
            if (line != null)
            {
                // A line keeps only the first string; with a null or empty list it gets null, and
                // any further strings are dropped.
                line.str = strs != null && strs.Length > 0 ? strs[0] : null;
            }
            else
            {
                ((CMegaTextBlock)this).astr = strs;
            }
            this.m_fIns = p->fIns;
            this.m_fDrg = p->fDrg;
            this.m_fFmt = p->fFmt;
            this.m_fVar = p->fVar;
        }
    }
}
