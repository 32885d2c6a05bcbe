namespace MegaDotNet
{
    /// <summary>
    /// Application data attached to an entity. Every field is a value type, so field-wise copies
    /// are complete.
    /// </summary>
    public class CApplicationData
    {
        public CApplicationData()
        {

        }

        /// <summary>
        /// Gets or sets the ID of the the application data
        /// </summary>
        public ushort id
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
        /// Gets or sets the flags of the the application data
        /// </summary>
        public AppDataFlags flags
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

        public uint L1
        {
            get
            {
                return this.m_L1;
            }
            set
            {
                this.m_L1 = value;
            }
        }

        public uint L2
        {
            get
            {
                return this.m_L2;
            }
            set
            {
                this.m_L2 = value;
            }
        }

        /// <summary>
        /// Copy the properties from the passed in object
        /// </summary>
        /// <param name="appl"></param>
        public void AssignFrom(CApplicationData appl)
        {
            // Copies the fields into this object. A null appl throws NullReferenceException.
            this.m_id = appl.m_id;
            this.m_flags = appl.m_flags;
            this.m_L1 = appl.m_L1;
            this.m_L2 = appl.m_L2;
        }

        /// <summary>
        /// Clone the CApplicationData object
        /// </summary>
        /// <returns></returns>
        public CApplicationData Clone()
        {
            // Same four fields as AssignFrom. A field added later has to go in both places.
            CApplicationData newAppl = new CApplicationData();

            newAppl.m_id = this.m_id;
            newAppl.m_flags = this.m_flags;
            newAppl.m_L1 = this.m_L1;
            newAppl.m_L2 = this.m_L2;

            return newAppl;
        }

        private ushort m_id;

        private AppDataFlags m_flags;

        private uint m_L1;

        private uint m_L2;
    }
}
