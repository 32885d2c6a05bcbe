/*
 * Callback taking a CWSName and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return WorkSheetCallback(CWSName dta, object obj);
}
