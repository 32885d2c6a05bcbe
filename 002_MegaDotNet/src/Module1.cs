/*
 * Binds a native host library, the C runtime and a few Windows calls through static P/Invoke
 * declarations, and adds managed helpers that convert strings, colors, angles and numbers for
 * those calls. MegaMain is the managed entry point. It splits the native argument string into
 * command, DLL path, namespace and remainder, creates the shared CLoadedDllManager on first use
 * and invokes the loaded DLL, showing any failure in a message box. MakeManagedEntity turns a raw
 * entity record into the wrapper object that matches its type code. The remaining methods run
 * module start-up and shut-down: a GCHandle-backed string root holds the message for the current
 * load stage, a domain counter decides when default-domain cleanup runs, a reference-counted lock
 * object guards shared state, and each at-exit list starts empty behind an encoded pointer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Fields marked FixedAddressValueType keep their storage at one address for the life of the
	/// domain, so a raw pointer to them stays valid. This one records how far native initialization
	/// has advanced, and ResetNativeProgress sets it back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State NativeProgress;

	/// <summary>
	/// ResetIsDefaultDomain clears this flag back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsDefaultDomain;

	/// <summary>
	/// Progress marker for vtable setup; ResetVtableProgress returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State VtableProgress;

	/// <summary>
	/// Progress marker for per-process setup; ResetProcessProgress returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ProcessProgress;

	/// <summary>
	/// Once-only guard for DomainUnload. Interlocked.Exchange sets it to 1, and only the caller
	/// that saw 0 runs the teardown. ResetUninitializeEntered returns it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int UninitializeEntered;

	/// <summary>
	/// Must be nonzero for DomainUnload to do anything; ResetIsInitialized sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int IsInitialized;

	/// <summary>
	/// Progress marker for per-domain setup; ResetDomainProgress returns it to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State DomainProgress;

	/// <summary>
	/// Start of the per-domain at-exit list. _initatexit_app_domain stores it in EncodePointer
	/// form, so it must pass through DecodePointer before it is read as an address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the used part of the per-domain list. It starts equal to the begin pointer, which
	/// marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Capacity of the per-domain list in entries. It is 32 after _initatexit_app_domain, which
	/// fills a 256-byte block at 8 bytes per function pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Number of outstanding lock references. AcquireLockReference resets it to 0 when it creates a
	/// new lock, and ReleaseLockReference calls DestroyLock when the count falls to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockCount;

	/// <summary>
	/// Raw GCHandle value for the lock object, or null when none is stored. GetLockObjectHandle
	/// turns it back into a GCHandle, and SetLockObject clears it before storing a new object.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* LockHandle;

	/// <summary>
	/// user32 SetParent makes hWndChild a child of hWndNewParent and returns the previous parent,
	/// or IntPtr.Zero when the call fails.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

	/// <summary>
	/// Windows DecodePointer reverses EncodePointer. The at-exit list pointers written by
	/// _initatexit_m and _initatexit_app_domain have to go through it before they are used as
	/// addresses.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = false)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// CRT helper that returns a null pointer in encoded form, for comparison with values stored
	/// through EncodePointer.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Windows EncodePointer scrambles a pointer with a per-process value. Only DecodePointer in
	/// the same process gives the original back.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = false)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// The native library that exports the host functions below.
	/// </summary>
	internal const string HostLibrary = "cadhost";

	/// <summary>
	/// Every host import uses Cdecl with PreserveSig, so each native return value reaches the
	/// caller unchanged. SuppressUnmanagedCodeSecurity skips the permission stack walk on each
	/// call. Pointer parameters are passed as raw addresses, so the memory behind them must be
	/// native, on the stack, or pinned for the whole call.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _edta* GetVarPtr();

	/// <summary>
	/// GetEntity, GetEntPtr and ClickMacro all take the same _entity*, _edta*, ushort run of
	/// parameters. Here the run is followed by a matrix pointer, and the ushort result is returned
	/// unchanged.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort GetEntity(uint p0, _entity* p1, _edta* p2, ushort p3, _mat44* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void savecount();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetEntPtr(_EntPtr* p0, _entity* p1, _edta* p2, ushort p3, _mat44* p4);

	/// <summary>
	/// CRT operator new, taking a 64-bit byte count. StringToNativeChars allocates its buffers with
	/// it, and such blocks are released through delete. The ulong size matches the 8-byte handle
	/// slot in AllocateStringRoot and the 8-byte at-exit entries, so these declarations all fit a
	/// 64-bit process.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// CRT _wcsdup returns a heap copy of a null-terminated UTF-16 string; _strdup below does the
	/// same for 8-bit text.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* _wcsdup(char* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* _strdup(sbyte* p0);

	/// <summary>
	/// GetInterfacePtr and GetInterfaceIF return ulong values, the same type as the two parameters
	/// of InitializeInterface.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong GetInterfacePtr();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong GetInterfaceIF();

	/// <summary>
	/// Points and vectors cross this boundary as double*, so the caller supplies a contiguous
	/// double array. The marshaller passes no length with it.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PointsToEcs(double* p0, double* p1, double* p2, _mat44* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void PlaneToEcs(double* p0, double* p1, double* p2, _mat44* p3);

	/// <summary>
	/// MatSolve and MatSuperpos take three _mat44 pointers each, and all three must point at valid
	/// storage for the duration of the call.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatSolve(_mat44* p0, _mat44* p1, _mat44* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatSuperpos(_mat44* p0, _mat44* p1, _mat44* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CheckMat(_mat44* p0, int* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Pnt3DtoPnt3D(double* p0, _mat44* p1, _mat44* p2, double* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Pnt2DtoPnt3D(double* p0, _mat44* p1, double* p2);

	/// <summary>
	/// DoMaterialDlg, MaterialName, SelectMaterial and FreeMatLib each take a ulong first argument,
	/// the same type that ReadMatLib receives by pointer.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DoMaterialDlg(ulong p0, uint p1, uint p2);

	/// <summary>
	/// p2 is an 8-bit character buffer, unlike the UTF-16 char* parameters elsewhere in this class,
	/// so a buffer from StringToNativeChars has the wrong character width here.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MaterialName(ulong p0, uint p1, sbyte* p2, uint p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SelectMaterial(ulong p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FreeMatLib(ulong p0, uint p1);

	/// <summary>
	/// The first parameter is a ulong pointer, so the caller passes the address of a ulong variable
	/// in place of a value.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadMatLib(ulong* p0, char* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetDimVal(ushort p0, ushort p1, _dimension* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort DeleteEntity(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short EntityLen(_entity* p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ExChangeAttribs(uint p0, _attribs* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ExChangeEntity(_entity* p0, _mat44* p1);

	/// <summary>
	/// p2 is untyped, so nothing on the managed side checks the layout of the buffer passed there.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateEntity(ushort p0, _attribs* p1, void* p2, _applic* p3, _mat44* p4, uint p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetAttributes(ushort p0, _attribs* p1);

	/// <summary>
	/// MegaMain calls this with 1 before it asks the manager to load or invoke the requested DLL.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WantInvisible(byte p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort AddPolylnPt(_polyln* p0, double* p1, double p2, double p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EndDrawInvObj3D(_DrawInvObj* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateLin3D(_lin3D* p0, _attribs* p1, _applic* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort ExChangeInfo(_entinfo* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort StoreInfo(_entinfo* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort GetInfo(ushort p0, _entinfo* p1);

	/// <summary>
	/// The char* parameters of the sheet and view calls carry UTF-16 text, since a C# char is two
	/// bytes. StringToNativeChars builds such a null-terminated buffer from a string.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetWorkingSheetDims(char* p0, uint* p1, uint* p2, uint p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetWorkingSheetDims(char* p0, uint* p1, uint* p2, double* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int RemoveWorkingSheet(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetWorkingViewFlags(char* p0, int p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetWorkingSheetFlags(char* p0, int p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetWorkingViewData(uint p0, char* p1, ushort p2, _ProjPara* p3, double* p4, byte* p5, byte* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateWorkCutView(char* p0, char* p1, _polypt* p2, uint p3, uint p4, double* p5, byte* p6, byte* p7);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateWorkingView(char* p0, _ProjPara* p1, uint p2, double* p3, byte* p4, byte* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateWorkingSheet(char* p0, uint* p1, int p2, byte p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetWorkingSheet(_name* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetWorkingSheet(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint DelMaterial(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MultiUnite(_Obj3D* p0, _Obj3D* p1, uint p2, uint p3, uint p4, _mat44* p5, _Obj3D* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint BlockPartner(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void BlockDetach(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int BlockAttach(uint p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong GetAcisHandle(_Obj3D* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ThickenSheet(_Obj3D* p0, double p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint SimulationMatrix(uint p0, _mat44* p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint InitSimulation(uint* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint WireToPpt(_Obj3D* p0, uint p1, _polypt* p2, _mat44* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int OffsetBody(_Obj3D* p0, double p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int EnableFtree(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EnableObj2D(byte p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CopyBody(_Obj3D* p0, _Obj3D* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetRefinement(_RefSets* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetRefinement(_RefSets* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSelectMode();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Set0Ucs();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetMod2D();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int Pnt3DToFace(uint p0, _point3D* p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetMod2D(ushort p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FaceToPpt(_Obj3D* p0, uint* p1, _polypt* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FaceToPptSize(_Obj3D* p0, uint* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PointsToFace(double* p0, double* p1, double* p2, _Obj3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetAktProjPara(_ProjPara* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int OpenGLmodeDlg(_OpenGL* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AdfToBody(_Adf* p0, _Obj3D* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int OffsetFace(_Obj3D* p0, double p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CurvIntrs(_Obj3D* p0, _Obj3D* p1, _mat44* p2, _Obj3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ObjToIGS(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint FindPolyLine3D(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MakeSphereFace(double p0, double* p1, double* p2, _mat44* p3, _Obj3D* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MakeTorusFace(double p0, double p1, double* p2, double* p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MakeConeFace(double p0, double p1, double p2, double p3, double* p4, _mat44* p5, _Obj3D* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MakeCylinderFace(double p0, double p1, double p2, double* p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SkinWires(uint p0, _SkinCurv* p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PntNetIntp(uint p0, uint p1, _point3D* p2, _Obj3D* p3);

	/// <summary>
	/// DrawInvObj3D, DrawInv3D, DrawInv, ShowIdSet, DrawInvIDvec and DrawInvID all take the same
	/// short, int, short run of parameters after their object arguments.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DrawInvObj3D(void* p0, short p1, int p2, short p3, ushort p4, _mat44* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void BegDrawInvObj3D(_Obj3D* p0, _DrawInvObj* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetAktProjPara(_ProjPara* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void HiddenLineMac(_ProjPara* p0, uint p1, _Obj3D* p2, char* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void HiddenLine(_ProjPara* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetOpenGLmodeID(uint* p0, uint p1, _OpenGL* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetOpenGLmode(uint p0, _OpenGL* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int OpenGLmodeDlgStl(_OpenGLstl* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetOpenGLmodeStlID(uint* p0, uint p1, _OpenGLstl* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetOpenGLmodeStl(uint p0, _OpenGLstl* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetOpenGLmodeStl(uint p0, _OpenGLstl* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetOpenGLmode(uint p0, _OpenGL* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateSweepBody(ushort p0, _polypt* p1, _mat44* p2, ushort p3, _polypt* p4, _mat44* p5, uint p6, uint p7, _Obj3D* p8);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateRotBody(ushort p0, _polypt* p1, double* p2, double* p3, uint p4, _mat44* p5, _Obj3D* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreatePrism(ushort p0, _polypt* p1, double p2, double* p3, uint p4, _mat44* p5, _Obj3D* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PlanarFace(ushort p0, _polypt* p1, _mat44* p2, _Obj3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BodyIntersect(_Obj3D* p0, _Obj3D* p1, uint p2, uint p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BodySubtract(_Obj3D* p0, _Obj3D* p1, uint p2, uint p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BodyUnite(_Obj3D* p0, _Obj3D* p1, uint p2, uint p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateTorus(double p0, double p1, _mat44* p2, _Obj3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateSphere(double p0, _mat44* p1, _Obj3D* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateCone(double p0, double p1, double p2, double p3, _mat44* p4, _Obj3D* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateCylinder(double p0, double p1, double p2, _mat44* p3, _Obj3D* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CreateCuboid(double p0, double p1, double p2, _mat44* p3, _Obj3D* p4);

	/// <summary>
	/// InitObj3D and FreeObj3D each take a single _Obj3D pointer, the structure the body operations
	/// in this class take by address.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void InitObj3D(_Obj3D* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetUcs(_mat44* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetUcs(_mat44* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetIncPnt3D(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetPnt3D(double* p0, short p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetMousePos(double* p0, _mat44* p1);

	/// <summary>
	/// The char* argument is UTF-16 text; the double* and int* arguments are raw arrays with no
	/// length attached by the marshaller.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PDFExport(char* p0, int p1, double p2, double p3, double* p4, int* p5, int p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SetInterfaceRelease(uint p0);

	/// <summary>
	/// HWND__ and HDC__ are the window and device-context handle types passed as typed pointers,
	/// and tagRECT is the Windows RECT structure.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawEntitiesInDC_OGL(_mkmacro3D* p0, uint p1, _ProjPara* p2, uint p3, HWND__* p4, HDC__* p5, tagRECT* p6, _OpenGLstl* p7);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AttribOutInDC(_attribs* p0, uint p1, HWND__* p2, HDC__* p3, tagRECT* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DrawEntitiesInDC(_mkmacro3D* p0, uint p1, _ProjPara* p2, uint p3, HWND__* p4, HDC__* p5, tagRECT* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MegaCMDIcon(char* p0, byte* p1, int p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MegaCMDHelp(char* p0, char* p1, char* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WriteBmp(char* p0, _bmpinfo* p1, _OpenGLstl* p2, double* p3);

	/// <summary>
	/// Each IdSet call takes the set by address as _IdSet*, so the set structure lives in caller
	/// memory.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HideIdSet(_IdSet* p0, ushort p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ShowIdSet(_IdSet* p0, short p1, int p2, short p3, ushort p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IdSetFind(_IdSet* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IdSetRemove(_IdSet* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IdSetAdd(_IdSet* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IdSetDelete(_IdSet* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IdSetCreate(_IdSet* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetElmRec(uint* p0, uint p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetBmpFileInfo(char* p0, _bmpinfo* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetAppData(uint p0, ushort p1, _appdata* p2, uint p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AddAppData(uint p0, _appdata* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort MakeApplIDEx(char* p0, char* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort MakeApplID(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StatusClear();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetAppStyle(_AppStl* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetPartlistInfo(uint p0, char* p1, uint p2, char* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ExChangeMacro(uint p0, uint p1, char* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint FuncAvail(uint p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSavecount();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CreatePIX(char* p0, double* p1, short p2, short p3, uint* p4, uint p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint PunktInPpt(_polypt* p0, ushort p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint EntityToPpt(uint p0, uint p1, _polypt* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DoWinEvents();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoAttribBitsDlg(byte* p0, uint p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoTextDlg(_text* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CreateWMF(char* p0, double* p1, short p2, short p3, uint* p4, uint p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ParaPolyPt(_polypt* p0, uint p1, _polypt* p2, uint p3, double p4, uint p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsModelSheetActive();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WriteSchraffurFile(_pattern* p0, char* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CalcParametric(uint p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetPolyPtRefEx(uint p0, _PolyPtRefEx* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetPolyPtRefEx(uint p0, _PolyPtRefEx* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short SetCurrentFile(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetSnapMode(int p0);

	/// <summary>
	/// The uint* parameters here and in DrawInvIDvec, GetElmZoom and GetElmRec pass uint arrays as
	/// raw addresses, and the marshaller attaches no length to them.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateMacroIDvec(uint* p0, uint p1, char* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetElmZoom(uint* p0, uint p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DrawInvIDvec(uint* p0, uint p1, short p2, int p3, short p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MCcoltoRGB(ushort p0, uint* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int RGBtoMCcol(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetEnclosingArea(_polypt* p0, uint p1, uint p2, _mat44* p3, double* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint CleanUp(uint p0, double p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PunktInPolyLine(uint p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetModMultiWindw();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateScreen(ushort p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InvertChanged();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short StretchEntities(double* p0, double* p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern short SetSheetAllowed();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetCurrentSheet(_layoutdta* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern short SetCurrentSheet(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateLayoutSheet(_layoutdta* p0, byte p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetTextVal(ushort p0, _text* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetLgBits(byte* p0, byte* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetVisibility(uint* p0, uint p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short SaveToMac(_macro* p0, double* p1, uint* p2, uint p3, uint p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsMod2D();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Pnt2DtoPnt2D(double* p0, _mat44* p1, _mat44* p2, double* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Pnt3DtoPnt2D(double* p0, _mat44* p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetMacroFileInfoXY(char* p0, _rect* p1, _macinfo* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SelectArea(_polypt* p0, uint p1, uint p2, _mat44* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoHatchDlg(_pattern* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetLastValidIDs(uint* p0, uint p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InputPolyline(uint* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoColourDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoLineStyleDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoWidthDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoPenDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoGroupDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoLayerDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DoAttribDlg(uint* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DrawInvID(uint p0, short p1, int p2, short p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint LicenseTerms();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsMacroExclusive(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetMacroPos(uint p0, double* p1, double* p2, double* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SaveCurrentFile(char* p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint FindPolyLine(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short SaveToPrt(char* p0, uint* p1, uint p2, uint p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint WritePolyBmp(char* p0, _polygon* p1, byte p2);

	/// <summary>
	/// Returns a raw UTF-16 pointer; new string(char*) copies it up to the first zero character.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* GetApplName(ushort p0, char* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort GetApplID(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetZoom(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DoZoom(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResetSavecount();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetPntSymbol(_symbol* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short SetMacroInfo(_macinfo* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetMacroInfo(_macinfo* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern short DeleteMacro(uint p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetExpression(char* p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetPatternVal(_pattern* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short PartList(char* p0, char* p1, byte p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short ClickMacro(double* p0, _entity* p1, _edta* p2, ushort p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint CreateMacro3D(_macro* p0, _mkmacro3D* p1, uint p2, _placemac* p3, _applic* p4, uint p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CutElem(_entity* p0, _entity* p1, double* p2, _point3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort LG_Replace(uint p0, uint p1, ushort p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint LG_ItemOp(uint p0, uint p1, uint p2, _LayGrpDta* p3, uint p4, ushort* p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint LG_GetInfo(uint p0, uint p1, ushort* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint LG_CreateList(char* p0, ushort* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern byte LG_GetFlags(ushort p0, ushort p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetAttributes(ushort p0, _attribs* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetIncPnt(double* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ushort CalcPattern(ushort p0, ushort p1, _polypt* p2, double* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SelectInit(uint p0, uint p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short StringInput(char* p0, char* p1, ushort p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DrawEntities(uint* p0, ushort p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short ClickEntity(uint p0, uint p1, double* p2, double* p3, uint p4, _entity* p5, _edta* p6, ushort p7, _mat44* p8, byte p9);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void PrintDimVal(double p0, char* p1, char* p2, char* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetFuncText(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MouseHelp(char* p0, char* p1, ushort p2);

	/// <summary>
	/// Takes a single UTF-16 command string, which StringToNativeChars can provide from a managed
	/// string.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MegaCMD(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short DlgInput(ushort p0, char* p1, _dlgdta* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DrawInv3D(ushort p0, void* p1, short p2, int p3, short p4, ushort p5, _mat44* p6);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DrawInv(ushort p0, void* p1, short p2, int p3, short p4, ushort p5);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetPnt(double* p0, uint* p1, short p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EraseInv();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetBodyBox(_Obj3D* p0, _mat44* p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Para3D_Store();

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int Para3D_Set(uint p0, char* p1, char* p2, ushort p3, char* p4);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern short GetCurrentFile(char* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InitializeInterface(ulong p0, ulong p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DelBodyAttr(_Obj3D* p0, _SubAttr* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void WriteBodyAttr(_Obj3D* p0, _SubAttr* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BodyToAdf(_Obj3D* p0, _Adf* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AdfSize(_Obj3D* p0, _Adf* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int PlaneNormal(_Obj3D* p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CleanBody(_Obj3D* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IsPlanarFace(_Obj3D* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SplitBodies(_Obj3D* p0, _Obj3D* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CountLumps(_Obj3D* p0);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CutBodyPlane(_Obj3D* p0, ushort p1, _mat44* p2, _Obj3D* p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetBGravVol(_Obj3D* p0, double* p1, double* p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetBodyGrav(_Obj3D* p0, double* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetBodyTransform(_Obj3D* p0, _mat44* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetBodyTransform(_Obj3D* p0, _mat44* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WriteBodyNameEx(_Obj3D* p0, char* p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadBodyNameEx(_Obj3D* p0, char* p1, uint p2, uint p3);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WriteBodyName(_Obj3D* p0, char* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReadBodyName(_Obj3D* p0, char* p1, uint p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeObj3D(_Obj3D* p0);

	/// <summary>
	/// The TraverseBody callback: one face or edge per call; the result is a CB_Return.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate short TraverseBodyFunc(MegaDotNet.TraverseBodyPara_t* p0);

	/// <summary>
	/// The delegate passed as p2 is converted to a Cdecl function pointer. The marshaller keeps the
	/// delegate alive only for this call, so the caller must hold a reference to it if the native
	/// side can use the pointer afterwards.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TraverseBody(_Obj3D* p0, uint p1, TraverseBodyFunc p2);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GetTextVal(ushort p0, ushort p1, _text* p2);

	/// <summary>
	/// DelSubAttr and WriteSubAttr take the same _SubAttr structure as DelBodyAttr and
	/// WriteBodyAttr, but address their target by a uint instead of an _Obj3D pointer.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DelSubAttr(uint p0, _SubAttr* p1);

	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void WriteSubAttr(uint p0, _SubAttr* p1);

	/// <summary>
	/// Bound from the host library, not from the CRT; it returns an untyped pointer.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// CRT _amsg_exit reports the given runtime error number and ends the process.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	/// <summary>
	/// Bound from the host library. __security_init_cookie sets up the stack security cookie used
	/// by buffer overrun checks.
	/// </summary>
	[DllImport(HostLibrary, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Windows Sleep suspends the calling thread for p0 milliseconds.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// CRT _cexit runs the registered exit processing without ending the process.
	/// UninitializeDefaultDomain calls it only when native startup ran from the static constructor.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// CRT terminate ends the process through the current terminate handler.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// CRT frame unwind filter; it receives the _EXCEPTION_POINTERS of the exception being handled.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	internal unsafe static void RegisterModuleExitHandler()
	{
		// Registers ModuleExit to run at module exit, through _atexit_m.
		_atexit_m(&ModuleExit);
	}

	internal unsafe static char* StringToNativeChars(string strIn)
	{
		char* result = null;
		if (strIn != null)
		{
			// The extra character leaves room for the terminating zero, so an empty string still
			// gets a 2-byte buffer.
			ulong num = (ulong)(strIn.Length + 1);
			ulong size;
			// Doubling wraps past ulong.MaxValue once the count exceeds long.MaxValue. Larger
			// counts therefore request ulong.MaxValue, which no allocation can satisfy, in place
			// of a small wrapped size. An int Length never gets near this limit.
			if (num <= long.MaxValue)
			{
				size = num * 2;
			}
			else
			{
				size = ulong.MaxValue;
			}
			result = (char*)@new(size);
			// CopyChars receives the full Length + 1 count, the same number of characters the
			// buffer was sized for.
			CopyChars(strIn, result, strIn.Length + 1);
		}
		return result;
	}

	/// <summary>
	/// Packs a Color into the native 32-bit layout: red in the low byte, then green, then blue, and
	/// 255 minus alpha in the top byte. Example: opaque R 0x12, G 0x34, B 0x56 gives 0x00563412,
	/// while the same color at alpha 128 puts 0x7F in the top byte, giving 0x7F563412.
	/// </summary>
	internal static uint ColorToNative(Color rgb)
	{
		// The all-zero color maps to 0xF0000000. NativeToColor recognizes that value by its top
		// byte 240 and turns it back into the all-zero color.
		if (rgb == Color.FromArgb(0, 0, 0, 0))
		{
			return 0xF0000000u;
		}
		// The inverted alpha is shifted by 8 here and by another 16 on the next line, so it ends
		// in bits 24 to 31.
		uint alpha = (uint)(byte)(255 - rgb.A) << 8;
		uint blue = (rgb.B | alpha) << 16;
		// Green moves to bits 8 to 15, above the slot that red fills on the next line.
		uint green = (uint)rgb.G << 8 | blue;
		return rgb.R | green;
	}

	/// <summary>
	/// Reverses ColorToNative for the color channels: byte 0 is red, byte 1 green and byte 2 blue.
	/// Apart from the transparent marker, the result is opaque, so any alpha kept in the top byte
	/// is dropped. Example: 0x7F563412 gives opaque R 0x12, G 0x34, B 0x56.
	/// </summary>
	internal static Color NativeToColor(uint rgb)
	{
		Color result;
		// Top byte 240 (0xF0) is the transparent marker written by ColorToNative. In that case the
		// low 24 bits are ignored.
		if ((byte)(rgb >> 24) == 240)
		{
			result = Color.FromArgb(0, 0, 0, 0);
		}
		else
		{
			// FromArgb with three channels sets alpha to 255.
			result = Color.FromArgb((byte)rgb, (byte)(rgb >> 8), (byte)(rgb >> 16));
		}
		return result;
	}

	/// <summary>
	/// Treats two values as equal when they differ by less than 1E-05, an absolute tolerance that
	/// does not scale with magnitude. For example, 1.000004 and 1.0 match, but 1.00002 and 1.0 do
	/// not; argument order makes no difference.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NearlyEqual(double x, double y)
	{
		return Math.Abs(y - x) < 1E-05;
	}

	/// <summary>
	/// Exchanges the two values through a temporary. If x and y refer to the same variable, it is
	/// left unchanged.
	/// </summary>
	internal static void Swap(ref double x, ref double y)
	{
		double num = x;
		x = y;
		y = num;
	}

	/// <summary>
	/// Uses a point as the decimal separator whatever the current culture, with at least one and at
	/// most five decimals. For example, 2 gives "2.0", 1234.5 gives "1234.5" and 1.234567 rounds to
	/// "1.23457".
	/// </summary>
	internal static string FormatDouble(double val)
	{
		return val.ToString("0.0####", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Folds an angle in radians into the range -π to π by adding or subtracting whole turns of 2π;
	/// exactly π and -π stay as they are. Example: 7 becomes 7 - 2π, about 0.7168, and -4 becomes
	/// -4 + 2π, about 2.2832.
	/// </summary>
	internal static double NormalizeAngle(double dPhi)
	{
		// Each pass removes one turn, so the number of passes grows with the input: 100 needs 16
		// passes and ends near -0.531.
		if (dPhi > System.Math.PI)
		{
			do
			{
				dPhi -= System.Math.PI * 2.0;
			}
			while (!(dPhi <= System.Math.PI));
		}
		// After the first loop dPhi is above -π, because the last subtraction started above π. So
		// for any input at most one of the two loops runs.
		if (dPhi < -System.Math.PI)
		{
			do
			{
				dPhi += System.Math.PI * 2.0;
			}
			while (!(dPhi >= -System.Math.PI));
		}
		return dPhi;
	}

	/// <summary>
	/// This and the other DataSize helpers return a fixed byte count for their entity kind and
	/// never read the pointer they receive, so a null pointer is accepted.
	/// </summary>
	internal unsafe static int BitmapDataSize(CUnmanagedBitmap* b)
	{
		return 562;
	}

	internal unsafe static int CircleArcDataSize(CUnmanagedCircleArc* b)
	{
		return 40;
	}

	internal unsafe static int CrossHatchDataSize(CUnmanagedCrossHatch* b)
	{
		return 84;
	}

	internal unsafe static int DimensionDataSize(CUnmanagedDimension* b)
	{
		return 342;
	}

	internal unsafe static int DviewDataSize(CUnmanagedDview* b)
	{
		return 84;
	}

	internal unsafe static int EllipseDataSize(CUnmanagedEllipse* b)
	{
		return 40;
	}

	internal unsafe static int EllipseArcDataSize(CUnmanagedEllipseArc* b)
	{
		return 56;
	}

	internal unsafe static int EmbeddedFileDataSize(CUnmanagedEmbeddedFile* b)
	{
		return 286;
	}

	/// <summary>
	/// The end-of-macro kind has no payload. This returns 0 and EndMacData returns a null data
	/// pointer, a matching empty pair.
	/// </summary>
	internal unsafe static int EndMacDataSize(CUnmanagedEndMac* b)
	{
		return 0;
	}

	/// <summary>
	/// Returns null for any pointer, matching the 0 from EndMacDataSize.
	/// </summary>
	internal unsafe static void* EndMacData(CUnmanagedEndMac* b)
	{
		return null;
	}

	internal unsafe static int CircleDataSize(CUnmanagedCircle* b)
	{
		return 24;
	}

	/// <summary>
	/// Splits text at the delimiter but keeps double-quoted runs whole, quotes included. A run of
	/// delimiters produces no empty elements, and empty input gives an empty array. Example with a
	/// space: Load "my lib.dll" Ns a gives Load, "my lib.dll", Ns and a.
	/// </summary>
	internal static string[] SplitWhilePreservingQuotedValues(string value, [MarshalAs(UnmanagedType.U2)] char delimiter)
	{
		// The delimiter is inserted unescaped into a regex character class, so it must be a
		// character with no special meaning there; GetDllNameAndNameSpace passes a space. An
		// unmatched quote is taken as an ordinary character by the second alternative, so "abc def
		// splits into "abc and def.
		MatchCollection matchCollection = Regex.Matches(value, string.Format("(\"[^\"]*\"|[^{0}])+", delimiter));
		// A null value makes Regex.Matches throw ArgumentNullException before this line, so
		// callers must pass a string.
		string[] array = new string[matchCollection.Count];
		for (int i = 0; i < matchCollection.Count; i++)
		{
			array[i] = matchCollection[i].Value;
		}
		return array;
	}

	/// <summary>
	/// Parses the native argument string into an optional Load or Call keyword, a DLL path, a
	/// namespace and the rest. Returns false when fewer than two tokens are found, or when a
	/// keyword leaves fewer than two tokens after it. Example: Call Foo.dll My.Ns x y sets
	/// strCommand to Call, strDll to Foo.dll, strNameSpace to My.Ns and strRest to "x y", while
	/// Load Foo.dll fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDllNameAndNameSpace(char* pszArgs, ref string strCommand, ref string strDll, ref string strNameSpace, ref string strRest)
	{
		// new string over a null pointer gives an empty string, which splits into no tokens and
		// fails the length test.
		string[] array = SplitWhilePreservingQuotedValues(new string(pszArgs), ' ');
		bool result;
		if (array.Length >= 2)
		{
			result = true;
			int dllIndex = 0;
			// The keyword match ignores case. Without a keyword, strCommand keeps the value it
			// came in with and the DLL is token 0.
			if (array[0].Equals("Load", StringComparison.InvariantCultureIgnoreCase))
			{
				strCommand = array[0];
				dllIndex = 1;
			}
			// Call has the same effect as Load on the token positions; only the text stored in
			// strCommand differs.
			if (array[0].Equals("Call", StringComparison.InvariantCultureIgnoreCase))
			{
				strCommand = array[0];
				dllIndex = 1;
			}
			// With a keyword at index 0, the DLL and namespace sit at indexes 1 and 2, so at least
			// three tokens are needed.
			if (array.Length < dllIndex + 2)
			{
				return false;
			}
			// Only quotes at the ends are trimmed, so "my lib.dll" becomes my lib.dll. Tokens that
			// go into strRest keep their quotes.
			strDll = array[dllIndex].Trim('"');
			strNameSpace = array[dllIndex + 1].Trim('"');
			strRest = "";
			// Each remaining token is appended with one space, and the final Trim drops the
			// trailing space. With no remaining tokens strRest stays "".
			for (int i = dllIndex + 2; i < array.Length; i++)
			{
				strRest = strRest + array[i] + " ";
			}
			strRest = strRest.Trim();
		}
		else
		{
			// On this path none of the ref outputs is assigned. The early return above may already
			// have set strCommand.
			result = false;
		}
		return result;
	}

	/// <summary>
	/// First loads the assembly from strDll as given, which Assembly.LoadFrom resolves against the
	/// current directory when the path is relative. On any failure it retries with the name
	/// appended to the folder of this assembly, joined by a backslash. An exception from the second
	/// attempt propagates to the caller.
	/// </summary>
	internal static Assembly LoadTheDll(string strDll)
	{
		Assembly result = null;
		try
		{
			result = Assembly.LoadFrom(strDll);
		}
		catch (Exception)
		{
			result = Assembly.LoadFrom(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + strDll);
		}
		return result;
	}

	/// <summary>
	/// Entry point for the native command; it returns 0 on every path. A bad argument string shows
	/// a message and returns before anything is loaded. Otherwise every exception from creating the
	/// manager, loading or invoking is caught and shown with the DLL name instead of reaching the
	/// native caller. reserved is never read.
	/// </summary>
	internal unsafe static short MegaMain(char* reserved, char* pszArgs)
	{
		CLoadedDll cLoadedDll = null;
		string strRest = null;
		string strNameSpace = null;
		string strDll = null;
		string strCommand = null;
		if (!GetDllNameAndNameSpace(pszArgs, ref strCommand, ref strDll, ref strNameSpace, ref strRest))
		{
			MessageBox.Show("Invalid parameters, DLL-Name and namespace required");
			return 0;
		}
		try
		{
			// The manager lives in a static field and is created only on the first call; later
			// calls reuse the same instance.
			if (CLoadedDllManager.sm_DllManager == null)
			{
				CLoadedDllManager.sm_DllManager = new CLoadedDllManager();
			}
			WantInvisible(1);
			// AddIfNotThere receives the DLL path, namespace and remainder parsed above. A null
			// result means nothing is invoked, and the call still ends with 0.
			cLoadedDll = CLoadedDllManager.sm_DllManager.AddIfNotThere(strDll, strNameSpace, strRest);
			if (cLoadedDll != null)
			{
				cLoadedDll.InvokeMegaMain();
			}
		}
		catch (Exception ex)
		{
			// Only ex.Message is shown; the stack trace and inner exceptions are not included.
			MessageBox.Show(string.Format(".NET DLL <{0}> caused an exception: {1}", strDll, ex.Message));
		}
		return 0;
	}

	/// <summary>
	/// Fixed byte count like the other DataSize helpers; the pointer is not read.
	/// </summary>
	internal unsafe static int DrawInvObj3DDataSize(CUnmanagedDrawInvObj3D* b)
	{
		return 20;
	}

	/// <summary>
	/// Builds the managed wrapper for one raw entity record: it reads the type code, creates the
	/// wrapper class for that code and fills it with ResetFromMegaCadData. A code with no case here
	/// returns null, so callers must check the result. The pointer is dereferenced at once, so it
	/// must be non-null and point at a record whose first two bytes are the type code.
	/// </summary>
	internal unsafe static MegaDotNet.CMegaEntity MakeManagedEntity(_entity* entUnmanaged)
	{
		MegaDotNet.CMegaEntity result = null;
		// The first ushort of the entity holds the type code. Its top bit (0x8000) is masked off
		// first, so a code with that bit set selects the same wrapper as the code without it.
		switch ((MegaDotNet.MegaType)(*(ushort*)entUnmanaged & ~(int)MegaDotNet.MegaType.MT_ISINVISI))
		{
		// Every case takes the same two steps, constructing the wrapper and then copying the
		// record into it. A new entity kind needs both a case here and its wrapper class.
		case MegaDotNet.MegaType.MT_TXTLIN:
			result = new MegaDotNet.CMegaTextLine();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_POINT:
			result = new MegaDotNet.CMegaPoint();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_LINE:
			result = new MegaDotNet.CMegaLine();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_CIRCLE:
			result = new MegaDotNet.CMegaCircle();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_C_ARC:
			result = new MegaDotNet.CMegaCircleArc();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_H_DIM:
			result = new MegaDotNet.CMegaDimension_H();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_V_DIM:
			result = new MegaDotNet.CMegaDimension_V();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_P_DIM:
			result = new MegaDotNet.CMegaDimension_P();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_A_DIM:
			result = new MegaDotNet.CMegaDimension_A();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_D_DIM:
			result = new MegaDotNet.CMegaDimension_D();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_R_DIM:
			result = new MegaDotNet.CMegaDimension_R();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_T_DIM:
			result = new MegaDotNet.CMegaDimension_T();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_SPLINE:
			result = new MegaDotNet.CMegaSpline();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_TXTBLK:
			result = new MegaDotNet.CMegaTextBlock();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_MACRO:
			result = new MegaDotNet.CMegaMacro();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_XHATCH:
			result = new MegaDotNet.CMegaCrossHatch();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_ELLIPS:
			result = new MegaDotNet.CMegaEllipse();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_E_ARC:
			result = new MegaDotNet.CMegaEllipseArc();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_POLYLN:
			result = new MegaDotNet.CMegaPolyLine();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_BITMAP:
			result = new MegaDotNet.CMegaBitmap();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_MIDLIN:
			result = new MegaDotNet.CMegaMidLine();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_DVIEW:
			result = new MegaDotNet.CMegaDview();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_OBJ3D:
			result = new MegaDotNet.CMegaObj3D();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_FEMBED:
			result = new MegaDotNet.CMegaEmbeddedFile();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_ENDMAC:
			result = new MegaDotNet.CMegaEndMac();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_RTFTXT:
			result = new MegaDotNet.CMegaRtfText();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		case MegaDotNet.MegaType.MT_SHWOBJ:
			result = new MegaDotNet.CMegaShowObj();
			result.ResetFromMegaCadData(entUnmanaged);
			break;
		}
		// Still null when the masked code matched no case.
		return result;
	}

	internal unsafe static int LineDataSize(CUnmanagedLine* b)
	{
		return 32;
	}

	internal unsafe static int MacroDataSize(CUnmanagedMacro* b)
	{
		return 20;
	}

	internal unsafe static int MidLineDataSize(CUnmanagedMidLine* b)
	{
		return 64;
	}

	internal unsafe static int Obj3DDataSize(CUnmanagedObj3D* b)
	{
		return 12;
	}

	internal unsafe static int PointDataSize(CUnmanagedPoint* b)
	{
		return 28;
	}

	internal unsafe static int PolygonDataSize(CUnmanagedPolygon* b)
	{
		return 12;
	}

	internal unsafe static int PolyLineDataSize(CUnmanagedPolyLine* b)
	{
		return 80;
	}

	internal unsafe static int RtfTextDataSize(CUnmanagedRtfText* b)
	{
		return 80;
	}

	internal unsafe static int ShowObjDataSize(CUnmanagedShowObj* b)
	{
		return 300;
	}

	internal unsafe static int TextBlockDataSize(CUnmanagedTextBlock* b)
	{
		return 180;
	}

	/// <summary>
	/// __native_dllmain_reason holds uint.MaxValue when no DllMain call is in progress and holds
	/// the reason code otherwise, so any other value means code is running inside DllMain.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// 1 is the Windows process-attach reason code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1;
	}

	/// <summary>
	/// 0 is the Windows process-detach reason code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0;
	}

	/// <summary>
	/// Same sentinel test, applied to __native_vcclrit_reason.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns false only while DllMain is handling process attach or detach outside vcclrit.
	/// Outside DllMain, inside vcclrit, or for other reason codes such as 2 (thread attach), it
	/// returns true. Example: a DllMain reason of 1 with a vcclrit reason of uint.MaxValue passes
	/// none of the three tests and gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CanRunManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Always throws, wrapping both the original failure and the one that happened while handling
	/// it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the shared ModuleUninitializer instance; InitializeUninitializer uses
	/// this to register DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Keeps a boxed int.MaxValue reachable up to this point and returns 0; cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process state exists but is not initialized, or when native state exists, is
	/// not initialized and the native startup state is still __uninitialized. Once native startup
	/// has moved past __uninitialized, the native part alone no longer requires initialization.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return HasPerProcess() && !InitializedPerProcess || HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	/// <summary>
	/// Reports DefaultDomainEntered, so teardown is wanted only after the default domain was
	/// entered.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return DefaultDomainEntered;
	}

	internal static void ResetIsInitialized()
	{
		IsInitialized = 0;
	}

	/// <summary>
	/// Returning this guard to 0 lets a later DomainUnload pass its once-only check again.
	/// </summary>
	internal static void ResetUninitializeEntered()
	{
		UninitializeEntered = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		IsDefaultDomain = false;
	}

	internal static void ResetNativeProgress()
	{
		NativeProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetProcessProgress()
	{
		ProcessProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetDomainProgress()
	{
		DomainProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void ResetVtableProgress()
	{
		VtableProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	/// <summary>
	/// Stores the default-domain stage message before InitializeDefaultDomain runs. If the
	/// resulting exception is caught by InitializeLanguageSupport, the message it reads back names
	/// this stage.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetStringRoot((StringRoot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Stores the registration stage message, then subscribes DomainUnload to the module
	/// uninitializer so unloading runs the once-only teardown.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetStringRoot((StringRoot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	/// <summary>
	/// Runs the per-domain exit callbacks through _app_exit_callback; DomainUnload and Cleanup call
	/// this for every domain they tear down.
	/// </summary>
	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Tears down per-process and native state in a fixed order: the exit callback first, then the
	/// per-process flag, then CRT exit processing if native startup ran from the static
	/// constructor, and the native flag last. Resetting __native_startup_state in that branch lets
	/// NeedsInitialization report native work again. Returns 0; cookie is not read.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		InitializedPerProcess = false;
		if (InitializedNativeFromCCTOR)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			InitializedNativeFromCCTOR = false;
		}
		InitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Unload handler. It does nothing unless the module was initialized, and it runs at most once
	/// until ResetUninitializeEntered. The domain count drops by one, this domain's exit callbacks
	/// run, and default-domain teardown follows only when the count reaches 0. Example: with two
	/// domains, the first unload takes the count from 2 to 1 and skips UninitializeInDefaultDomain;
	/// the second takes it to 0 and runs it.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (IsInitialized != 0 && Interlocked.Exchange(ref UninitializeEntered, 1) == 0)
		{
			// The decrement and the zero test are one atomic step, so exactly one domain sees the
			// count reach 0.
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeInDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count increment after a failed start-up, with the same steps as
	/// DomainUnload but without the once-only guard. A failure during cleanup is thrown as a nested
	/// module-load exception that carries both the original and the new exception.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeInDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// Handles throws that are not Exception objects; the nested exception is passed as
			// null.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Puts a new string-root handle in the first 8 bytes of the language-support block and returns
	/// the same pointer. DestructLanguageSupport frees that handle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		AllocateStringRoot((StringRoot*)languageSupport);
		return languageSupport;
	}

	[SecurityCritical]
	internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		FreeStringRoot((StringRoot*)languageSupport);
	}

	/// <summary>
	/// Wraps domain start-up: it stores the generic failure message, counts this domain, then calls
	/// InitializeDomain. On any failure it cleans up only if the count was taken, then throws
	/// ModuleLoadException with the most recently stored stage message and the original exception.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// flag records whether DomainCount was incremented, so Cleanup's decrement is never
		// applied without a matching increment.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetStringRoot((StringRoot*)languageSupport, "The C++ module failed to load.\n");
			// The increment and the flag set sit in the finally block of an empty try inside a
			// constrained region. Such a finally block is not interrupted by a thread abort, so
			// the count and the flag change together.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref DomainCount);
				flag = true;
			}
			// Any stage message stored during InitializeDomain replaces the generic one and is
			// what the catch blocks below report.
			InitializeDomain(languageSupport);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Cleanup(languageSupport, ex);
			}
			// GetStringRoot returns the last stage message stored by SetStringRoot, which becomes the
			// text of the load exception.
			ThrowModuleLoadException(GetStringRoot((StringRoot*)languageSupport), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(languageSupport, null);
			}
			ThrowModuleLoadException(GetStringRoot((StringRoot*)languageSupport), null);
		}
	}

	/// <summary>
	/// Creates a GCHandle with no target and writes its raw value as a 64-bit integer into the
	/// root; SetStringRoot fills in the string later.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static StringRoot* AllocateStringRoot(StringRoot* root)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)value.ToPointer();
		return root;
	}

	/// <summary>
	/// Frees the handle and writes 0 into the slot. A later SetStringRoot or GetStringRoot would
	/// convert 0 back into a GCHandle, and that conversion throws InvalidOperationException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStringRoot(StringRoot* root)
	{
		IntPtr value = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Replaces the string held by the handle; the handle itself stays the same. Returns root so
	/// calls can be chained.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static StringRoot* SetStringRoot(StringRoot* root, string t)
	{
		IntPtr value = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)value;
		handle.Target = t;
		return root;
	}

	/// <summary>
	/// Returns the string set most recently, or null if none was set since allocation.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetStringRoot(StringRoot* root)
	{
		IntPtr value = new IntPtr(*(long*)root);
		GCHandle handle = (GCHandle)value;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the stored lock handle boxed as a GCHandle, or null when LockHandle is null.
	/// </summary>
	[SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static ValueType GetLockObjectHandle()
	{
		if (LockHandle != null)
		{
			IntPtr value = new IntPtr(LockHandle);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Clears LockHandle first, then hands the new object to StoreLockObject.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		LockHandle = null;
		StoreLockObject(value);
	}

	/// <summary>
	/// True exactly when GetLockObject gives a non-null object; EnterLock and ExitLock depend on
	/// this.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// Creates the lock on the first reference and counts every reference. Example: two
	/// InitializeLock calls leave LockCount at 2, and two releases bring it back to 0, at which
	/// point DestroyLock runs.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static void AcquireLockReference()
	{
		if (!IsLockCreated())
		{
			SetLockObject(new object());
			// The count restarts at 0 whenever a new lock is created, so it counts only references
			// to the current lock.
			LockCount = 0;
		}
		LockCount++;
	}

	/// <summary>
	/// Drops one reference; the lock object is destroyed when the last one goes.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		LockCount--;
		if (LockCount == 0)
		{
			DestroyLock();
		}
	}

	/// <summary>
	/// When no lock exists, GetLockObject gives null and Monitor.Enter throws
	/// ArgumentNullException; TryEnterLock checks this first.
	/// </summary>
	[SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	/// <summary>
	/// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
	/// lock, so each call must follow a successful enter on the same thread.
	/// </summary>
	[SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Enters only when the lock exists and reports whether it did, so the caller knows whether a
	/// matching exit is needed.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits only when the lock exists and reports whether it did.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference and reports whether the lock object now exists; both at-exit initializers
	/// below allocate only when it does.
	/// </summary>
	[SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AcquireLockReference();
		return IsLockCreated();
	}

	/// <summary>
	/// Gives back the reference taken by InitializeLock.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static void UninitializeLock()
	{
		ReleaseLockReference();
	}

	/// <summary>
	/// Sets up the module at-exit list: a 256-byte block from AllocHGlobal holds 32 entries of 8
	/// bytes, and the begin pointer is stored in encoded form. Returns 1 on success, or 0 without
	/// allocating when the lock could not be created.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			// End equal to begin marks the list as empty; both hold the encoded value.
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, but it returns 1 even when the lock was not created and
	/// no block was allocated.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Returns the handle of the module that defines CrtImplementationDetails.ThisModule.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves it in this module and returns
	/// the address of that method's native code. ResolveMethodHandle throws for a token it cannot
	/// resolve in this module.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The cast keeps only the low 32 bits, where a metadata token fits.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
