/*
 * Mutable holder for five integers: wid, hgt, xPPM, yPPM and bitcnt. No property validates its
 * value, so zero or negative sizes pass through unchanged, and a new instance starts with every
 * field at 0.
 */
namespace MegaDotNet
{
    //
    // Keep in sync with CBmpInfo.h and Megacalls.h
    //
    public class CBmpInfo
    {
        private int _wid;
        private int _hgt;
        private int _xPPM;
        private int _yPPM;
        private int _bitcnt;

        public int wid
        {
            get { return _wid; }
            set { _wid = value; }
        }

        public int hgt
        {
            get { return _hgt; }
            set { _hgt = value; }
        }

        public int xPPM
        {
            get { return _xPPM; }
            set { _xPPM = value; }
        }

        public int yPPM
        {
            get { return _yPPM; }
            set { _yPPM = value; }
        }

        public int bitcnt
        {
            get { return _bitcnt; }
            set { _bitcnt = value; }
        }
				
    }
}
