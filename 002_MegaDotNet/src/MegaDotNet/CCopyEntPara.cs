namespace MegaDotNet
{
    /// <summary>
    /// NF_CopyEnt: Parameter object for notifying extension about copying an entity. 
    /// (The actual copy process cannot be influenced). See NF_CopyEnt for usage examples.
    /// </summary>
    public class CCopyEntPara
    {
        /// <summary>
        ///  m_application ID of the caller
        /// </summary>
        internal CApplicationData m_appl;

        /// <summary>
        ///  sub reason why the notify is coming in
        /// </summary>
        internal NotifySubReason m_subReason;

        /// <summary>
        ///  copy allowed or not
        /// </summary>
        internal bool m_bCopyAllowed;

        /// <summary>
        ///  entity we are talking about
        /// </summary>
        internal CMegaEntity m_ent;

        /// <summary>
        /// cannot be called, because a private constructor
        /// only MegaCAD is allowed to create instances of class NfyPara
        /// </summary>
        internal CCopyEntPara()
            : base()
        {
        }

        /// <summary>
        /// appl returns the ID who called for the notification.
        /// </summary>
        public CApplicationData appl
        {
            // Set only inside this library, because the constructor is internal; add-ins can only
            // read it.
            get
            {
                return this.m_appl;
            }
        }

        /// <summary>
        /// subReason returns the reason for notification.
        /// </summary>
        public NotifySubReason subReason
        {
            get
            {
                return this.m_subReason;
            }
        }

        /// <summary>
        /// ent return the entity that's concerned by the notification.
        /// </summary>
        public CMegaEntity ent
        {
            get
            {
                return this.m_ent;
            }
        }

        /// <summary>
        /// bCopyAllowed property to allow or disallow the copy of the concerned entity.
        /// </summary>
        public bool bCopyAllowed
        {
            // Write-only: an add-in can set the copy decision but cannot read it back through this
            // property.
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.m_bCopyAllowed = value;
            }
        }
    }
}
