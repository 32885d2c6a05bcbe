/*
 * Void handler taking a CAskWholeMacPara; unlike the callbacks, it returns no CB_Return.
 */
namespace MegaDotNet
{
    public delegate void NF_AskWholeMac(CAskWholeMacPara para);
}
