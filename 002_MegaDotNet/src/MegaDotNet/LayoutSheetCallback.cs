/*
 * Callback taking a CLayoutDta and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return LayoutSheetCallback(
        CLayoutDta dta, 
        object obj);
}
