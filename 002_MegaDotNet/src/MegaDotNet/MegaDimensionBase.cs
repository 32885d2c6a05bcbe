/*
 * Holds the data of a dimension entity as plain fields with matching get and set properties, none
 * of which validate or convert values. The base constructor only creates attr. Each of the seven
 * derived classes then calls Initialize with its own MegaType, and that argument is the only
 * difference between them. Every constructor follows the same pattern: a success flag stays false
 * until the last step, and if anything throws, the finally block disposes the partly built object
 * before the exception propagates.
 */
using System.Runtime.InteropServices ;

 
namespace MegaDotNet
{
public partial class CMegaDimensionBase : CMegaEntity
{
/// <summary>
/// val, fnt and str are reference types that the constructor does not assign. Their properties hand
/// out the stored objects and arrays themselves, so a caller who edits an element of str changes
/// this entity.
/// </summary>
private CTxtVal m_val;
private CTxtFnt m_fnt;
/// <summary>
/// The double fields are stored exactly as given, with no range or sign checks.
/// </summary>
private double m_tx;
private double m_ty;
private double m_dx1;
private double m_dy1;
private double m_dx2;
private double m_dy2;
private double m_x1;
private double m_y1;
private double m_x2;
private double m_y2;
private double m_x3;
private double m_y3;
private double m_x4;
private double m_y4;
private double m_a_hig;
private double m_a_wid;
private double m_a_qud;
private double m_a_rad;
private double m_a_len;
private double m_value;
private double m_len2;
private double m_lenc;
private uint m_hlrgb;
/// <summary>
/// The byte fields hold 0 to 255 only, so a caller casting a larger int wraps in an unchecked
/// context; for example, (byte)300 gives 44.
/// </summary>
private byte m_hlwid;
private byte m_hlpen;
private uint m_trgb;
private byte m_twid;
private byte m_tpen;
private byte m_vpos;
private byte m_hpos;
private byte m_plft;
private byte m_prgt;
private byte m_xyon;
private byte m_reli;
private bool m_nins;
private bool m_str2;
private bool m_para;
private bool m_edit;
private bool m_insd;
private bool m_mbox;
private bool m_arch;
private bool m_fill;
private bool m_ncut;
private byte m_comm;
private byte m_flag;
private byte m_radk;
private byte m_brac;
private byte m_fase2;
private byte m_fase;
private byte m_dm;
private byte m_hlcut;
private byte m_txcut;
private byte m_pref;
private byte m_post;
/// <summary>
/// str is null until someone assigns it, so code that reads str must handle a missing array.
/// </summary>
private string[] m_str;

/*--------------------------------------------------------------------------+
| Constructor / Destructor                                                  |
+--------------------------------------------------------------------------*/


public CMegaDimensionBase():base()
{
// This runs after the base constructor. If creating attr throws, success stays false and the
// finally block disposes the object.
bool success=false;
try
	{

	this.attr = new CMegaAttributes(); // not in text_base!
	// type will not be initialized!
	// This will be done in Initialize called by derived classes 

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

 

public CTxtVal val
	{
	get{return m_val;}
	set{m_val=value;}
	}

public CTxtFnt fnt
	{
	get{return m_fnt;}
	set{m_fnt=value;}
	}

public double tx
	{
	get{return m_tx;}
	set{m_tx=value;}
	}

public double ty
	{
	get{return m_ty;}
	set{m_ty=value;}
	}

public double dx1
	{
	get{return m_dx1;}
	set{m_dx1=value;}
	}

public double dy1
	{
	get{return m_dy1;}
	set{m_dy1=value;}
	}

public double dx2
	{
	get{return m_dx2;}
	set{m_dx2=value;}
	}

public double dy2
	{
	get{return m_dy2;}
	set{m_dy2=value;}
	}

public double x1
	{
	get{return m_x1;}
	set{m_x1=value;}
	}

public double y1
	{
	get{return m_y1;}
	set{m_y1=value;}
	}

public double x2
	{
	get{return m_x2;}
	set{m_x2=value;}
	}

public double y2
	{
	get{return m_y2;}
	set{m_y2=value;}
	}

public double x3
	{
	get{return m_x3;}
	set{m_x3=value;}
	}

public double y3
	{
	get{return m_y3;}
	set{m_y3=value;}
	}

public double x4
	{
	get{return m_x4;}
	set{m_x4=value;}
	}

public double y4
	{
	get{return m_y4;}
	set{m_y4=value;}
	}

public double a_hig
	{
	get{return m_a_hig;}
	set{m_a_hig=value;}
	}

public double a_wid
	{
	get{return m_a_wid;}
	set{m_a_wid=value;}
	}

public double a_qud
	{
	get{return m_a_qud;}
	set{m_a_qud=value;}
	}

public double a_rad
	{
	get{return m_a_rad;}
	set{m_a_rad=value;}
	}

public double a_len
	{
	get{return m_a_len;}
	set{m_a_len=value;}
	}

public double value
	{
	get{return m_value;}
	// Inside the setter, value names the implicit setter parameter, not this property, so the
	// assignment stores the incoming number instead of reading the property back.
	set{m_value=value;}
	}

public double len2
	{
	get{return m_len2;}
	set{m_len2=value;}
	}

public double lenc
	{
	get{return m_lenc;}
	set{m_lenc=value;}
	}

public uint hlrgb
	{
	get{return m_hlrgb;}
	set{m_hlrgb=value;}
	}

public byte hlwid
	{
	get{return m_hlwid;}
	set{m_hlwid=value;}
	}

public byte hlpen
	{
	get{return m_hlpen;}
	set{m_hlpen=value;}
	}

public uint trgb
	{
	get{return m_trgb;}
	set{m_trgb=value;}
	}

public byte twid
	{
	get{return m_twid;}
	set{m_twid=value;}
	}

public byte tpen
	{
	get{return m_tpen;}
	set{m_tpen=value;}
	}

public byte vpos
	{
	get{return m_vpos;}
	set{m_vpos=value;}
	}

public byte hpos
	{
	get{return m_hpos;}
	set{m_hpos=value;}
	}

public byte plft
	{
	get{return m_plft;}
	set{m_plft=value;}
	}

public byte prgt
	{
	get{return m_prgt;}
	set{m_prgt=value;}
	}

public byte xyon
	{
	get{return m_xyon;}
	set{m_xyon=value;}
	}

public byte reli
	{
	get{return m_reli;}
	set{m_reli=value;}
	}

public bool nins
	{
	// The U1 attributes on this and the following bool properties marshal each one as a single
	// byte, 1 for true and 0 for false, for native callers.
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_nins;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_nins=value;}
	}

public bool str2
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_str2;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_str2=value;}
	}

public bool para
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_para;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_para=value;}
	}

