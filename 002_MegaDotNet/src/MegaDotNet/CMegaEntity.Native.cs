namespace MegaDotNet
{
    /// <summary>
    /// The half of CMegaEntity that turns the entity into the host's native record and back.
    /// </summary>
    public abstract partial class CMegaEntity
    {
        /// <summary>
        /// Creates the entity in the drawing from its record and its ecs; idPrev is the id of an
        /// entity it replaces, 0 for none. On success the entity takes the id the host gives it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool CreateEntity(uint idPrev)
        {
            CMegaUnmanaged* rec = this.MakeMegaCadData();
            _mat44 ecs;
            this.ecsField.TransferToUnmanaged(&ecs);
            uint newId = Module1.CreateEntity(rec->ent.type, &rec->ent.attr, rec->ent.data, &rec->ent.appl, &ecs, idPrev);
            CMegaUnmanaged.Free(rec);
            if (newId == 0)
            {
                return false;
            }
            this.idField = newId;
            return true;
        }

        /// <summary>
        /// Replaces the drawing's entity of this id by this entity. With an ecs the entity is placed
        /// in it (and keeps it as its own ecs); with null the drawing keeps the entity's matrix.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool ExChangeEntity(CMat44 ecs)
        {
            CMegaUnmanaged* rec = this.MakeMegaCadData();
            _mat44 mat;
            if (ecs != null)
            {
                ecs.TransferToUnmanaged(&mat);
            }
            bool done = Module1.ExChangeEntity(&rec->ent, ecs != null ? &mat : null) != 0;
            CMegaUnmanaged.Free(rec);
            if (done && ecs != null)
            {
                this.ecsField = ecs.Clone();
            }
            return done;
        }

        /// <summary>
        /// Gives the drawing's entity of this id the attributes attr; on success they are this
        /// entity's attributes too.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool ExChangeAttribs(CMegaAttributes attr)
        {
            _attribs a = default;
            CMegaUnmanaged.PutAttribs(attr, &a);
            bool done = Module1.ExChangeAttribs(this.idField, &a) != 0;
            if (done)
            {
                this.attrField.AssignFrom(attr);
            }
            return done;
        }

        /// <summary>
        /// Copies the common part of a native entity: type (without the invisible bit), whether it
        /// is invisible (that bit), id, attributes, application data and ecs (identity when the
        /// record carries none).
        /// </summary>
        internal unsafe void TransferFromUnmanaged(_entity* ent)
        {
            this.typeField = (MegaType)(ent->type & ~(int)MegaType.MT_ISINVISI);
            this.m_bIsInvisible = (ent->type & (int)MegaType.MT_ISINVISI) != 0;
            this.idField = ent->id;
            CMegaUnmanaged.GetAttribs(&ent->attr, this.attrField);
            CMegaUnmanaged.GetAppl(&ent->appl, this.applField);
            this.ecsField.TransferFromUnmanaged(ent->ecs);
        }

        /// <summary>
        /// Reads the entity of this id from the drawing; null when there is none or its type code
        /// has no class.
        /// </summary>
        public static unsafe CMegaEntity GetEntity(uint id)
        {
            _entity ent;
            _edta edta;
            _mat44 ecs;
            if (Module1.GetEntity(id, &ent, &edta, (ushort)sizeof(_edta), &ecs) == 0)
            {
                return null;
            }
            return Module1.MakeManagedEntity(&ent);
        }

        /// <summary>
        /// The length the host measures for this entity (lines, circles, arcs, polylines); 0 for
        /// kinds it does not measure.
        /// </summary>
        public unsafe double GetLength()
        {
            CMegaUnmanaged* rec = this.MakeMegaCadData();
            double len = 0.0;
            Module1.EntityLen(&rec->ent, &len);
            CMegaUnmanaged.Free(rec);
            return len;
        }
    }
}
