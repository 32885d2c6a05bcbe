/*
 * Void handler taking a CMfyNfyPara; it returns nothing to its invoker.
 */
namespace MegaDotNet
{
    public delegate void NF_DelEnt(CMfyNfyPara para);
}
