namespace MegaDotNet
{
    /// <summary>
    /// DLL interface class CMegaCircleArc.
    /// </summary>
    public partial class CMegaCircleArc : CMegaEntity
    {
        private CPoint2D pntField;
        private double dRadiusField;
        private double a1Field;
        private double a2Field;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="pnt">centerpoint of the circle</param>
        /// <param name="rd">radius of the circle</param>
        /// <param name="a1">start angle in radiant mode, counterclockwise</param>
        /// <param name="a2">end angle in radiant mode, counterclockwise</param>
        public CMegaCircleArc(CPoint2D pnt, double rd, double a1, double a2)
            : base()
        {
            // The same failure-dispose pattern as the other entities: base Dispose runs only if
            // setup throws.
            bool success = false;
            try
            {
                // A null pnt throws at this line, which triggers the dispose in finally.
                this.PseudoConstructor(pnt.m_x, pnt.m_y, rd, a1, a2);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="xm">x value of the centerpoint of the circle</param>
        /// <param name="ym">y value of the centerpoint of the circle</param>
        /// <param name="rd">radius of the circle</param>
        /// <param name="a1">start angle in radiant mode, counterclockwise</param>
        /// <param name="a2">end angle in radiant mode, counterclockwise</param>
        public CMegaCircleArc(double xm, double ym, double rd, double a1, double a2)
            : base()
        {
            bool success = false;
            try
            {
                this.PseudoConstructor(xm, ym, rd, a1, a2);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public CMegaCircleArc()
            : base()
        {
            bool success = false;
            try
            {
                // The default constructor leaves a1 and a2 at zero.
                this.pntField = new CPoint2D();
                this.dRadiusField = 0.0;
                base.attr = new CMegaAttributes();
                base.attr.ReadDefaultAttributes(MegaType.MT_CIRCLE);
                base.type = MegaType.MT_CIRCLE;
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Returns or sets the center point of a circle
        /// </summary>
        public CPoint2D pntCenter
        {
            get
            {
                return this.pntField;
            }
            set
            {
                this.pntField = value;
            }
        }

        /// <summary>
        /// Returns or sets the radius of a circle entity
        /// </summary>
        public double dRadius
        {
            get
            {
                return this.dRadiusField;
            }
            set
            {
                this.dRadiusField = value;
            }
        }

        /// <summary>
        /// Returns or sets the start angle in radiant mode, counterclockwise
        /// </summary>
        public double a1
        {
            get
            {
                return this.a1Field;
            }
            set
            {
                this.a1Field = value;
            }
        }

        /// <summary>
        /// Returns or sets the end angle in radiant mode, counterclockwise
        /// </summary>
        public double a2
        {
            get
            {
                return this.a2Field;
            }
            set
            {
                this.a2Field = value;
            }
        }

        /// <summary>
        /// helper for constructor
        /// </summary>
        private void PseudoConstructor(double xm, double ym, double rd, double a1_in, double a2_in)
        {
            // The defaults are set first, then overwritten by the arguments, so the order of these
            // steps matters.
            this.pntField = new CPoint2D();
            this.dRadiusField = 0.0;
            base.attr = new CMegaAttributes();
            base.attr.ReadDefaultAttributes(MegaType.MT_CIRCLE);
            base.type = MegaType.MT_CIRCLE;
            this.pntField.m_x = xm;
            this.pntField.m_y = ym;
            this.dRadiusField = rd;
            this.a1Field = a1_in;
            this.a2Field = a2_in;
        }

        /// <summary>
        /// helper for constructor
        /// </summary>
        private void PseudoConstructor()
        {
            this.pntField = new CPoint2D();
            this.dRadiusField = 0.0;
            base.attr = new CMegaAttributes();
            // This overload is not called from any constructor shown here.
            base.attr.ReadDefaultAttributes(MegaType.MT_CIRCLE);
            base.type = MegaType.MT_CIRCLE;
        }
    }
}
