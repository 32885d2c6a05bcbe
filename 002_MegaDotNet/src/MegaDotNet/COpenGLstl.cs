/*
 * Mutable holder like COpenGL, but with OpenGLShiny shiny and OpenGLdspStl dspStl in place of
 * fRayNew and fDraw2D. The UInt16 property and the ushort field are the same type, so transparenz
 * passes straight through unchanged, and every enum field starts at its zero value.
 */
using System;

namespace MegaDotNet
{
    //
    // Keep in sync with COpenGL.h and Megacalls.h
    //
    public class COpenGLstl
    {
        private ushort _transparenz;
        private OpenGLdspMode _dspMode;
        private OpenGLShiny _shiny;
        private OpenGLdspStl _dspStl;
        private bool _fIgnElm;

        public UInt16 transparenz
        {
            get { return _transparenz; }
            set { _transparenz = value; }
        }
        public OpenGLdspMode dspMode
        {
            get { return _dspMode; }
            set { _dspMode = value; }
        }
        public OpenGLShiny shiny {
            get { return _shiny; }
            set { _shiny = value; }
        } 
        public OpenGLdspStl dspStl {
            get { return _dspStl; }
            set { _dspStl = value; }
         }

        public bool fIgnElm {
            get { return _fIgnElm; }
            set { _fIgnElm = value; }
        }
    }
}
