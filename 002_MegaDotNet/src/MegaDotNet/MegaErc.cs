using System ;

 
namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaEllipse                                                        |
+--------------------------------------------------------------------------*/


public partial class CMegaEllipse : CMegaEntity
{
/// <summary>
/// Ellipse given by its center, two radii and a rotation angle.
/// </summary>
private CPoint2D m_pntCenter;
private double m_ra;
private double m_rb;
private double m_an;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/

public CMegaEllipse(double x, double y, double ra, double rb, double angle)
{
bool success=false;
try
	{
	// All constructors share one initialiser, so defaults and attribute loading stay the same
	// whichever overload is used.
	this.PseudoConstructor(x,y,ra,rb,angle);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaEllipse(CPoint2D pnt, double ra, double rb, double angle)
{
bool success=false;
try
	{
	// Only the coordinates are copied; the caller's point object is not kept, so later changes to
	// it do not move the ellipse.
	this.PseudoConstructor(pnt.m_x,pnt.m_y,ra,rb,angle);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaEllipse()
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

public double ra
	{
	set{m_ra=value;}
	get{return m_ra;}
	}

public double rb
	{
	set{m_rb=value;}
	get{return m_rb;}
	}

public double an
	{
	set{m_an=value;}
	get{return m_an;}
	}


// Private Functions
private void PseudoConstructor(double x, double y, double ra, double rb, double angle)
{
	// The parameterless initialiser runs first because it allocates the center point that the next
	// lines write into.
	this.PseudoConstructor();
	this.m_pntCenter.m_x=x;
	this.m_pntCenter.m_y=y;
	this.m_ra=ra;
	this.m_rb=rb;
	this.m_an=angle;
}

private void PseudoConstructor()
{
	this.m_pntCenter=new CPoint2D();
	this.m_ra=0.0;
	this.m_rb=0.0;
	this.m_an=0.0;
	
	// Attributes are created and filled with the ellipse defaults before the type is fixed.
	this.attr=new CMegaAttributes();
	this.attr.ReadDefaultAttributes(MegaType.MT_ELLIPS);
	this.type=MegaType.MT_ELLIPS;
}

}

/*+
/// <summary>
/// This class encapsulates an ellipse arc. 
/// </summary>
+*/
public partial class CMegaEllipseArc : CMegaEntity
{
/// <summary>
/// Ellipse arc: an ellipse plus start angle a1 and end angle a2.
/// </summary>
private CPoint2D m_pntCenter;
private double m_ra;
private double m_rb;
private double m_an;
private double m_a1;
private double m_a2;

/*----------------------------------------------------------------------------+
| constructors and destructors                                                |
+----------------------------------------------------------------------------*/

public CMegaEllipseArc(double x, double y, double ra, double rb, double angle, double a1, double a2)
{
bool success=false;
try
	{
	this.PseudoConstructor(x,y,ra,rb,angle,a1,a2);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

/// <summary>
/// Create an ellipse arc.
/// </summary>
/// <param name="pnt">
/// A CPoint2D that defines the center of the ellipse arc.
/// </param>
/// <param name="ra">
/// Double that defines the major axis of the ellipse arc.</param>
/// <param name="rb">
/// Double that defines the minor axis of the ellipse arc. 
/// </param>
/// <param name="angle">
/// Double that defines the rotation angle of the ellipse arc.
/// </param>
/// <param name="a1">
/// Double that defines the start angle of the ellipse arc.
/// </param>
/// <param name="a2">
/// Double that defines the end angle of the ellipse arc.
/// </param>

public CMegaEllipseArc(CPoint2D pnt, double ra, double rb, double angle, double a1, double a2)
{
bool success=false;
try
	{
	this.PseudoConstructor(pnt.m_x,pnt.m_y,ra,rb,angle,a1,a2);

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
 
public CMegaEllipseArc()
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

public double ra
	{
	set{m_ra=value;}
	get{return m_ra;}
	}

public double rb
	{
	set{m_rb=value;}
	get{return m_rb;}
	}

public double an
	{
	set{m_an=value;}
	get{return m_an;}
	}

public double a1
	{
	set{m_a1=value;}
	get{return m_a1;}
	}

public double a2
	{
	set{m_a2=value;}
	get{return m_a2;}
	}

// Private Functions
private void PseudoConstructor(double x, double y, double ra, double rb, double angle, double a1, double a2)
{
	// Allocates the center and resets every value before the arguments overwrite them.
	this.PseudoConstructor();
	this.m_pntCenter.m_x=x;
	this.m_pntCenter.m_y=y;
	this.m_ra=ra;
	this.m_rb=rb;
	this.m_an=angle;
	this.m_a1=a1;
	this.m_a2=a2;
}

private void PseudoConstructor()
{
	this.m_pntCenter=new CPoint2D();
	this.m_ra=0.0;
	this.m_rb=0.0;
	this.m_an=0.0;
	this.m_a1=0.0;
	this.m_a2=0.0;
	
	this.attr=new CMegaAttributes();
	// Arcs read the same default attributes and get the same entity type as a full ellipse.
	this.attr.ReadDefaultAttributes(MegaType.MT_ELLIPS);
	this.type=MegaType.MT_ELLIPS;
}

}

}
