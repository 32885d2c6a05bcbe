/*
 * Holds a set of unrelated values as plain fields behind read-write properties, with no checks,
 * conversions or links between them. Each setter stores what it receives, and each field starts at
 * its type's default: zero, false or null.
 */
namespace MegaDotNet
{
    public class CLoginInfo
    {
        /// <summary>
        /// Stored as a byte like exMonth, so any value from 0 to 255 is accepted; nothing checks it
        /// against exMonth or exYear.
        /// </summary>
        public byte exDay
        {
            get
            {
                return this.m_exDay;
            }
            set
            {
                this.m_exDay = value;
            }
        }

        public byte exMonth
        {
            get
            {
                return this.m_exMonth;
            }
            set
            {
                this.m_exMonth = value;
            }
        }

        public ushort exYear
        {
            get
            {
                return this.m_exYear;
            }
            set
            {
                this.m_exYear = value;
            }
        }

        /// <summary>
        /// Unsigned, so a count below zero cannot be stored; zero is accepted.
        /// </summary>
        public uint nUsers
        {
            get
            {
                return this.m_nUsers;
            }
            set
            {
                this.m_nUsers = value;
            }
        }

        public bool localOnly
        {
            get
            {
                return this.m_localOnly;
            }
            set
            {
                this.m_localOnly = value;
            }
        }

        public byte vUnits
        {
            get
            {
                return this.m_vUnits;
            }
            set
            {
                this.m_vUnits = value;
            }
        }

        public ushort vPeriod
        {
            get
            {
                return this.m_vPeriod;
            }
            set
            {
                this.m_vPeriod = value;
            }
        }

        /// <summary>
        /// No rule ties this to vPeriod; a value above vPeriod, such as 500 against 30, is stored
        /// as given.
        /// </summary>
        public ushort vPeriodLeft
        {
            get
            {
                return this.m_vPeriodLeft;
            }
            set
            {
                this.m_vPeriodLeft = value;
            }
        }

        public bool fFirst
        {
            get
            {
                return this.m_fFirst;
            }
            set
            {
                this.m_fFirst = value;
            }
        }

        /// <summary>
        /// Kept as a raw unsigned number; this class gives no meaning to any value of it.
        /// </summary>
        public uint uErr
        {
            get
            {
                return this.m_uErr;
            }
            set
            {
                this.m_uErr = value;
            }
        }

        /// <summary>
        /// Both strings remain null until assigned, so readers must allow for null.
        /// </summary>
        public string strItem
        {
            get
            {
                return this.m_strItem;
            }
            set
            {
                this.m_strItem = value;
            }
        }

        public string strData
        {
            get
            {
                return this.m_strData;
            }
            set
            {
                this.m_strData = value;
            }
        }

        /// <summary>
        /// The fields mirror the properties one for one, and no member reads more than one of them.
        /// </summary>
        private byte m_exDay;

        private byte m_exMonth;

        private ushort m_exYear;

        private uint m_nUsers;

        private bool m_localOnly;

        private byte m_vUnits;

        private ushort m_vPeriod;

        private ushort m_vPeriodLeft;

        private bool m_fFirst;

        private uint m_uErr;

        private string m_strItem;

        private string m_strData;
    }
}
