namespace MegaDotNet
{
    /// <summary>
    /// DLL interface class CMegaPolyLine.
    /// </summary>
    public partial class CMegaPolyLine : CMegaEntity
    {
        private double a_higField;
        private double a_widField;
        /// <summary>
        /// Exposed publicly as a_qud, even though the field is named a_qua.
        /// </summary>
        private double a_quaField;
        private double a_radField;
        /// <summary>
        /// These flags are stored as bytes, not bool, so zero means false and any other value means
        /// true.
        /// </summary>
        private byte fAreaField;
        private byte fnFrameField;
        /// <summary>
        /// Exposed publicly as atype, without the underscore.
        /// </summary>
        private byte a_typeField;
        private byte a_fillField;
        private CPolyPt[] pptField;
        /// <summary>
        /// Readonly four-element array (left, right, bottom, top); callers write into it in place.
        /// </summary>
        private readonly double[] m_rec;

        /// <summary>
        /// constructor
        /// </summary>
        public CMegaPolyLine()
            : base()
        {
            bool success = false;
            try
            {
                base.attr = new CMegaAttributes();
                base.attr.ReadDefaultAttributes(MegaType.MT_POLYLN);
                base.type = MegaType.MT_POLYLN;
                this.m_rec = new double[4];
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
        /// Returns or sets the height of the poly line boundig rectangle (up to version 3.6)
        /// </summary>
        public double a_hig
        {
            get
            {
                return this.a_higField;
            }
            set
            {
                this.a_higField = value;
            }
        }

        /// <summary>
        /// Returns or sets the width of the poly line boundig rectangle (up to version 3.6)
        /// </summary>
        public double a_wid
        {
            get
            {
                return this.a_widField;
            }
            set
            {
                this.a_widField = value;
            }
        }

        /// <summary>
        /// Returns or sets the inclination of the poly lineboundig rectangle (up to version 3.6)
        /// </summary>
        public double a_qud
        {
            get
            {
                return this.a_quaField;
            }
            set
            {
                this.a_quaField = value;
            }
        }

        /// <summary>
        /// Returns or sets the corner flattening radius (up to version 3.6)
        /// </summary>
        public double a_rad
        {
            get
            {
                return this.a_radField;
            }
            set
            {
                this.a_radField = value;
            }
        }

        /// <summary>
        /// true means closed poly line, false means open poly line
        /// </summary>
        public byte fArea
        {
            get
            {
                return this.fAreaField;
            }
            set
            {
                this.fAreaField = value;
            }
        }

        /// <summary>
        /// true is not allowed, set this member always to false or zero
        /// </summary>
        public byte fnFrame
        {
            get
            {
                return this.fnFrameField;
            }
            set
            {
                this.fnFrameField = value;
            }
        }

        /// <summary>
        /// Returns or sets the type of poly line (up to version 3.6)
        /// </summary>
        public byte atype
        {
            get
            {
                return this.a_typeField;
            }
            set
            {
                this.a_typeField = value;
            }
        }

        /// <summary>
        /// Returns or sets if area fill is on (up to version 3.6)
        /// </summary>
        public byte afill
        {
            get
            {
                return this.a_fillField;
            }
            set
            {
                this.a_fillField = value;
            }
        }

        /// <summary>
        /// Returns or sets either the Points of the polygon, or the two points necessary for the rectangle definition (version 3.8 and later)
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
        /// Returns an array of boundary coordinates (left, right, bottom, top)
        /// </summary>
        public double[] rec
        {
            get
            {
                return this.m_rec;
            }
        }
    }
}
