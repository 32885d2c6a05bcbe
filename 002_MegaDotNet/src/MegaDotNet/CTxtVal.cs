/*
 * Six independent double layout values for a text, stored as plain properties with no checks or
 * conversions. A new instance has all of them at 0.0 because the constructor sets nothing.
 */
namespace MegaDotNet
{
    /// <summary>
    /// Text layout params
    /// </summary>
    public class CTxtVal
    {
        /// <summary>
        /// No range is enforced, so zero or negative values pass through unchanged to whatever
        /// reads them.
        /// </summary>
        private double w1Field;
        private double w2Field;
        private double dxField;
        private double dyField;
        private double sxField;
        private double ldField;

        public CTxtVal() : base()
        {
        }

        /// <summary>
        /// font height
        /// </summary>
        public double w1
        {
            get
            {
                return this.w1Field;
            }
            set
            {
                this.w1Field = value;
            }
        }
        /// <summary>
        /// font width
        /// </summary>
        public double w2
        {
            get
            {
                return this.w2Field;
            }
            // Setting w2 leaves w1 untouched; height and width are kept separately, so changing
            // one never rescales the other.
            set
            {
                this.w2Field = value;
            }
        }
        /// <summary>
        /// inclination left to right - 
        /// </summary>
        public double dx
        {
            get
            {
                return this.dxField;
            }
            set
            {
                this.dxField = value;
            }
        }
        /// <summary>
        /// inclination bottom to top
        /// </summary>
        public double dy
        {
            get
            {
                return this.dyField;
            }
            set
            {
                this.dyField = value;
            }
        }
        /// <summary>
        /// letter spacing
        /// </summary>
        public double sx
        {
            get
            {
                return this.sxField;
            }
            // Spacing values are stored as given, with no relation checked against w1 or w2.
            set
            {
                this.sxField = value;
            }
        }
        /// <summary>
        /// line spacing
        /// </summary>
        public double ld
        {
            get
            {
                return this.ldField;
            }
            set
            {
                this.ldField = value;
            }
        }
    }
}
