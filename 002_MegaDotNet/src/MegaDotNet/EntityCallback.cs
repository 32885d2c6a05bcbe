/*
 * Callback taking a CMegaEntity and an untyped object, and answering with a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return EntityCallback(
        CMegaEntity ent, 
        object objPara);
}
