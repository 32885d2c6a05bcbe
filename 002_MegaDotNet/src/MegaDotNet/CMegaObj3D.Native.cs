/*
 * Converts a 3D object between its managed form and the host's record in both directions. The
 * record carries only the body handle and the flags, and reading a record back runs the base
 * entity reset first.
 */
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
            _Obj3D* p = (_Obj3D*)ent->data;
            this.bHdl = p->hdl;
            this.flags = p->flags;
        }
    }
}
