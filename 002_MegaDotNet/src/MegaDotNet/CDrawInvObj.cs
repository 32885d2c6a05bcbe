/*
 * Carries the state of an inverse drawing and ends it on Dispose. Free copies the internal fields
 * ptr, i, padMousePoint, stl, rgb and wid into a _DrawInvObj struct and passes its address to
 * Module1.EndDrawInvObj3D, then sets m_bDisposed. Because the flag is true after that call,
 * further Dispose calls do nothing.
 */
using System;

namespace MegaDotNet
{
    public partial class CDrawInvObj : IDisposable
    {
        CPoint3D _pnt;

        public CDrawInvObj() 
        {
            // Starting as disposed means a fresh instance never calls EndDrawInvObj3D; only an
            // instance whose m_bDisposed was set false reaches the end call.
            m_bDisposed = true;
            _pnt = new CPoint3D();
        }
        internal Int64 ptr;
        internal UInt32 i;
        internal Int64 padMousePoint;
        internal Int16 stl;
        internal Int32 rgb;
        internal Int16 wid;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
        public CPoint3D pnt
        {
            set { _pnt = value; }
            get { return _pnt; }
        }


        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                Free();
            }
        }
        /// <summary>
        /// Ends the inverse drawing in the host, once.
        /// </summary>
        unsafe void Free()
        {
            if (!m_bDisposed)
            {
                _DrawInvObj d;
                d.ptr = ptr;
                d.i = i;
                d.padMousePoint = padMousePoint;
                d.stl = stl;
                d.rgb = rgb;
                d.wid = wid;
                Module1.EndDrawInvObj3D(&d);
                m_bDisposed = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        internal bool m_bDisposed;
    };
}
