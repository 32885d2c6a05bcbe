namespace MegaDotNet
{
    /// <summary>
    /// NF_DelEnt: Parameter object for notification a extension that unallowed
    /// changes have been ocured. See NF_DelEnt for usage examples.
    /// </summary>
    public class CMfyNfyPara
    {
        /// <summary>
        ///  application ID of the caller
        /// </summary>
        private CApplicationData m_application;

        /// <summary>
        ///  m_id of this object
        /// </summary>
        private uint m_id;

        /// <summary>
        ///  status of the notification
        /// </summary>
        private bool m_bRetVal;

        /// <summary>
        /// CMfyNfyPara for instanciation
        /// </summary>
        public CMfyNfyPara()
            : base()
        {
        }

        /// <summary>
        ///  appl property return the application ID of the caller
        /// </summary>
        public CApplicationData appl
        {
            get
            {
                return this.m_application;
            }
            set
            {
                this.m_application = value;
            }
        }

        /// <summary>
        ///  id property return the m_id of this object
        /// </summary>
        public uint id
        {
            get
            {
                return this.m_id;
            }
            // id and appl are both settable, so the caller fills this object before the
            // notification goes out.
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// retval property return the status of the notification.
        /// </summary>
        public bool retval
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_bRetVal;
            }
            // retval carries the add-in's answer back to the caller after the handlers have run.
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.m_bRetVal = value;
            }
        }
    }
}
