/*
 * Converts a bitmap entity between its managed fields and the host's native bitmap record. The
 * caller frees the record that MakeMegaCadData returns, as CreateEntity does with
 * CMegaUnmanaged.Free.
 */
namespace MegaDotNet
{
    public partial class CMegaBitmap
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedBitmap* r = CMegaUnmanaged.Make<CUnmanagedBitmap>(this, MegaType.MT_BITMAP);
            for (int i = 0; i < 6; i++)
            {
                r->data.box[i] = this.m_box[i];
            }
            r->data.flags = this.flagsField;
            // The name goes into a fixed buffer of 256 characters. When it is read back, the
            // string ends at the first null character.
            CMegaUnmanaged.PutFixed(r->data.fname, 256, this.fnameField);
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            _bitmap* p = (_bitmap*)ent->data;
            for (int i = 0; i < 6; i++)
            {
                this.m_box[i] = p->box[i];
            }
            this.flagsField = p->flags;
            this.fnameField = new string((char*)p->fname);
        }
    }
}
