#pragma warning disable 1591


namespace MegaDotNet
{
    using System;

    /// <summary>
    /// The CMegaEntity class allows to access to all entities in a project (drawing).
    /// Beside other things, entities encapsulates the polygon points or serveral additonal properties like line styles.
    /// All entities in MegaCAD are wrapped by the class CMegaEntity that is defined as follows:.
    /// </summary>
    public abstract partial class CMegaEntity : System.IDisposable
    {
        /// <summary>
        /// The constructor writes false; TransferFromUnmanaged sets it from the invisible bit of the
        /// host record's type code. The read-only IsInvisible property reports it.
        /// </summary>
        internal bool m_bIsInvisible;

        /// <summary>
        ///  attr is an aggregation of all attribute (drawing) related information (layer, color etc.).
        /// </summary>
        private CMegaAttributes attrField;

        /// <summary>
        ///  type specifies the type of an entity.
        /// </summary>
        private MegaType typeField;

        /// <summary>
        ///  id is the unique number identifying this entity in the project
        /// </summary>
        private uint idField;

        /// <summary>
        ///  appl property lets appliactions store additional info to every entity.
        /// </summary>
        private CApplicationData applField;

        /// <summary>
        ///  ecs encomposses information about the entity coordinate system.
        /// </summary>
        private CMat44 ecsField;

        /// <summary>
        /// Every derived constructor relies on attr, ecs and appl being non-null objects from here,
        /// so entity code can dereference them without checks.
        /// </summary>
        internal CMegaEntity()
            : base()
        {
            this.attrField = new CMegaAttributes();
            this.ecsField = new CMat44();
            this.applField = new CApplicationData();
            this.m_bIsInvisible = false;
        }

        private void MarkAsInvisible()
        {
        }

        /// <summary>
        /// CreateEntity copies the current entity as a new entity into the current drawing (project).
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool CreateEntity()
        {
            // The parameterless form always forwards a zero argument to the overload.
            return this.CreateEntity(0);
        }

        /// <summary>
        ///  Exchanges the entity attributes.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool ExChangeEntity()
        {
            return this.ExChangeEntity(null);
        }

        /// <summary>
        ///  Function Delete deletes the entity from the current drawing.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool Delete()
        {
            bool deleted;
            // The host returns zero on failure; any other value counts as success.
            if (Module1.DeleteEntity(this.idField) == 0)
            {
                deleted = false;
            }
            else
            {
                deleted = true;
            }
            if (deleted)
            {
                // The id is cleared only after a successful delete, so a failed delete leaves the
                // entity still bound to its drawing object.
                this.idField = 0;
            }
            return deleted;
        }

        /// <summary>
        /// Exchanges the entity attributes like color, line style etc., but not id and last modification time.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool ExChangeAttribs()
        {
            // Passes the entity's own current attributes, so changes made through the attr
            // property are what get written.
            return this.ExChangeAttribs(this.attrField);
        }

        /// <summary>
        /// Each entity kind builds its own unmanaged record from its managed fields.
        /// </summary>
        internal abstract unsafe CMegaUnmanaged* MakeMegaCadData();

        /// <summary>
        ///  Gets or sets aggregation of all attribute (drawing) related information (layer, color etc.).
        /// </summary>
        public CMegaAttributes attr
        {
            get
            {
                return this.attrField;
            }
            set
            {
                this.attrField = value;
            }
        }

        /// <summary>
        ///Gets or sets the type specifies the type of an entity.
        /// </summary>
        public MegaType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <summary>
        ///id is the unique number identifying this entity in the project.
        /// </summary>
        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is invisible.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is invisible; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInvisible
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return this.m_bIsInvisible;
            }
        }

        /// <summary>
        ///appl property lets appliactions store additional info to every entity.
        /// </summary>
        public CApplicationData appl
        {
            get
            {
                return this.applField;
            }
            set
            {
                this.applField = value;
            }
        }

        /// <summary>
        ///ecs encomposses information about the entity coordinate system.
        /// </summary>
        public CMat44 ecs
        {
            get
            {
                return this.ecsField;
            }
            set
            {
                this.ecsField = value;
            }
        }

        /// <summary>
        /// ResetFromMegaCadData resets the entity from the provided struct.
        /// </summary>
        /// <param name="ent"></param>
        internal virtual unsafe void ResetFromMegaCadData(_entity* ent)
        {
            // Derived entities override this to read their own fields; the base copies only the
            // common part.
            this.TransferFromUnmanaged(ent);
        }

        /// <summary>
        /// Dispose disposes the object.
        /// </summary>
        /// <param name="bDisposing">if set to <c>true</c> [b disposing].</param>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
        }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool bDisposing) above.
            this.Dispose(true);
            // Called after Dispose(true) so a finalizer does not run a second time on an object
            // already cleaned up.
            GC.SuppressFinalize(this);
        }
    }
}
