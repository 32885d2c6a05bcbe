using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Start-up state of the native runtime; only the uninitialized state is tested.
/// </summary>
internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

/// <summary>
/// The C++/CLI runtime support state and steps that the other half of Module1 uses.
/// </summary>
internal partial class Module1
{
	[FixedAddressValueType]
	internal static int DomainCount;

	[FixedAddressValueType]
	internal static bool InitializedPerProcess;

	[FixedAddressValueType]
	internal static bool InitializedNative;

	[FixedAddressValueType]
	internal static bool InitializedNativeFromCCTOR;

	[FixedAddressValueType]
	internal static bool DefaultDomainEntered;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_m;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_m;

	[FixedAddressValueType]
	internal static ulong __exit_list_size;

	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Copies count UTF-16 units of src, the terminating null included, into dst.
	/// </summary>
	internal unsafe static void CopyChars(string src, char* dst, int count)
	{
		for (int i = 0; i < count; i++)
		{
			dst[i] = i < src.Length ? src[i] : '\0';
		}
	}

	/// <summary>
	/// Module exit routine registered by RegisterModuleExitHandler; this module keeps no native
	/// statics to destroy.
	/// </summary>
	internal static void ModuleExit()
	{
	}

	internal static object GetLockObject()
	{
		ValueType handle = GetLockObjectHandle();
		return handle == null ? null : ((GCHandle)handle).Target;
	}

	internal unsafe static void StoreLockObject(object value)
	{
		LockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal unsafe static void DestroyLock()
	{
		ValueType handle = GetLockObjectHandle();
		if (handle != null)
		{
			((GCHandle)handle).Free();
		}
		LockHandle = null;
	}

	internal unsafe static void UninitializeInDefaultDomain()
	{
		UninitializeDefaultDomain(null);
	}

	internal unsafe static void InitializeDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (IsDefaultDomain)
		{
			InitializeDefaultAppDomain(languageSupport);
		}
		InitializeUninitializer(languageSupport);
		IsInitialized = 1;
	}

	internal static void InitializeDefaultDomain()
	{
		DefaultDomainEntered = true;
		InitializedPerProcess = true;
	}

	internal static bool HasPerProcess()
	{
		return true;
	}

	internal static bool HasNative()
	{
		return false;
	}

	/// <summary>
	/// Appends func to the module exit list that _initatexit_m set up; 0 when the list is full
	/// or missing.
	/// </summary>
	internal unsafe static int _atexit_m(delegate*<void> func)
	{
		return AppendExit(ref __onexitbegin_m, ref __onexitend_m, __exit_list_size, func);
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	private unsafe static int AppendExit(ref delegate*<void>* begin, ref delegate*<void>* end, ulong size, delegate*<void> func)
	{
		if (begin == null)
		{
			return 0;
		}
		delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
		delegate*<void>* last = (delegate*<void>*)DecodePointer(end);
		if ((ulong)(last - first) >= size)
		{
			return 0;
		}
		*last = func;
		end = (delegate*<void>*)EncodePointer(last + 1);
		return 1;
	}

	/// <summary>
	/// Runs the entries of an exit list last first, then empties it.
	/// </summary>
	private unsafe static void RunExitList(ref delegate*<void>* begin, ref delegate*<void>* end)
	{
		if (begin == null)
		{
			return;
		}
		delegate*<void>* first = (delegate*<void>*)DecodePointer(begin);
		delegate*<void>* last = (delegate*<void>*)DecodePointer(end);
		while (last > first)
		{
			last--;
			(*last)();
		}
		end = begin;
	}
}
