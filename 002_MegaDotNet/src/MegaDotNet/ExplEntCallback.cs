/*
 * Callback taking a CExplEnt and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return ExplEntCallback(
        CExplEnt data, 
        object objPara);
}
