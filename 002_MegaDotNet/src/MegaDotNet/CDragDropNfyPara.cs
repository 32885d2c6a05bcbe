namespace MegaDotNet
{
    /// <summary>
    /// NF_DragDrop: Parameter object for Notifying extension that anything has been
    /// dragged to it. See NF_DragDrop for usage examples.
    /// </summary>
    internal class CDragDropNfyPara
    {
        /// <summary>
        ///  m_id of this object
        /// </summary>
        private readonly uint m_id;

        /// <summary>
        /// constructor
        /// </summary>
        public CDragDropNfyPara()
            : base()
        {
        }

        /// <summary>
        ///  id property return the m_id of this object
        /// </summary>
        public uint id
        {
            // m_id is never assigned, so it always holds its default of zero.
            get
            {
                return this.m_id;
            }
        }
    }
}
