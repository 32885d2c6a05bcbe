namespace MegaDotNet
{
    /// <summary>
    /// DLL interface class CMegaCrossHatch.
    /// CrossHatches are entities in MegaCAD.
    /// </summary>
    public partial class CMegaCrossHatch : CMegaEntity
    {
        /// <summary>
        /// fac, phi, nam and ppt have no defaults; ppt stays null until it is set.
        /// </summary>
        private double facField;
        private double phiField;
        private string namField;
        private CPolyPt[] pptField;
        private readonly CPoint2D m_vec;
        private readonly double[] m_rec;

        /// <summary>
        /// constructor
        /// </summary>
        public CMegaCrossHatch() : base()
        {
            bool success = false;

            try
            {
                // Four doubles for the rough-test rectangle; the array and vec are readonly and
                // are returned as live references.
                this.m_rec = new double[4];
                this.m_vec = new CPoint2D();
                base.attr = new CMegaAttributes();
                base.attr.ReadDefaultAttributes(MegaType.MT_XHATCH);
                base.type = MegaType.MT_XHATCH;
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
        /// Returns or sets the scale factor of the crosshatch profiles
        /// </summary>
        public double fac
        {
            get
            {
                return this.facField;
            }
            set
            {
                this.facField = value;
            }
        }
        /// <summary>
        /// Returns or sets the inclination of the cross hatch profle (swing angle). Please look at the MegaCAD Help file for describtion of areas, fills and crosshatches
        /// </summary>
        public double phi
        {
            get
            {
                return this.phiField;
            }
            set
            {
                this.phiField = value;
            }
        }
        /// <summary>
        /// Returns or sets the cross hatch profile name
        /// </summary>
        public string nam
        {
            get
            {
                return this.namField;
            }
            set
            {
                this.namField = value;
            }
        }
        /// <summary>
        /// Returns or sets the framing polygon of the cross hatch entity
        /// </summary>
        public CPolyPt[] ppt
        {
            get
            {
                return this.pptField;
            }
            set
            {
                this.pptField = value;
            }
        }
        /// <summary>
        /// Returns an array of doubles, that defines a rectangle for the rough area test
        /// </summary>
        public double[] rec
        {
            get
            {
                return this.m_rec;
            }
        }
        /// <summary>
        /// Returns a vector for vectorial hatches
        /// </summary>
        public CPoint2D vec
        {
            get
            {
                return this.m_vec;
            }
        }
    }
}
