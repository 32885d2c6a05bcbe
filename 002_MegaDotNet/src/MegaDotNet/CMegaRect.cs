namespace MegaDotNet
{
    public class CMegaRect
    {
        /// <summary>
        /// Both corners start at (0, 0). The setters store the given point object itself, not a
        /// copy.
        /// </summary>
        public CMegaRect()
        {
            this.m_pntLowerLeft = new CPoint2D();
            this.m_pntUpperRight = new CPoint2D();
        }

        /// <summary>
        /// Gets or sets the lowest x,y values
        /// </summary>
        public CPoint2D pntLowerLeft
        {
            get
            {
                return this.m_pntLowerLeft;
            }
            set
            {
                this.m_pntLowerLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the higest x,y values
        /// </summary>
        public CPoint2D pntUpperRight
        {
            get
            {
                return this.m_pntUpperRight;
            }
            set
            {
                this.m_pntUpperRight = value;
            }
        }

        private CPoint2D m_pntLowerLeft;

        private CPoint2D m_pntUpperRight;
    }
}
