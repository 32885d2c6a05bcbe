/*
 * Callback taking a CTrvObjSub and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return TraverseCallback(CTrvObjSub data, object objPara);
}
