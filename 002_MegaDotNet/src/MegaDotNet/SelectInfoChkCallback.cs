/*
 * Callback taking a CSelectInfoChk and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return SelectInfoChkCallback(CSelectInfoChk info, object objPara);
}
