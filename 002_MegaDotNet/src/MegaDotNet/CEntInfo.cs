/*
 * Plain holders pass entity data between calls: an id with an array of strings, an entity paired
 * with a SelInfoActions value, that pair plus a point, and a wrapper around a single CMegaEntity.
 * No member does more than store and return its field, so every getter hands back the stored
 * reference itself, not a copy.
 */
namespace MegaDotNet
{
    public class CEntInfo
    {
        /// <summary>
        /// gets or sets the Id value of the item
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
        /// gets or sets the array of info strings
        /// </summary>
        public string[] astr
        {
            // The array is returned as stored, so writing into its elements changes this object's
            // contents; it stays null until set.
            get
            {
                return this.m_astr;
            }
            set
            {
                this.m_astr = value;
            }
        }

        private ushort m_id;

        private string[] m_astr;
    }

    public class CSelectInfo
    {
        public CMegaEntity ent
        {
            get
            {
                return this.m_ent;
            }
            set
            {
                this.m_ent = value;
            }
        }

        public SelInfoActions action
        {
            get
            {
                return this.m_action;
            }
            set
            {
                this.m_action = value;
            }
        }

        private CMegaEntity m_ent;

        private SelInfoActions m_action;
    }

    /// <summary>
    /// Repeats the entity and action of CSelectInfo instead of deriving from it, so it cannot be
    /// passed where a CSelectInfo is expected.
    /// </summary>
    public class CSelectInfoChk
    {
        public CMegaEntity ent
        {
            get
            {
                return this.m_ent;
            }
            set
            {
                this.m_ent = value;
            }
        }

        public SelInfoActions action
        {
            get
            {
                return this.m_action;
            }
            set
            {
                this.m_action = value;
            }
        }

        public CPoint3D pnt
        {
            get
            {
                return this.m_pnt;
            }
            set
            {
                this.m_pnt = value;
            }
        }

        /// <summary>
        /// Starting with a new CPoint3D lets callers write into pnt without first assigning one.
        /// </summary>
        public CSelectInfoChk()
        {
            this.m_pnt = new CPoint3D();
        }

        private CMegaEntity m_ent;

        private SelInfoActions m_action;

        private CPoint3D m_pnt;
    }

    /// <summary>
    /// Adds a point to CSelectInfo by inheritance; unlike CSelectInfoChk, its point starts as null,
    /// since no constructor fills it.
    /// </summary>
    public class CSelectInfoPt : CSelectInfo
    {
        public CPoint3D pnt
        {
            get
            {
                return this.m_pnt;
            }
            set
            {
                this.m_pnt = value;
            }
        }

        private CPoint3D m_pnt;
    }

    public class CExplEnt
    {

        /// <summary>
        /// Gets or sets the MegaEntity within CExplEnt
        /// </summary>
        public CMegaEntity ent
        {
            get
            {
                return this.m_ent;
            }
            set
            {
                this.m_ent = value;
            }
        }

        private CMegaEntity m_ent;

        public CExplEnt()
        {

        }
    }
}
