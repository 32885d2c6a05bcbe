/*
 * Holds two ulong values and a CLoadedDll behind internal read-write properties with no logic of
 * its own, so only code in the same assembly can create or fill it.
 */
using MegaDotNet;

public class CMegaEnvironment
{
	private ulong m_interface;
	private ulong m_pointer;
	private CLoadedDll m_dll;
	internal CMegaEnvironment()
	{
	}
	internal ulong MegaCAD_IF
	{
		get
		{
			return this.m_interface;
		}
		set
		{
			this.m_interface = value;
		}
	}
	internal ulong MegaCAD_ptr
	{
		get
		{
			return this.m_pointer;
		}
		set
		{
			this.m_pointer = value;
		}
	}
	internal CLoadedDll dll
	{
		get
		{
			return this.m_dll;
		}
		set
		{
			this.m_dll = value;
		}
	}
}
