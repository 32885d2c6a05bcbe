/*
 * Mutable holder for five boolean switches (fFluent, fSmart, fRibHide, fQatDown and fDlg) and one
 * byte, style. Each property reads and writes its backing field directly with no validation, and a
 * new instance has every flag false.
 */
namespace MegaDotNet
{
    //
    // Keep in sync with CApStl.h and Megacalls.h
    //
    public class CAppStl
    {
        private bool _fFluent;
        private bool _fSmart;
        /// <summary>
        /// style is a byte, so any value from 0 to 255 is stored unchecked, and it starts at 0.
        /// </summary>
        private byte _style;
        private bool _fRibHide;
        private bool _fQatDown;
        private bool _fDlg;

        public bool fFluent
        {
            get { return _fFluent; }
            set { _fFluent = value; }
        }

        public bool fSmart
        {
            get { return _fSmart; }
            set { _fSmart = value; }
        }

        public byte style
        {
            get { return _style; }
            set { _style = value; }
        }
		
        public bool fRibHide
        {
            get { return _fRibHide; }
            set { _fRibHide = value; }
        }

        public bool fQatDown
        {
            get { return _fQatDown; }
            set { _fQatDown = value; }
        }
		
        public bool fDlg
        {
            get { return _fDlg; }
            set { _fDlg = value; }
        }
    }
}
