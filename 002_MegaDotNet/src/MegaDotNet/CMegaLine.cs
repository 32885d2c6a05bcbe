/*
 * Represents a line entity by its start and end points. Each constructor first runs
 * PseudoConstructor, which allocates both points and loads the line's default attributes and type,
 * and then copies the coordinates in. A failure disposes the object in the finally block.
 */
namespace MegaDotNet
{
public partial class CMegaLine : CMegaEntity
{
private CPoint2D m_pntStart;
private CPoint2D m_pntEnd;


/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/


public CMegaLine(/*in*/ double x1, /*in*/ double y1, /*in*/ double x2, /*in*/ double y2)
{
bool success=false;
try
	{
	this.PseudoConstructor();
	this.m_pntStart.m_x=x1;
	this.m_pntStart.m_y=y1;
	this.m_pntEnd.m_x=x2;
	this.m_pntEnd.m_y=y2;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

public CMegaLine(/*in*/ CPoint2D pnt1, /*in*/ CPoint2D pnt2)
{
bool success=false;
try
	{
	this.PseudoConstructor();
	// Copying x and y keeps the line's point objects independent of pnt1 and pnt2.
	this.m_pntStart.m_x=pnt1.m_x;
	this.m_pntStart.m_y=pnt1.m_y;
	this.m_pntEnd.m_x=pnt2.m_x;
	this.m_pntEnd.m_y=pnt2.m_y;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaLine()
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

 

public void Reverse()
{
// Only the two references are swapped: start (0,0) and end (5,2) become start (5,2) and end (0,0),
// and no point object is copied.
CPoint2D pnt=this.m_pntStart;
this.m_pntStart=this.m_pntEnd;
this.m_pntEnd=pnt;
}

public CLin3D ToLine3D()
{
	CLin3D ret;
	ret = new CLin3D();
	// Both endpoints go through ToPoint3D with the entity's ecs, and the line itself is left
	// unchanged.
	ret.pntStart=this.pntStart.ToPoint3D(this.ecs);
	ret.pntEnd=this.pntEnd.ToPoint3D(this.ecs);
	return ret;
}

///Public Properties


public CPoint2D pntStart
	{
	set{this.m_pntStart=value;}
	get{return this.m_pntStart;}
	}

public CPoint2D pntEnd
	{
	set{this.m_pntEnd=value;}
	get{return this.m_pntEnd;}
	}


// Private Funktions
private void PseudoConstructor()
{
	this.m_pntStart=new CPoint2D();
	this.m_pntEnd=new CPoint2D();

	this.attr=new CMegaAttributes();
	this.attr.ReadDefaultAttributes(MegaType.MT_LINE);
	this.type=MegaType.MT_LINE;
}

}
}
