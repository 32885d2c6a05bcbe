using System.Drawing;

namespace MegaDotNet
{
    /// <summary>
    /// Holds one dialog field. type tells which of the value properties counts; the others are
    /// stored but not tied to it.
    /// </summary>
    public class CDlgDta
    {
        /// <summary>
        /// Gets or sets the text
        /// </summary>
        public string text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                this.m_text = value;
            }
        }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        public DlgDataType type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }

        /// <summary>
        /// Gets or sets the length of the text if type is DlgDataType_STRING
        /// </summary>
        public byte slen
        {
            get
            {
                return this.m_slen;
            }
            // slen is a byte, so it can only hold 0-255. Nothing here keeps it in step with
            // strVal.
            set
            {
                this.m_slen = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_BOOL
        /// </summary>
        public bool bVal
        {
            get
            {
                return this.m_bVal;
            }
            set
            {
                this.m_bVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_SHORT
        /// </summary>
        public short sVal
        {
            get
            {
                return this.m_sVal;
            }
            set
            {
                this.m_sVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_LONG
        /// </summary>
        public int lVal
        {
            get
            {
                return this.m_lVal;
            }
            set
            {
                this.m_lVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_DOUBLE
        /// </summary>
        public double dVal
        {
            get
            {
                return this.m_dVal;
            }
            set
            {
                this.m_dVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_RGB
        /// </summary>
        public Color rgbVal
        {
            get
            {
                return this.m_rgbVal;
            }
            set
            {
                this.m_rgbVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the value if type is DlgDataType_STRING
        /// </summary>
        public string strVal
        {
            get
            {
                return this.m_strVal;
            }
            set
            {
                this.m_strVal = value;
            }
        }

        private string m_text;

        private DlgDataType m_type;

        private byte m_slen;

        private bool m_bVal;

        private short m_sVal;

        private int m_lVal;

        private double m_dVal;

        private Color m_rgbVal;

        private string m_strVal;
    }
}
