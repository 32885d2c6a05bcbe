/*
 * Wraps a native 3D body as an entity. It keeps the body's handle, its flags, and a flag that says
 * whether this instance must free the body. ExChangeEntity replaces an existing entity in place:
 * it creates the new body under the old id, deletes the old entity, and then swaps all managed
 * state between the two objects through CompleteCopy. Dispose with true releases the native body
 * before the base cleanup runs.
 */
using System.Runtime.InteropServices;


namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class CMegaObj3D                                                          |
+--------------------------------------------------------------------------*/

public partial class CMegaObj3D : CMegaEntity {

/// <summary>
/// CompleteCopy moves bHdl and m_bRequiresFreeObj3D together, so the duty to free a handle follows
/// the handle.
/// </summary>
internal long bHdl;
internal uint flags;
internal bool m_bRequiresFreeObj3D;

/*--------------------------------------------------------------------------+
| Constructor                                                               |
+--------------------------------------------------------------------------*/

private void PseudoConstructor()
{
    this.bHdl=0;
    this.flags=0;
    this.m_bRequiresFreeObj3D=false;

    this.attr=new CMegaAttributes();
    this.attr.ReadDefaultAttributes(MegaType.MT_OBJ3D);
    this.type=MegaType.MT_OBJ3D;
}

/// <summary>
/// Copy constructor: it takes the handle itself rather than a deep copy, so both objects then refer
/// to one native body; the source alone keeps the duty to free it.
/// </summary>
internal CMegaObj3D(CMegaObj3D other)
{
bool success=false;
try
	{
	this.PseudoConstructor();

	this.bHdl=other.bHdl;
	this.flags=other.flags;
	this.m_bRequiresFreeObj3D=false;

	this.attr.AssignFrom(other.attr);
	this.id=other.id;	
	this.m_bIsInvisible=other.m_bIsInvisible;
	// When other.appl is null, the new object keeps the appl it already has.
	if(other.appl!=null)
		this.appl.AssignFrom(other.appl);
	this.ecs.AssignFrom(other.ecs);
	success=true;
	}
finally
	{
	if(!success) base.Dispose(true);
	}
}

internal CMegaObj3D()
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

 

	
	/// <summary>
	/// Dispose un-managed objects
	/// </summary>
	private void ReleaseObj3D()
	{
		this.FreeObj3D();
	}

[return:MarshalAs (UnmanagedType.U1)]
public bool ExChangeEntity(CMegaObj3D newObj3D, /*in*/ CMat44 ecs)
{
bool success;
// A clone of the original ecs is kept so that newObj3D gets its matrix back if the exchange fails.
// The exchange itself uses the superposition of the old ecs and the given ecs.
CMat44 ecsSaved=newObj3D.ecs.Clone();
CMat44 ecsOld = newObj3D.ecs;
newObj3D.ecs=CMat44.Superposition(ecsOld,ecs);
success= ExChangeEntity(newObj3D);
if(!success)
	newObj3D.ecs.AssignFrom(ecsSaved);
return success;
}

[return:MarshalAs (UnmanagedType.U1)]
public bool ExChangeEntity(CMegaObj3D newObj3D)
{
CMegaObj3D pOld;
bool success;
uint oldID=this.id; 
// The new body is created under this entity's id first. On failure nothing has been deleted or
// swapped yet, and false is returned.
success=newObj3D.CreateEntity(this.id);
if (success==false) return success;

Module1.DeleteEntity(oldID);
pOld=new CMegaObj3D();
// This is a three-way swap through pOld. pOld first takes a snapshot of this, then this takes
// newObj3D's state, then newObj3D takes the snapshot. Afterwards newObj3D holds the old handle
// together with its free flag.
CompleteCopy(pOld,this);
CompleteCopy(this,newObj3D);
CompleteCopy(newObj3D,pOld);

return success;
}

public string BodyName
	{
		set
		{
		    this.WriteBodyNameEx( value, BodyNameFlags.TopMost );
		}
	}

///<Summary>
/// Writes an Id, submits an entity and frees resources.
/// </Summary>
public uint CreateAndDispose(uint idPrev)
	{
	// The result of CreateEntity is not checked: FreeObj3D runs either way, and the returned id is
	// whatever id holds afterwards.
	this.CreateEntity(idPrev);
	this.FreeObj3D();
	return this.id;
	}
///<Summary>
/// Writes an Id, submits an entity and frees resources.
/// </Summary>
public uint CreateAndDispose()
	{
	this.CreateEntity(0);
	this.FreeObj3D();
	return this.id;
	}

public CMegaObj3D[] CutBodyPlane(CMat44 plane)
	{
	CMegaObj3D[] newBodies = new CMegaObj3D[2];
	newBodies[0] = this.CutBodyPlane(false, plane);
	newBodies[1] = this.CutBodyPlane(true, plane);

    return newBodies;
	}
internal unsafe static CMegaObj3D FinishBooleanOperation(
		_Obj3D *resUnmanaged,  //out
		_Obj3D *toolUnmanaged,
		_Obj3D *blankUnmanaged,
		CMegaObj3D tool,
		CMegaObj3D blank,
		[MarshalAs (UnmanagedType.U1)] bool del_t,
		[MarshalAs (UnmanagedType.U1)] bool del_b
		)
	{
	// Wraps the single tool in a one-element array and forwards the call to the array overload.
	CMegaObj3D[] toolArray = new CMegaObj3D[1];
	toolArray[0] = tool;
	return FinishBooleanOperation(resUnmanaged, toolUnmanaged, blankUnmanaged, toolArray, blank,
			del_t, del_b);
	}

private static void CompleteCopy(CMegaObj3D dst, CMegaObj3D src)
	{
	// The handle is copied together with its free flag, so after this call both objects claim the
	// same handle. Callers must overwrite src afterwards, as ExChangeEntity does.
	dst.bHdl=src.bHdl;
	dst.flags=src.flags;
	dst.m_bRequiresFreeObj3D=src.m_bRequiresFreeObj3D;

	dst.attr.AssignFrom(src.attr);
	dst.id=src.id;	
	dst.m_bIsInvisible=src.m_bIsInvisible;
	if(src.appl!=null)
		dst.appl.AssignFrom(src.appl);
	dst.ecs=src.ecs.Clone();
	}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose ([MarshalAs (UnmanagedType.U1)] bool b)
	{
    if(b)
	    {
        // The finally block makes the base cleanup run even when releasing the native body throws.
        try
		    {
		    this.ReleaseObj3D();
		    }
	    finally
		    {
		    base.Dispose(true);
		    }
	    }
    else base.Dispose(false);
	}
}
}