public bool edit
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_edit;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_edit=value;}
	}

public bool insd
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_insd;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_insd=value;}
	}

public bool mbox
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_mbox;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_mbox=value;}
	}

public bool arch
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_arch;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_arch=value;}
	}

public bool fill
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_fill;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_fill=value;}
	}

public bool ncut
	{
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_ncut;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_ncut=value;}
	}

public byte comm
	{
	get{return m_comm;}
	set{m_comm=value;}
	}

public byte flag
	{
	get{return m_flag;}
	set{m_flag=value;}
	}

public byte radk
	{
	get{return m_radk;}
	set{m_radk=value;}
	}

public byte brac
	{
	get{return m_brac;}
	set{m_brac=value;}
	}

public byte fase2
	{
	get{return m_fase2;}
	set{m_fase2=value;}
	}

public byte fase
	{
	get{return m_fase;}
	set{m_fase=value;}
	}

public byte dm
	{
	get{return m_dm;}
	set{m_dm=value;}
	}

public byte hlcut
	{
	get{return m_hlcut;}
	set{m_hlcut=value;}
	}

public byte txcut
	{
	get{return m_txcut;}
	set{m_txcut=value;}
	}

public byte pref
	{
	get{return m_pref;}
	set{m_pref=value;}
	}

public byte post
	{
	get{return m_post;}
	set{m_post=value;}
	}

public string[] str
	{
	get{return m_str;}
	set{m_str=value;}
	}
}


/*+
/// <summary>
/// Horizontal dimension
/// </summary>
+*/

public class CMegaDimension_H : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_H()
{
bool success=false;
try
	{
	// By the time this runs, CMegaDimensionBase() has created attr. Initialize with MT_H_DIM
	// completes the setup, and a throw from it leaves success false, so the finally block disposes
	// the object.
	this.Initialize(MegaType.MT_H_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Vertical dimension
/// </summary>
+*/


public class CMegaDimension_V : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_V()
{
bool success=false;
try
	{
	// The sequence is the same as for the horizontal dimension; only the MT_V_DIM type passed to
	// Initialize differs.
	this.Initialize(MegaType.MT_V_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Parallel dimension
/// </summary>
+*/

public class CMegaDimension_P : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_P()
{
bool success=false;
try
	{
	// MT_P_DIM is passed to Initialize, and this constant is all that separates this class from
	// its siblings.
	this.Initialize(MegaType.MT_P_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Angular dimension
/// </summary>
+*/

public class CMegaDimension_A : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_A()
{
bool success=false;
try
	{
	// Initialize receives MT_A_DIM. The success flag is set only after Initialize returns, so any
	// exception it raises triggers disposal.
	this.Initialize(MegaType.MT_A_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Diameter dimension
/// </summary>
+*/

public class CMegaDimension_D : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_D()
{
bool success=false;
try
	{
	// MT_D_DIM is the only argument, and no coordinates are taken here, so callers set them
	// through the inherited properties afterwards.
	this.Initialize(MegaType.MT_D_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Radius dimension
/// </summary>
+*/


public class CMegaDimension_R : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/

public CMegaDimension_R()
{
bool success=false;
try
	{
	// Initialize gets MT_R_DIM. As in the other six classes, nothing besides this call runs
	// between the base constructor and the success flag.
	this.Initialize(MegaType.MT_R_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}

/*+
/// <summary>
/// Tangential dimension
/// </summary>
+*/


public class CMegaDimension_T : CMegaDimensionBase
{
/*----------------------------------------------------------------------------+
| creators and destroyers                                                     |
+----------------------------------------------------------------------------*/


public CMegaDimension_T()
{
bool success=false;
try
	{
	// MT_T_DIM goes to Initialize. Like the other six constructors, this one takes no arguments
	// and sets no geometry.
	this.Initialize(MegaType.MT_T_DIM);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}


}


}
