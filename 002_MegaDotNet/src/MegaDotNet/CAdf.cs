/*
 * Holds the pol_lst integer array, the pnt_lst point array and the ecs matrix. Only ecs is created
 * by the constructor, so both arrays stay null until a caller sets them.
 */
namespace MegaDotNet
{
    public class CAdf
    {
        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h and Megacalls.h !!
        //
        int[] _pol_lst;
        CPoint3D[] _pnt_lst;
        CMat44 _ecs;
        public CAdf()
        {
            _ecs = new CMat44();
        }
        public int[] pol_lst
        {
            get { return _pol_lst; }
            set { _pol_lst = value; }
        }

        public CPoint3D[] pnt_lst
        {
            get { return _pnt_lst; }
            set { _pnt_lst = value; }
        }

        public CMat44 ecs
        {
            get { return _ecs; }
            set { _ecs = value; }
        }
    }
}
