/*
 * Callback taking a CSelectInfoPt and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return SelectInfoPtCallback(CSelectInfoPt info, object objPara);
}
