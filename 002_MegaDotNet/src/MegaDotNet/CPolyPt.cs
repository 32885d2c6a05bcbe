
namespace MegaDotNet
{
    /// <summary>
    /// Polyline point
    /// </summary>
    public class CPolyPt
    {
        /// <summary>
        /// mpd is stored as given. A NaN here makes IsJump true.
        /// </summary>
        public CPolyPt(double mpd, double x, double y)
        {
            this.m_mpd = mpd;
            this.m_pnt = new CPoint2D(x, y);
        }

        /// <summary>
        /// Copies the point too, so the two CPolyPt objects do not share a CPoint2D. A null ppt or
        /// a null ppt.pnt throws.
        /// </summary>
        public CPolyPt(CPolyPt ppt)
        {
            this.m_mpd = ppt.m_mpd;
            this.m_pnt = new CPoint2D(ppt.m_pnt);
        }

        public CPolyPt(double mpd, CPoint2D pnt)
        {
            this.m_mpd = mpd;
            this.m_pnt = new CPoint2D(pnt);
        }

        public CPolyPt()
        {
            this.m_mpd = 0;
            this.m_pnt = new CPoint2D();
        }

        public override string ToString()
        {
            return Module1.FormatDouble(this.m_mpd) + ", " + this.m_pnt.ToString();
        }

        /// <summary>
        /// is it a jump ?
        /// </summary>
        /// <returns></returns>
        public bool IsJump()
        {
            // NaN is the jump marker. It must be tested with IsNaN, because NaN == NaN is false.
            return double.IsNaN(this.m_mpd);
        }

        /// <summary>
        /// Gets or sets the muliplicator - equivalent to the CSpiral in 'degree'
        /// </summary>
        public double mpd
        {
            get
            {
                return this.m_mpd;
            }
            set
            {
                this.m_mpd = value;
            }
        }

        /// <summary>
        /// Gets or sets the X or Y position of the CPolyPt
        /// </summary>
        public CPoint2D pnt
        {
            get
            {
                return this.m_pnt;
            }
            // Stores the reference without copying, unlike the constructors.
            set
            {
                this.m_pnt = value;
            }
        }

        private double m_mpd;

        private CPoint2D m_pnt;
    }
}
