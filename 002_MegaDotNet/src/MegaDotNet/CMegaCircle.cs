/*
 * Represents a circle entity as a center point and a radius. Every constructor first runs
 * PseudoConstructor, which allocates a fresh center, sets the radius to zero and loads the
 * circle's default attributes and type, and only then copies in the caller's values. If any step
 * throws, success stays false, the finally block disposes the partly built object, and the
 * exception continues to the caller.
 */
namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaCircle                                                         |
+--------------------------------------------------------------------------*/


public partial class CMegaCircle : CMegaEntity
{
private CPoint2D m_pntCenter;
private double m_rd;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/


public CMegaCircle(CPoint2D pnt,double rdp)
{

bool success=false;
try
	{
	this.PseudoConstructor();
	// The coordinates are copied into the new center object, so later changes to the caller's pnt
	// do not move the circle; the pntCenter setter, by contrast, stores the given reference
	// itself.
	this.pntCenter.m_x=pnt.m_x;
	this.pntCenter.m_y=pnt.m_y;
	this.rd=rdp;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaCircle(double xp, double yp, double rdp)
{
bool success=false;
try
	{
	this.PseudoConstructor();
	this.pntCenter.m_x=xp;
	this.pntCenter.m_y=yp;
	this.rd=rdp;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaCircle()
{
bool success=false;
try
	{
	this.PseudoConstructor();

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

 

////Public Properties


public CPoint2D pntCenter
	{
	set{m_pntCenter=value;}
	get{return m_pntCenter;}
	}

public double rd
	{
	set{m_rd=value;}
	get{return m_rd;}
	}


// Private Funktions
internal void PseudoConstructor()
{
	this.m_pntCenter=new CPoint2D();
	this.m_rd=0.0;

	this.attr=new CMegaAttributes();
	this.attr.ReadDefaultAttributes(MegaType.MT_CIRCLE);
	this.type=MegaType.MT_CIRCLE;
}

}
}
