/*
 * Pairs a CPolyPt array ppt with an ecs matrix. Unlike CAdf, the constructor creates neither, so
 * both start null.
 */
namespace MegaDotNet
{
    //
    // Keep in sync with MegaDotNetHelper.h and Megacalls.h
    //
    public class CSkinCurv
    {
        CPolyPt[] _ppt;
        CMat44 _ecs;

        public CPolyPt[] ppt
        {
            get { return _ppt; }
            set { _ppt = value; }
        }

        public CMat44 ecs
        {
            get { return _ecs; }
            set { _ecs = value; }
        }
    }
}
