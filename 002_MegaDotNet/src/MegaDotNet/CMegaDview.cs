/*
 * Stores a view entity's settings in plain properties that do no validation. The constructor fills
 * every field with a default, then loads the view's default attributes and sets its type. If any
 * of that throws, the finally block disposes the object before the exception propagates.
 */
using System.Runtime.InteropServices ;


namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaDview                                                          |
+--------------------------------------------------------------------------*/


public partial class CMegaDview : CMegaEntity
{
private CMegaRect m_rec;
private CPoint2D m_mpt;
private double m_fac;
private CGroupLayerBits m_pLay;
private CGroupLayerBits m_pGrp;
private DviewType m_ktyp;
private bool m_noFrm;
private CPolyPt[] m_ppt;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/


public CMegaDview()
{
bool success=false;
try
	{
	this.rec=new CMegaRect();
	this.mpt=new CPoint2D();
	// fac starts at 1.0 and ktyp at Circle, while ppt stays null until a caller assigns an array,
	// so code that reads ppt must handle null.
	this.fac=1.0;
	this.pLay=new CGroupLayerBits();
	this.pGrp=new CGroupLayerBits();
	this.ktyp=DviewType.Circle;
	this.noFrm=false;
	this.ppt=null;

	this.attr.ReadDefaultAttributes(MegaType.MT_DVIEW);
	this.type=MegaType.MT_DVIEW;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

public CMegaRect rec
	{
	get{return m_rec;}
	set{m_rec=value;}
	}

public CPoint2D mpt
	{
	get{return m_mpt;}
	set{m_mpt=value;}
	}

public double fac
	{
	get{return m_fac;}
	set{m_fac=value;}
	}

public CGroupLayerBits pLay
	{
	get{return m_pLay;}
	set{m_pLay=value;}
	}

public CGroupLayerBits pGrp
	{
	get{return m_pGrp;}
	set{m_pGrp=value;}
	}

public DviewType ktyp
	{
	get{return m_ktyp;}
	set{m_ktyp=value;}
	}

public bool noFrm
	{
	// The U1 attributes marshal this bool as a single byte, 1 for true and 0 for false, when it is
	// passed to or from native code.
	[return:MarshalAsAttribute(UnmanagedType.U1)]
	get{return m_noFrm;}
	[param: MarshalAsAttribute(UnmanagedType.U1)]
	set{m_noFrm=value;}
	}

public CPolyPt[] ppt
	{
	get{return m_ppt;}
	set{m_ppt=value;}
	}

}
}
