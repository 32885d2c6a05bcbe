namespace MegaDotNet
{
    //
    // hidden Line segments for hid module
    //
    public class CHid2DSeg
    {
        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
        CMegaEntity _ent;
        /// <summary>
        /// The fields mirror a native struct, so field order and types must match the declaration
        /// named above; reorder them only together with that header.
        /// </summary>
        CMegaObj3D _obj3D;
        bool _vis;

        public CMegaEntity ent { get { return _ent; } set { _ent = value; } }
        public CMegaObj3D obj3D { get { return _obj3D; } set { _obj3D = value; } }
        public bool vis { set { _vis = value; } get { return _vis; } }
    }
}
