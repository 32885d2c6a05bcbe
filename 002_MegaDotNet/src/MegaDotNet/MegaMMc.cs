/*
 * Carries selection notification data. CSelNfyPara holds a sub-reason, an array of COwNfy entries
 * that each pair application data with an id, and a pid array. Both constructors are internal, so
 * only this assembly creates these objects, and outside it subReason and ptr are read-only, filled
 * through the internal fields.
 */
namespace MegaDotNet
{
/*--------------------------------------------------------------------------+
| Class COwNfy                                                              |
+--------------------------------------------------------------------------*/

public class COwNfy
{
private CApplicationData m_appl;
private uint m_id;

internal COwNfy()
{
}

public CApplicationData appl
	{
	get{return m_appl;}
	set{m_appl=value;}
	}

public uint id
	{
	get{return m_id;}
	set{m_id=value;}
	}

}


/*--------------------------------------------------------------------------+
| Class CSelNfyPara                                                         |
+--------------------------------------------------------------------------*/

public class CSelNfyPara
{
internal NotifySubReason m_subReason;
internal COwNfy[] m_ptr;
private uint[] m_pid;

internal CSelNfyPara()
	{
	}

public NotifySubReason subReason
	{
		get { return m_subReason; }
	}
	public COwNfy[] ptr
	{
		get { return m_ptr; }
	}
public uint[] pid
	{
	get{return m_pid;}
	set{m_pid=value;}
	}
}
}
