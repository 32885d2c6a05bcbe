/*
 * Void handler taking a CSelNfyPara and returning nothing.
 */
namespace MegaDotNet
{
    public delegate void NF_SelEnt(CSelNfyPara para);
}
