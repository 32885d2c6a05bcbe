/*
 * Mutable holder for a ushort transparenz, an OpenGLdspMode dspMode and the flags fIgnElm, fRayNew
 * and fDraw2D. transparenz accepts any value from 0 to 65535 without a check, and a new instance
 * has every flag false and dspMode at the enum's zero value.
 */
namespace MegaDotNet
{
    //
    // Keep in sync with COpenGL.h and Megacalls.h
    //
    public class COpenGL
    {
        private ushort _transparenz;
        private OpenGLdspMode _dspMode;
        private bool _fIgnElm;
        private bool _fRayNew;
        private bool _fDraw2D;

        public ushort transparenz
        {
            get { return _transparenz; }
            set { _transparenz = value; }
        }

        public OpenGLdspMode dspMode {
            get { return _dspMode; }
            set { _dspMode = value;}
        }

        public bool fIgnElm{
            set{_fIgnElm = value;}
            get{return _fIgnElm;}
        } 

        public bool fRayNew {
            set{_fRayNew = value;}
            get{return _fRayNew;}
        }

        public bool fDraw2D {
            set{_fDraw2D = value; }
            get{return _fDraw2D;}
        }
    }
}
