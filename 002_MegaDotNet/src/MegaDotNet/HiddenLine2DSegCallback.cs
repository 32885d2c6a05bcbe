/*
 * Callback taking a CHid2DSeg and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return HiddenLine2DSegCallback(
        CHid2DSeg seg,
        object obj);
}
