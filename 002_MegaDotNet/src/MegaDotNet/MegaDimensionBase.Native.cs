/*
 * Moves a dimension between its managed fields and the host's dimension record. Initialize sets up
 * the text value, the font, the default attributes and the type code, and MakeMegaCadData writes
 * that stored type as the record's code, so the record carries whatever type Initialize was last
 * given. MakeMegaCadData and ResetFromMegaCadData mirror each other field by field: scalar values
 * are copied, the nine flags pass as bytes, and the value, font and strings go through
 * CMegaUnmanaged helpers. A field added to one method needs its counterpart in the other.
 */
namespace MegaDotNet
{
    public partial class CMegaDimensionBase
    {
        /// <summary>
        /// What the constructor leaves to the derived classes: the text values and font, the
        /// default attributes of the kind and the type.
        /// </summary>
        internal void Initialize(MegaType type)
        {
            // Any previous text value and font objects are replaced with new ones, not reset in
            // place.
            this.m_val = new CTxtVal();
            this.m_fnt = new CTxtFnt();
            // Reads the defaults into the existing attr object without creating one, so attr must
            // already exist when this runs; the kind passed in selects which defaults are read.
            this.attr.ReadDefaultAttributes(type);
            this.type = type;
        }

        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedDimension* r = CMegaUnmanaged.Make<CUnmanagedDimension>(this, this.type);
            // The value object is written into the record's embedded val field rather than being
            // pointed to.
            CMegaUnmanaged.PutVal(this.m_val, &r->data.val);
            r->data.tx = this.m_tx;
            r->data.ty = this.m_ty;
            r->data.dx1 = this.m_dx1;
            r->data.dy1 = this.m_dy1;
            r->data.dx2 = this.m_dx2;
            r->data.dy2 = this.m_dy2;
            r->data.x1 = this.m_x1;
            r->data.y1 = this.m_y1;
            r->data.x2 = this.m_x2;
            r->data.y2 = this.m_y2;
            r->data.x3 = this.m_x3;
            r->data.y3 = this.m_y3;
            r->data.x4 = this.m_x4;
            r->data.y4 = this.m_y4;
            r->data.a_hig = this.m_a_hig;
            r->data.a_wid = this.m_a_wid;
            r->data.a_qud = this.m_a_qud;
            r->data.a_rad = this.m_a_rad;
            r->data.a_len = this.m_a_len;
            r->data.value = this.m_value;
            r->data.len2 = this.m_len2;
            r->data.lenc = this.m_lenc;
            r->data.hlrgb = this.m_hlrgb;
            r->data.trgb = this.m_trgb;
            r->data.hlwid = this.m_hlwid;
            r->data.hlpen = this.m_hlpen;
            r->data.twid = this.m_twid;
            r->data.tpen = this.m_tpen;
            r->data.vpos = this.m_vpos;
            r->data.hpos = this.m_hpos;
            r->data.plft = this.m_plft;
            r->data.prgt = this.m_prgt;
            r->data.xyon = this.m_xyon;
            r->data.reli = this.m_reli;
            CMegaUnmanaged.PutFnt(this.m_fnt, &r->data.fnt);
            // The strings are placed through the header, with the address of nstr passed for their
            // count; the returned pointer goes into str.
            r->data.str = r->hdr.Strs(this.m_str, &r->data.nstr);
            // Each of the nine flags is stored as 1 or 0, and ResetFromMegaCadData reads any
            // nonzero byte back as true.
            r->data.nins = (byte)(this.m_nins ? 1 : 0);
            r->data.str2 = (byte)(this.m_str2 ? 1 : 0);
            r->data.para = (byte)(this.m_para ? 1 : 0);
            r->data.edit = (byte)(this.m_edit ? 1 : 0);
            r->data.insd = (byte)(this.m_insd ? 1 : 0);
            r->data.mbox = (byte)(this.m_mbox ? 1 : 0);
            r->data.arch = (byte)(this.m_arch ? 1 : 0);
            r->data.fill = (byte)(this.m_fill ? 1 : 0);
            r->data.ncut = (byte)(this.m_ncut ? 1 : 0);
            r->data.comm = this.m_comm;
            r->data.flag = this.m_flag;
            r->data.radk = this.m_radk;
            r->data.brac = this.m_brac;
            r->data.fase2 = this.m_fase2;
            r->data.fase = this.m_fase;
            r->data.dm = this.m_dm;
            r->data.hlcut = this.m_hlcut;
            r->data.txcut = this.m_txcut;
            r->data.pref = this.m_pref;
            r->data.post = this.m_post;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            // The base entity reset runs first; then the dimension fields are read from the record
            // that ent->data points to, in the same order they are written.
            base.ResetFromMegaCadData(ent);
            _dimension* p = (_dimension*)ent->data;
            // m_val here, and m_fnt below, are replaced by the objects that GetVal and GetFnt
            // return rather than filled in place.
            this.m_val = CMegaUnmanaged.GetVal(&p->val);
            this.m_tx = p->tx;
            this.m_ty = p->ty;
            this.m_dx1 = p->dx1;
            this.m_dy1 = p->dy1;
            this.m_dx2 = p->dx2;
            this.m_dy2 = p->dy2;
            this.m_x1 = p->x1;
            this.m_y1 = p->y1;
            this.m_x2 = p->x2;
            this.m_y2 = p->y2;
            this.m_x3 = p->x3;
            this.m_y3 = p->y3;
            this.m_x4 = p->x4;
            this.m_y4 = p->y4;
            this.m_a_hig = p->a_hig;
            this.m_a_wid = p->a_wid;
            this.m_a_qud = p->a_qud;
            this.m_a_rad = p->a_rad;
            this.m_a_len = p->a_len;
            this.m_value = p->value;
            this.m_len2 = p->len2;
            this.m_lenc = p->lenc;
            this.m_hlrgb = p->hlrgb;
            this.m_trgb = p->trgb;
            this.m_hlwid = p->hlwid;
            this.m_hlpen = p->hlpen;
            this.m_twid = p->twid;
            this.m_tpen = p->tpen;
            this.m_vpos = p->vpos;
            this.m_hpos = p->hpos;
            this.m_plft = p->plft;
            this.m_prgt = p->prgt;
            this.m_xyon = p->xyon;
            this.m_reli = p->reli;
            this.m_fnt = CMegaUnmanaged.GetFnt(&p->fnt);
            // GetStrs turns the record's str pointer and nstr count back into the managed string
            // array.
            this.m_str = CMegaUnmanaged.GetStrs(p->str, p->nstr);
            this.m_nins = p->nins != 0;
            this.m_str2 = p->str2 != 0;
            this.m_para = p->para != 0;
            this.m_edit = p->edit != 0;
            this.m_insd = p->insd != 0;
            this.m_mbox = p->mbox != 0;
            this.m_arch = p->arch != 0;
            this.m_fill = p->fill != 0;
            this.m_ncut = p->ncut != 0;
            this.m_comm = p->comm;
            this.m_flag = p->flag;
            this.m_radk = p->radk;
            this.m_brac = p->brac;
            this.m_fase2 = p->fase2;
            this.m_fase = p->fase;
            this.m_dm = p->dm;
            this.m_hlcut = p->hlcut;
            this.m_txcut = p->txcut;
            this.m_pref = p->pref;
            this.m_post = p->post;
        }
    }
}
