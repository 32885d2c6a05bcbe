namespace MegaDotNet
{
    /// <summary>
    /// A name entry for entity descriptions. All fields default to zero or null until set.
    /// </summary>
    public class CMegaName
    {
        /// <summary>
        /// Gets or sets the argument id of MegaCAD-function which returns the names
        /// </summary>
        public uint id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of MegaCAD-entities the description should only apply to
        /// </summary>
        public MegaType typ
        {
            get
            {
                return this.m_typ;
            }
            set
            {
                this.m_typ = value;
            }
        }

        /// <summary>
        /// Gets or sets the Id flag
        /// </summary>
        public bool exclusive
        {
            // Stored as given. Nothing in this class acts on it.
            get
            {
                return this.m_exclusive;
            }
            set
            {
                this.m_exclusive = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the description
        /// </summary>
        public string name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        private uint m_id;

        private MegaType m_typ;

        private bool m_exclusive;

        private string m_name;
    }
}
