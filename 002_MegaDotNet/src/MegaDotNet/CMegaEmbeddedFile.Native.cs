/*
 * Converts an embedded-file entity between its managed fields and the host's native record. oname
 * and the file name travel as strings, written through Str and read back through GetStr, and the
 * flags travel as a plain value.
 */
namespace MegaDotNet
{
    public partial class CMegaEmbeddedFile
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedEmbeddedFile* r = CMegaUnmanaged.Make<CUnmanagedEmbeddedFile>(this, MegaType.MT_FEMBED);
            r->data.oname = r->hdr.Str(this.onameField);
            r->data.fname = r->hdr.Str(this.m_fname);
            r->data.flags = this.flagsField;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _fembed* p = (_fembed*)ent->data;
            this.onameField = CMegaUnmanaged.GetStr(p->oname);
            this.m_fname = CMegaUnmanaged.GetStr(p->fname);
            this.flagsField = p->flags;
        }
    }
}
