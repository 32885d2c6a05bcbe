/*
 * Callback taking a CEntInfo and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return EntInfoCallback(CEntInfo info, object objPara);
}
