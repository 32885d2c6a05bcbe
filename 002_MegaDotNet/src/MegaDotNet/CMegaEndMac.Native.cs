namespace MegaDotNet
{
    public partial class CMegaEndMac
    {
        /// <summary>
        /// Only the common part; the record has no payload. The base ResetFromMegaCadData reads all
        /// there is.
        /// </summary>
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            CUnmanagedEndMac* r = CMegaUnmanaged.Make<CUnmanagedEndMac>(this, MegaType.MT_ENDMAC);
            r->hdr.ent.data = Module1.EndMacData(r);
            return &r->hdr;
        }
    }
}
