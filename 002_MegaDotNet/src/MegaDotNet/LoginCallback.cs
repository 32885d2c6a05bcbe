/*
 * Callback taking a CLoginInfo and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return LoginCallback(
        CLoginInfo info, 
        object objPara);
}
