/*
 * Creates an entity of type MT_ENDMAC with a fresh CMegaAttributes and no call to
 * ReadDefaultAttributes, and disposes itself if that setup throws.
 */
namespace MegaDotNet
{


public partial class CMegaEndMac : CMegaEntity
{


/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/

public CMegaEndMac()
{
bool success=false;
try
	{
	this.attr=new CMegaAttributes();
	this.type=MegaType.MT_ENDMAC;

	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}
}
}
