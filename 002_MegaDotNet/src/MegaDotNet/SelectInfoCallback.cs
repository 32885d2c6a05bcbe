/*
 * Callback taking a CSelectInfo and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return SelectInfoCallback(CSelectInfo info, object objPara);
}
