namespace MegaDotNet
{
    /// <summary>
    /// A data holder for one layer group. flags and pflags are separate enum sets, and nothing
    /// checks them against each other.
    /// </summary>
    public class CLayGrpDta
    {
        /// <summary>
        /// Gets or sets the number of the layergroup
        /// </summary>
        public ushort num
        {
            get
            {
                return this.m_num;
            }
            set
            {
                this.m_num = value;
            }
        }

        /// <summary>
        /// Gets or sets the flags of the layergroup
        /// </summary>
        public LayerGroupFlags flags
        {
            get
            {
                return this.m_flags;
            }
            set
            {
                this.m_flags = value;
            }
        }

        /// <summary>
        /// Gets or sets the level of the layergroup
        /// </summary>
        public byte level
        {
            // level is a byte, so it can only hold 0-255.
            get
            {
                return this.m_level;
            }
            set
            {
                this.m_level = value;
            }
        }

        /// <summary>
        /// Gets or sets the flags of the layergroup
        /// </summary>
        public LayerGroupPFlags pflags
        {
            get
            {
                return this.m_pflags;
            }
            set
            {
                this.m_pflags = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the layergroup
        /// </summary>
        public string txt
        {
            get
            {
                return this.m_txt;
            }
            set
            {
                this.m_txt = value;
            }
        }

        private ushort m_num;

        private LayerGroupFlags m_flags;

        private byte m_level;

        private LayerGroupPFlags m_pflags;

        private string m_txt;
    }
}
