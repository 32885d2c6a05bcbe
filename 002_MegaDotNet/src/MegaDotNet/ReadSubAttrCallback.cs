/*
 * Callback taking a CSubAttr and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return ReadSubAttrCallback(CSubAttr attr,
        object objPara);
}
