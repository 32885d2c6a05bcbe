namespace MegaDotNet
{
    /// <summary>
    /// DLL interface class CMegaBitmap.
    /// Embedded bitmaps are entities in MegaCAD.
    /// </summary>
    public partial class CMegaBitmap : CMegaEntity
    {
        private readonly double[] m_box;
        private ushort flagsField;
        private string fnameField;

        /// <summary>
        /// constructor
        /// </summary>
        public CMegaBitmap() : base()
        {
            bool success = false;

            try
            {
                // Six doubles are enough for two 3D corner points. The array is readonly, so
                // callers change its values in place and cannot swap the array.
                this.m_box = new double[6];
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
        /// Internal MegaCAD flags, please do not use
        /// </summary>
        public ushort flags
        {
            get
            {
                return this.flagsField;
            }
            set
            {
                this.flagsField = value;
            }
        }

        /// <summary>
        /// Filename of the embedded bitmap
        /// </summary>
        public string fname
        {
            get
            {
                return this.fnameField;
            }
            set
            {
                this.fnameField = value;
            }
        }

        /// <summary>
        /// Bitmap's bounding box
        /// </summary>
        public double[] box
        {
            get
            {
                // The caller receives the live array, so any writes to it change this entity.
                return this.m_box;
            }
        }
    }
}
