namespace MegaDotNet
{
    public partial class CMegaObj3D
    {
        /// <summary>
        /// The payload is the body handle and its flags.
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedObj3D* r = CMegaUnmanaged.Make<CUnmanagedObj3D>(this, MegaType.MT_OBJ3D);
            r->hdl = this.bHdl;
            r->flags = this.flags;
            return &r->hdr;
        }

        internal override unsafe void ResetFromMegaCadData(_entity* ent)
        {
            base.ResetFromMegaCadData(ent);
            byte* p = (byte*)ent->data;
            this.bHdl = *(long*)p;
            this.flags = *(uint*)(p + 8);
        }
    }
}
