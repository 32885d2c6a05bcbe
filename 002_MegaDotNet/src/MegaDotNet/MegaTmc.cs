 
/*
 * Holds text entity data: CMegaTextBase stores a value, a font, flag bytes, a start point and
 * offsets, and CMegaTextBlock adds an array of strings. The base constructor allocates val, fnt
 * and pntStart. Each text block constructor then calls Initialize with MT_TXTBLK before copying
 * its own data, and disposes the object if any step throws.
 */
namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaTextBase                                                       |
+--------------------------------------------------------------------------*/


public partial class CMegaTextBase : CMegaEntity
{
private CTxtVal m_val;
private CTxtFnt m_fnt;
/// <summary>
/// The constructor leaves the flag bytes and offsets at the C# default of zero.
/// </summary>
private byte m_fIns;
private byte m_fDrg;
private byte m_fFmt;
private byte m_fVar;
private CPoint2D m_pntStart;
private double m_dx1;
private double m_dy1;
private double m_dx2;
private double m_dy2;

// Internal Constructor, no attr member
internal CMegaTextBase()
{
bool success=false;
try
	{
	this.m_val=new CTxtVal();
	this.m_fnt=new CTxtFnt();

	this.m_pntStart=new CPoint2D();

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

public CTxtVal val
	{
	set{this.m_val=value;}
	get{return this.m_val;}
	}

public CTxtFnt fnt
	{
	set{this.m_fnt=value;}
	get{return this.m_fnt;}
	}

public byte fIns
	{
	set{this.m_fIns=value;}
	get{return this.m_fIns;}
	}

public byte fDrg
	{
	set{this.m_fDrg=value;}
	get{return this.m_fDrg;}
	}

public byte fFmt
	{
	set{this.m_fFmt=value;}
	get{return this.m_fFmt;}
	}

public byte fVar
	{
	set{this.m_fVar=value;}
	get{return this.m_fVar;}
	}

public CPoint2D pntStart
	{
	set{this.m_pntStart=value;}
	get{return this.m_pntStart;}
	}

public double dx1
	{
	set{this.m_dx1=value;}
	get{return this.m_dx1;}
	}

public double dy1
	{
	set{this.m_dy1=value;}
	get{return this.m_dy1;}
	}

public double dx2
	{
	set{this.m_dx2=value;}
	get{return this.m_dx2;}
	}

public double dy2
	{
	set{this.m_dy2=value;}
	get{return this.m_dy2;}
	}
}

/*--------------------------------------------------------------------------+
| Class CMegaTextBlock                                                        |
+--------------------------------------------------------------------------*/


public class CMegaTextBlock : CMegaTextBase
{
private string[] m_astr;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/

public CMegaTextBlock(string[] aStrings, CPoint2D pnt)
{
bool success=false;
try
	{
	this.Initialize(MegaType.MT_TXTBLK);
	// Array.Clone makes a shallow copy, so later changes to the caller's array do not reach this
	// block. A null aStrings throws here, and the finally block disposes the object.
	this.m_astr= (string[])aStrings.Clone();
	// pntStart already exists from the base constructor, so only its coordinates are copied.
	this.pntStart.m_x=pnt.m_x;
	this.pntStart.m_y=pnt.m_y;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

public CMegaTextBlock(string[] aStrings, double x, double y)
{
bool success=false;
try
	{
	this.Initialize(MegaType.MT_TXTBLK);
	this.m_astr= (string[])aStrings.Clone();
	this.pntStart.m_x=x;
	this.pntStart.m_y=y;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaTextBlock()
{
bool success=false;
try
	{
	// After this constructor m_astr stays null until astr is set.
	this.Initialize(MegaType.MT_TXTBLK);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

 

 

public string[] astr
	{
	// Unlike the constructors, this setter stores the array reference without cloning it.
	set{this.m_astr=value;}
	get{return this.m_astr;}
	}
}
}
