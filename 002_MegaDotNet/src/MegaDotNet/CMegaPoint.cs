/*
 * Represents a point entity with a location and a point symbol. Every constructor first runs
 * PseudoConstructor and then copies coordinates into the fresh m_pnt. An exception disposes the
 * partly built object in the finally block.
 */
namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaPoint                                                          |
+--------------------------------------------------------------------------*/


public partial class CMegaPoint : CMegaEntity
{
private CPoint2D m_pnt;
private CPointSymbol m_sym;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/
			
public CMegaPoint(CPoint2D pntIn)
{
bool success=false;
try
	{
	this.PseudoConstructor();

	// Copying x and y keeps the entity's point separate from pntIn.
	this.pnt.m_x = pntIn.m_x;
	this.pnt.m_y = pntIn.m_y;
	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaPoint(double x, double y)
{
bool success=false;
try
	{
	this.PseudoConstructor();

	this.pnt.m_x = x;
	this.pnt.m_y = y;
	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaPoint()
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

public CPoint2D pnt
	{
	set{this.m_pnt=value;}
	get{return this.m_pnt;}
	}

public CPointSymbol sym
	{
	set{this.m_sym=value;}
	get{return this.m_sym;}
	}

// Private Functions
internal void PseudoConstructor()
{
	this.m_pnt=new CPoint2D();

	this.attr=new CMegaAttributes();
	this.m_sym=new CPointSymbol();

	this.attr.ReadDefaultAttributes(MegaType.MT_POINT);
	this.type=MegaType.MT_POINT;
	// The symbol defaults are set after ReadDefaultAttributes: size 0.1, fAbs false, perc 1 and a
	// cross symbol, whatever the attribute defaults hold.
	this.m_sym.size = 0.1;
	this.m_sym.fAbs = false;
	this.m_sym.perc = 1;
	this.m_sym.pntType = PointSymbolType.SYM_Cross;
}

}
}
