/*
 * Holds the vectors Xvec, Yvec and dir, the point eyepos, the distances dist_front and
 * dist_behind, and five flags. The constructor is internal, so only code in this assembly creates
 * instances. It allocates every vector and the point, so none of them is null at first. Setters
 * accept null and any value, and no relation between the flags or between the distances is
 * enforced.
 */
namespace MegaDotNet
{
    //
    // Project_Para
    //
    public class CProjPara
    {
        CVector3D _Xvec;
        CVector3D _Yvec;
        CVector3D _dir;
        CPoint3D _eyepos;
        /// <summary>
        /// dist_front and dist_behind start at 0 and accept any double, negatives included.
        /// </summary>
        double _dist_front;
        double _dist_behind;
        bool _fperspective;
        bool _fparallel;
        bool _fhid;
        bool _fclp_front;
        bool _fclp_behind;


        internal CProjPara()
        {
            _Xvec = new CVector3D();
            _Yvec = new CVector3D();
            _dir = new CVector3D();
            _eyepos = new CPoint3D();
        }

        public CVector3D Xvec { get { return _Xvec; } set { _Xvec = value; } }
        public CVector3D Yvec { get { return _Yvec; } set { _Yvec = value; } }
        public CVector3D dir { get { return _dir; } set { _dir = value; } }
        public CPoint3D eyepos { get { return _eyepos; } set { _eyepos = value; } }
        public double dist_front { get { return _dist_front; } set { _dist_front = value; } }
        public double dist_behind { get { return _dist_behind; } set { _dist_behind = value; } }
        public bool fperspective { get { return _fperspective; } set { _fperspective = value; } }
        public bool fparallel { get { return _fparallel; } set { _fparallel = value; } }
        public bool fhid { get { return _fhid; } set { _fhid = value; } }
        public bool fclp_front { get { return _fclp_front; } set { _fclp_front = value; } }
        public bool fclp_behind { get { return _fclp_behind; } set { _fclp_behind = value; } }
    };
}
