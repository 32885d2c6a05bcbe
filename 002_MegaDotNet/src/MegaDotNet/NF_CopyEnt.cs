/*
 * Void handler taking a CCopyEntPara, with no CB_Return to report back.
 */
namespace MegaDotNet
{
    public delegate void NF_CopyEnt(CCopyEntPara para);
}
