/*
 * Callback given a CMegaTextBase, a CPolyPt array and an untyped object; it returns a CB_Return.
 */
namespace MegaDotNet
{
    public delegate CB_Return TextOutlineCallback(
        CMegaTextBase txt, 
        CPolyPt[] ppt, 
        object objPara);
}
