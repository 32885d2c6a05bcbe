namespace MegaDotNet
{
    /// <summary>
    /// Settings for a point symbol. Nothing checks size or perc for a range, and perc as a byte can
    /// hold 0-255.
    /// </summary>
    public class CPointSymbol
    {
        /// <summary>
        /// Gets or sets the size of the point-symbol
        /// </summary>
        public double size
        {
            get
            {
                return this.m_size;
            }
            set
            {
                this.m_size = value;
            }
        }

        /// <summary>
        /// Gets or sets the point-symbol-type
        /// </summary>
        public PointSymbolType pntType
        {
            get
            {
                return this.m_pntType;
            }
            set
            {
                this.m_pntType = value;
            }
        }

        /// <summary>
        /// Gets or sets the percentage of the point-symbol in the mid form
        /// </summary>
        public byte perc
        {
            get
            {
                return this.m_perc;
            }
            set
            {
                this.m_perc = value;
            }
        }

        /// <summary>
        /// Gets or sets the size is independent of drawing-scale
        /// </summary>
        public bool fAbs
        {
            get
            {
                return this.m_fAbs;
            }
            set
            {
                this.m_fAbs = value;
            }
        }

        private double m_size;

        private PointSymbolType m_pntType;

        private byte m_perc;

        private bool m_fAbs;
    }
}
