/*
 * Holds managed-side data for drawing entities and related records: text lines, macros, midlines,
 * polygons, RTF text, display objects, working views, sub-entities and sub-attributes. Most values
 * sit in private fields behind plain get/set properties that do no validation. Most entity
 * constructors set the entity type and its default attributes inside a try block with a flag, so
 * that a failure partway disposes the object through the base class before the exception leaves.
 * Only the macro's Delete calls native code, through Module1.
 */
namespace MegaDotNet
{
	/// <summary>
	/// A single line of text anchored at pntStart, which comes from the CMegaTextBase base class.
	/// </summary>
	public class CMegaTextLine : CMegaTextBase
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used.
		/// </summary>
		private string m_str;

		public CMegaTextLine(string text, CPoint2D pnt)
		{
			// The flag is set only after every step has run, so the finally block can tell whether
			// an exception is leaving the constructor. If one is, it disposes the half-built
			// object and lets the exception continue.
			bool constructed = false;
			try
			{
				// Initialize is called first so the object is typed as a text line before the text
				// and position are stored.
				Initialize(MegaType.MT_TXTLIN);
				m_str = text;
				// Copies the two coordinates into pntStart rather than storing pnt itself, so
				// later changes to the caller's point do not move the text.
				this.pntStart.m_x = pnt.m_x;
				this.pntStart.m_y = pnt.m_y;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CMegaTextLine(string text, double x, double y)
		{
			bool constructed = false;
			try
			{
				Initialize(MegaType.MT_TXTLIN);
				m_str = text;
				this.pntStart.m_x = x;
				this.pntStart.m_y = y;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CMegaTextLine()
		{
			bool constructed = false;
			try
			{
				Initialize(MegaType.MT_TXTLIN);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public string str
		{
			get
			{
				return this.m_str;
			}
			set
			{
				this.m_str = value;
			}
		}
	}

	public partial class CMegaMacro : CMegaEntity
	{
		private string m_name;
		/// <summary>
		/// Null until a caller assigns it, because no constructor creates it.
		/// </summary>
		private string[] m_info;

		public CMegaMacro(string name)
		{
			bool constructed = false;
			try
			{
				// A new CMegaAttributes is created here and filled with the MT_MACRO defaults
				// before the type is set. PseudoConstructor below repeats the same three steps.
				this.attr = new CMegaAttributes();
				this.attr.ReadDefaultAttributes(MegaType.MT_MACRO);
				this.type = MegaType.MT_MACRO;
				this.m_name = name;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CMegaMacro()
		{
			bool constructed = false;
			try
			{
				this.attr = new CMegaAttributes();
				this.attr.ReadDefaultAttributes(MegaType.MT_MACRO);
				this.type = MegaType.MT_MACRO;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The bool result is marshaled as a single byte (U1) for interop callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Delete()
		{
			// A nonzero return from the native DeleteMacro means success. Only then is id reset to
			// 0, so the object no longer refers to the removed macro. On failure the id is kept
			// and false is returned.
			bool deleted = Module1.DeleteMacro(this.id) != 0;
			if (deleted)
			{
				this.id = 0u;
			}
			return deleted;
		}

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

		public string[] info
		{
			get
			{
				return this.m_info;
			}
			set
			{
				this.m_info = value;
			}
		}

		/// <summary>
		/// Repeats the constructor's attribute setup without the dispose-on-failure guard.
		/// </summary>
		private void PseudoConstructor()
		{
			this.attr = new CMegaAttributes();
			this.attr.ReadDefaultAttributes(MegaType.MT_MACRO);
			this.type = MegaType.MT_MACRO;
		}
	}

	public partial class CMegaMidLine : CMegaEntity
	{
		private CPoint2D m_mpt;
		private double m_cLen;
		private double m_sLen;
		private double m_lLen;
		private double m_rad;
		private double m_radC;
		private double m_phi;

		public CMegaMidLine()
		{
			bool constructed = false;
			try
			{
				// mpt is created up front, so it is non-null right after construction. The six
				// double fields keep their default of 0 until they are set.
				this.m_mpt = new CPoint2D();
				this.attr = new CMegaAttributes();
				this.attr.ReadDefaultAttributes(MegaType.MT_MIDLIN);
				this.type = MegaType.MT_MIDLIN;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CPoint2D mpt
		{
			get
			{
				return this.m_mpt;
			}
			set
			{
				this.m_mpt = value;
			}
		}

		public double cLen
		{
			get
			{
				return this.m_cLen;
			}
			set
			{
				this.m_cLen = value;
			}
		}

		public double sLen
		{
			get
			{
				return this.m_sLen;
			}
			set
			{
				this.m_sLen = value;
			}
		}

		public double lLen
		{
			get
			{
				return this.m_lLen;
			}
			set
			{
				this.m_lLen = value;
			}
		}

		public double rad
		{
			get
			{
				return this.m_rad;
			}
			set
			{
				this.m_rad = value;
			}
		}

		public double radC
		{
			get
			{
				return this.m_radC;
			}
			set
			{
				this.m_radC = value;
			}
		}

		public double phi
		{
			get
			{
				return this.m_phi;
			}
			set
			{
				this.m_phi = value;
			}
		}
	}

	public partial class CMegaPolygon : CMegaEntity
	{
		/// <summary>
		/// Null until assigned. Callers reading pnt on a fresh polygon get null, not an empty
		/// array.
		/// </summary>
		private CPoint2D[] m_pnt;

		public CMegaPolygon()
		{
			bool constructed = false;
			try
			{
				this.attr = new CMegaAttributes();
				// Defaults and type are taken from MT_SPLINE, and CMegaSpline inherits them
				// unchanged.
				this.attr.ReadDefaultAttributes(MegaType.MT_SPLINE);
				this.type = MegaType.MT_SPLINE;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CPoint2D[] pnt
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
	}

	/// <summary>
	/// A plain record of an id, a MegaType, an exclusive flag and a name. It has no constructor
	/// logic, so every field starts at its default.
	/// </summary>
	public class CWSName
	{
		private uint m_id;
		private MegaType m_typ;
		private bool m_exclusive;
		private string m_name;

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

		public bool exclusive
		{
			// Marshaled as one byte on return and on the setter's parameter, matching the other
			// interop bools in this file.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_exclusive;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				this.m_exclusive = value;
			}
		}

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
	}

	public class CWorkingViewData
	{
		private string m_name;
		private CProjPara m_ppara;
		private bool m_hid;
		private CMegaRect m_rec;
		private CGroupLayerBits m_pLay;
		private CGroupLayerBits m_pGrp;

		/// <summary>
		/// Only the two CGroupLayerBits members are created here. name, ppara and rec stay null
		/// until assigned, and hid starts false.
		/// </summary>
		public CWorkingViewData()
		{
			this.m_pLay = new CGroupLayerBits();
			this.m_pGrp = new CGroupLayerBits();
		}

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

		public CProjPara ppara
		{
			get
			{
				return this.m_ppara;
			}
			set
			{
				this.m_ppara = value;
			}
		}

		public bool hid
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return this.m_hid;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				this.m_hid = value;
			}
		}

		public CMegaRect rec
		{
			get
			{
				return this.m_rec;
			}
			set
			{
				this.m_rec = value;
			}
		}

		public CGroupLayerBits pLay
		{
			get
			{
				return this.m_pLay;
			}
			set
			{
				this.m_pLay = value;
			}
		}

		public CGroupLayerBits pGrp
		{
			get
			{
				return this.m_pGrp;
			}
			set
			{
				this.m_pGrp = value;
			}
		}
	}

	public class CMegaSpline : CMegaPolygon
	{
		/// <summary>
		/// The empty body still runs the CMegaPolygon constructor implicitly, so a spline gets the
		/// MT_SPLINE type and defaults from it.
		/// </summary>
		public CMegaSpline()
		{
		}
	}

	public partial class CMegaRtfText : CMegaEntity
	{
		private CPoint2D m_topLeft;
		private CVector2D m_topline;
		private CVector2D m_leftsideDown;
		private double m_fac1;
		private double m_fac2;
		private MegaRtfTextFlags m_flags;
		private byte[] m_data;

		public CMegaRtfText()
		{
			bool constructed = false;
			try
			{
				// Both vectors and the corner point are created, the two factors start at 1.0, no
				// flags are set, and data is left null.
				this.m_topLeft = new CPoint2D();
				this.m_topline = new CVector2D();
				this.m_leftsideDown = new CVector2D();
				this.m_fac1 = 1.0;
				this.m_fac2 = 1.0;
				this.m_flags = MegaRtfTextFlags.None;
				this.m_data = null;
				// attr is used as it already stands from base construction, since it is not
				// replaced here. If this call throws, the finally block disposes the object.
				this.attr.ReadDefaultAttributes(MegaType.MT_RTFTXT);
				this.type = MegaType.MT_RTFTXT;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public CPoint2D topLeft
		{
			get
			{
				return this.m_topLeft;
			}
			set
			{
				this.m_topLeft = value;
			}
		}

		public CVector2D topline
		{
			get
			{
				return this.m_topline;
			}
			set
			{
				this.m_topline = value;
			}
		}

		public CVector2D leftside_down
		{
			get
			{
				return this.m_leftsideDown;
			}
			set
			{
				this.m_leftsideDown = value;
			}
		}

		public double fac1
		{
			get
			{
				return this.m_fac1;
			}
			set
			{
				this.m_fac1 = value;
			}
		}

		public double fac2
		{
			get
			{
				return this.m_fac2;
			}
			set
			{
				this.m_fac2 = value;
			}
		}

		public MegaRtfTextFlags flags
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

		public byte[] data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
	}

	internal partial class CMegaShowObj : CMegaEntity
	{
		private string m_fname;
		private double[,] m_tmat;
		private byte[] m_ptr;
		private ushort m_typ;
		private ushort m_flags;
		private uint[] m_data;

		/// <summary>
		/// Unlike the other entity constructors, this one sets neither type nor attributes.
		/// </summary>
		public CMegaShowObj()
		{
			bool constructed = false;
			try
			{
				// The transform array is allocated as 4 rows by 3 columns, and data as 40 unsigned
				// integers. fname and ptr stay null.
				this.m_tmat = new double[4, 3];
				this.m_data = new uint[40];
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public string fname
		{
			get
			{
				return this.m_fname;
			}
			set
			{
				this.m_fname = value;
			}
		}

		public double[,] tmat
		{
			get
			{
				return this.m_tmat;
			}
			set
			{
				this.m_tmat = value;
			}
		}

		public byte[] ptr
		{
			get
			{
				return this.m_ptr;
			}
			set
			{
				this.m_ptr = value;
			}
		}

		/// <summary>
		/// typ, flags and data are internal, so only code in this assembly can read or change them.
		/// </summary>
		internal ushort typ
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

		internal ushort flags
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

		internal uint[] data
		{
            get
			{
                return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}
	}

	/// <summary>
	/// Wraps a native handle. Its constructors are internal, so code outside the assembly can only
	/// receive instances, not create them.
	/// </summary>
	public class CSubEnt
	{
		private uint m_handle;

		internal CSubEnt(uint handle)
		{
			this.m_handle = handle;
		}

		internal CSubEnt()
		{
			// A parameterless instance starts with handle 0.
			this.m_handle = 0u;
		}

		internal uint Handle
		{
            get
			{
                return this.m_handle;
			}
			set
			{
				this.m_handle = value;
			}
		}
	}

	/// <summary>
	/// Carries a name, a type and separate colour, integer, double, string and material fields.
	/// Setting one value field does not clear the others, so each keeps whatever was last assigned.
	/// </summary>
	public class CSubAttr
	{
		private SubAttrType m_type;
		private string m_name;
		private System.Drawing.Color m_col;
		private int m_iValue;
		private double m_dValue;
		private string m_strValue;
		private uint m_glMaterial;

		public SubAttrType type
		{
			get
			{
				return this.m_type;
			}
			set
			{
				this.m_type = value;
			}
		}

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

		public System.Drawing.Color col
		{
			get
			{
				return this.m_col;
			}
			set
			{
				this.m_col = value;
			}
		}

		public int iValue
		{
			get
			{
				return this.m_iValue;
			}
			set
			{
				this.m_iValue = value;
			}
		}

		public double dValue
		{
			get
			{
				return this.m_dValue;
			}
			set
			{
				this.m_dValue = value;
			}
		}

		public string strValue
		{
			get
			{
				return this.m_strValue;
			}
			set
			{
				this.m_strValue = value;
			}
		}

		public uint glMaterial
		{
			get
			{
				return this.m_glMaterial;
			}
			set
			{
				this.m_glMaterial = value;
			}
		}
	}

}
