namespace MegaDotNet
{
    public partial class CLin3D
    {
        /// <summary>
        /// Creates the 3D line in the drawing; the host makes it a line entity. Without attributes
        /// it gets the host's defaults for a line, without application data none. Returns the new
        /// id, 0 on failure.
        /// </summary>
        public unsafe uint CreateLin3D(CMegaAttributes attr, CApplicationData appl)
        {
            _lin3D lin;
            lin.x1 = this._pntStart.m_x;
            lin.y1 = this._pntStart.m_y;
            lin.z1 = this._pntStart.m_z;
            lin.x2 = this._pntEnd.m_x;
            lin.y2 = this._pntEnd.m_y;
            lin.z2 = this._pntEnd.m_z;
            _attribs a = default;
            _applic ap = default;
            if (attr != null)
            {
                CMegaUnmanaged.PutAttribs(attr, &a);
            }
            if (appl != null)
            {
                CMegaUnmanaged.PutAppl(appl, &ap);
            }
            return Module1.CreateLin3D(&lin, attr != null ? &a : null, appl != null ? &ap : null);
        }
    }
}
