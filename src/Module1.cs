using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.PointClouds;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first OnAppDomainUnload call through Interlocked.Exchange, so only one
	/// thread runs the unload work; ResetShutdownFlag puts it back to 0. FixedAddressValueType
	/// keeps this static at a single address for the whole process, which lets native code hold a
	/// pointer to it.
	/// </summary>
	[FixedAddressValueType]
	internal static int shutdownStarted;

	/// <summary>
	/// Progress marker that ResetRegistrationProgress sets back to NotStarted; domainProgress,
	/// unloadProgress and finalProgress below are reset in the same way by their own Reset methods.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress registrationProgress;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress domainProgress;

	/// <summary>
	/// OnAppDomainUnload does nothing while this is 0, so the unload path only runs once at least
	/// one registration has been counted; ResetRegistrationCount clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int registrationCount;

	/// <summary>
	/// Cleared by ResetInitialized; nothing in this class sets it to true.
	/// </summary>
	[FixedAddressValueType]
	internal static bool initialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress unloadProgress;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress finalProgress;

	/// <summary>
	/// End of the per-domain exit list; _initatexit_app_domain makes it equal to the begin pointer,
	/// which means the list starts with no entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value read by GetStoredValue; null means no object is stored, and StoreValue
	/// clears it before StoreValueHandle records a new handle.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* threadDataHandle;

	/// <summary>
	/// Depth of nested EnsureStoredValue/EndNestingScope pairs; IncrementNestingDepth restarts it
	/// at 0 whenever no stored object exists, and DecrementNestingDepth clears the stored object
	/// when it drops back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int nestingDepth;

	/// <summary>
	/// Capacity of the per-domain exit list in entries: _initatexit_app_domain sets 32 because its
	/// 256-byte block holds 32 pointers of 8 bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in the form returned by EncodePointer, so any
	/// reader has to pass it through DecodePointer before using it as an address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// DecodePointer and EncodePointer come straight from KERNEL32 rather than NativeModule; the
	/// ReliabilityContract lets them be called inside constrained execution regions such as those
	/// set up by LoadModuleSafely.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Every NativeModule import uses the Cdecl convention with SetLastError, so the marshaler
	/// saves the thread's last error after each call. This one returns a one-byte bool (U1), so the
	/// native side has to return its result in a single byte rather than as a four-byte BOOL.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool TryGetPointCloudValue(PointCloudFilter* p0, CloudPointNative p1);

	/// <summary>
	/// Called by each Delete*Proxy and Release*Proxy helper, all of which cast their own proxy type
	/// to ProxyLink*, so every such proxy must start with its ProxyLink.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseProxyLink(ProxyLink* p0);

	/// <summary>
	/// Sized delete: the second argument is the byte size of the block; the Delete*Proxy helpers
	/// and DeleteString pass 8.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Returns the point under the iterator; pair with IsPointIteratorAtEnd before reading, since
	/// an iterator at its end has no current point to hand back.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CloudPointNative* GetPointIteratorCurrent(PointIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hm* InitStringFromChars(ATL.hm* p0, char* p1);

	/// <summary>
	/// CloneStringData takes a string manager, normally the one from AfxGetStringManager, so a
	/// cloned block is managed by the same manager as its source.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyStringData(ATL.hn* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hn* CloneStringData(ATL.hn* p0, ATL.IAtlStringMgr* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	/// <summary>
	/// The CompareExchange* imports take a target address, then two values of the target's type,
	/// and return an int.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareExchangeUint(uint* p0, uint p1, uint p2);

	/// <summary>
	/// The Init*String family from here to InitJpString each fills a distinct ATL string type from
	/// a char* source and returns a pointer of that same type.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ht* InitHtString(ATL.ht* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hv* InitHvString(ATL.hv* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hx* InitHxString(ATL.hx* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hz* InitHzString(ATL.hz* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ib* InitIbString(ATL.ib* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ie* InitIeString(ATL.ie* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ih* InitIhString(ATL.ih* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ij* InitIjString(ATL.ij* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.il* InitIlString(ATL.il* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.io* InitIoString(ATL.io* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.iq* InitIqString(ATL.iq* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.it* InitItString(ATL.it* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.iv* InitIvString(ATL.iv* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ix* InitIxString(ATL.ix* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.iz* InitIzString(ATL.iz* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jb* InitJbString(ATL.jb* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jd* InitJdString(ATL.jd* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jf* InitJfString(ATL.jf* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jh* InitJhString(ATL.jh* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jj* InitJjString(ATL.jj* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jl* InitJlString(ATL.jl* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jn* InitJnString(ATL.jn* p0, char* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.jp* InitJpString(ATL.jp* p0, char* p1);

	/// <summary>
	/// TryEnterCriticalSection below treats a 0 result from this call as failure and then reads
	/// GetLastError for the reason.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int TryEnterSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CAtlComModule* InitComModule(ATL.CAtlComModule* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void TermComModule(ATL.CAtlComModule* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyComModule(ATL.CAtlComModule* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _Cvtvec* InitCvtvec(std._Locinfo* p0, _Cvtvec* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetLocinfoNarrow(std._Locinfo* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetLocinfoWide(std._Locinfo* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ApplicationException* CopyApplicationException(ApplicationException* p0, ApplicationException* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareExchangeUlong(ulong* p0, ulong p1, ulong p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareExchangeUlongAlt(ulong* p0, ulong p1, ulong p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareExchangeInt(int* p0, int p1, int p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareExchangeUintAlt(uint* p0, uint p1, uint p2);

	/// <summary>
	/// CopyStopToken calls this with the value 1 and memory_order_relaxed on the shared stop state
	/// of a copied token.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint AtomicExchangeSm(std.sm* p0, uint p1, std.memory_order p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.hm* ReleaseStringData(ATL.hm* p0);

	/// <summary>
	/// GetProcessHeap, HeapAlloc, HeapReAlloc, HeapSize, HeapFree and HeapDestroy mirror the Win32
	/// heap functions by signature; each takes a heap pointer first, except GetProcessHeap, which
	/// returns one.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetProcessHeap();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnregisterClassW(char* p0, HINSTANCE__* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapDestroy(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapAlloc(void* p0, uint p1, ulong p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowMemoryException();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

	/// <summary>
	/// CopyBstr pairs SysStringByteLen with SysAllocStringByteLen so the copy is made by byte
	/// length rather than by searching for a terminator.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint SysStringByteLen(char* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBstr(char* p0);

	/// <summary>
	/// Read by TryEnterCriticalSection immediately after TryEnterSection fails, with no other
	/// native call in between that could overwrite the thread's last error.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyApplicationException(ApplicationException* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong HeapSize(void* p0, uint p1, void* p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseAnsiString(sbyte* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ThrowOutOfMemory();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

	/// <summary>
	/// InitString has four overloads, told apart by source: another AString, a std.ci value, an
	/// sbyte* C string, or nothing at all.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* InitString(AString* p0, AString* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* InitString(AString* p0, std.ci p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyString(AString* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* calloc(ulong p0, ulong p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBlock(void* p0, ulong p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// AssignOwnerInterface, ReleaseOwnerInterface and the Clone* functions that follow operate on
	/// owner slots and interface pointers from the point-cloud API.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe OwnerInterfaceBase* AssignOwnerInterface(OwnerInterfaceBase* p0, InterfaceBase* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IPointSetIterator* CloneIterator(IPointSetIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IPointCloudAccess* CloneCloudAccess(IPointCloudAccess* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IPointCloudEngine* CloneCloudEngine(IPointCloudEngine* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseOwnerInterface(OwnerInterfaceBase* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseRawPointer(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe OutlineOwner* CopyOutline(Outline* p0, OutlineOwner* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetForgeTypeId(ForgeTypeId* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DiscardedObjectsHospice* GetDiscardedObjectsHospice(RevitApplication* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateTreeNode(TreeNodeAllocator* p0, uint p1, ulong p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong GetTreeNodeSize(TreeNodeAllocator* p0, ulong p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeTreeNode(TreeNodeAllocator* p0, void* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* DuplicateCString(sbyte* p0);

	/// <summary>
	/// Returns a one-byte bool (U1), like the other bool-returning imports in this class.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsCStringEmpty(sbyte* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ReferenceableClass* GetReferenceableClass(ProxyLink* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* _errno();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// The Set*OnProxy helpers call this for every non-null pointer before storing it, so each
	/// proxy holds its own reference to the object.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ReferenceableClass* AddReferenceableRef(ReferenceableClass* p0);

	/// <summary>
	/// Stores the referenceable pointer (possibly null) in the proxy link and returns that link.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ProxyLink* SetProxyReferenceable(ProxyLink* p0, ReferenceableClass* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetHospiceValue(DiscardedObjectsHospice* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetClassName(ARuntimeClass* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ARuntimeClass* CreateRuntimeClass();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ARuntimeClass* GetBaseClass2(ARuntimeClass* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ARuntimeClass* GetObjectClass(AObject* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateObject();

	/// <summary>
	/// The two InitApiMaps overloads differ in their middle arguments: one takes an UnmanagedBox8
	/// and a runtime class, the other a runtime class and a raw pointer.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe InternalAPIMapsInitializer* InitApiMaps(InternalAPIMapsInitializer* p0, APIUnmanagedBoxes.UnmanagedBox8* p1, ARuntimeClass* p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ARuntimeClass* CreateRuntimeClassInstance();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe InternalAPIMapsInitializer* InitApiMaps(InternalAPIMapsInitializer* p0, ARuntimeClass* p1, void* p2);

	/// <summary>
	/// Writes its result into the caller-supplied owner slot and returns it, the same out-parameter
	/// pattern used by GetEngineValue and GetPointCollectionIterator.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PointCloudFilterOwner* GetFilterOutput(PointCloudFilter* p0, PointCloudFilterOwner* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetFilterBounds(PointCloudFilter* p0, XYZUtils.XYZ* p1, XYZUtils.XYZ* p2, int p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CompareFilterBounds(PointCloudFilter* p0, XYZUtils.XYZ* p1, XYZUtils.XYZ* p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClearString(AString* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsStringEmpty(AString* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StringArray* InitStringArray(StringArray* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetPointCloudString(AString* p0, PointCloudEngineOwner* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetEngine(IPointCloudEngine* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PointCloudAccessOwner* GetEngineValue(IPointCloudEngine* p0, PointCloudAccessOwner* p1, AString* p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetCloudAccess(IPointCloudAccess* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PointCloudColorEncoding.Enum GetPointCloudColorEncoding(IPointCloudAccess* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* GetCloudAccessString(IPointCloudAccess* p0, AString* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Outline* GetCloudAccessOutline(IPointCloudAccess* p0, Outline* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe XYZUtils.XYZ* GetCloudAccessXyz(IPointCloudAccess* p0, XYZUtils.XYZ* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetCloudAccessElements(IPointCloudAccess* p0, PointCloudFilter* p1, ElementId p2, void* p3, int p4);

	/// <summary>
	/// Two iterator factories: this one also takes a double, the other only the filter and element
	/// id; each returns an IPointSetIterator*.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IPointSetIterator* CreatePointSetIteratorByDistance(IPointCloudAccess* p0, PointCloudFilter* p1, double p2, ElementId p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IPointSetIterator* CreatePointSetIterator(IPointCloudAccess* p0, PointCloudFilter* p1, ElementId p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ElementId* InitElementId(ElementId* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double GetPointCloudDouble(IPointCloudAccess* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetPointSetValue(IPointSetIterator* p0, void* p1, int p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetPointSetIterator(IPointSetIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FunctionId* SetFunctionIdNames(FunctionId* p0, AString* p1, int p2, AString* p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ApplicationException* InitApplicationException(ApplicationException* p0, FunctionId* p1, AString* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetStringFlags(AString* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* GetStringPointer(AString* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* InitString(AString* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyAddInDataScope(AddInDataScope* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AddInDataScope* InitAddInDataScope(AddInDataScope* p0, GcHandleBox* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetApiCallDepth(IncrementAPICallDepth* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe IncrementAPICallDepth* CreateApiCallDepth(IncrementAPICallDepth* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetFunctionId(FunctionId* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FunctionId* SetFunctionIdNames(FunctionId* p0, sbyte* p1, int p2, sbyte* p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetInterfaceBridge(InterfaceBridge* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe InterfaceBridge* AssignInterfaceBridge(InterfaceBridge* p0, GcHandleBox* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PointIteratorOwner* GetPointCollectionIterator(PointCollection* p0, PointIteratorOwner* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetPointCollectionValue(PointCollection* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetPointCollectionCount(PointCollection* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AdvancePointIterator(PointIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetPointIterator(PointIterator* p0);

	/// <summary>
	/// IsPointIteratorAtEnd and IsPointIteratorValid both return one-byte (U1) bools.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsPointIteratorAtEnd(PointIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsPointIteratorValid(PointIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsRevitRunning();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe RevitApplication* GetRevitApplication();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* ConcatenateString(AString* p0, AString* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ForgeTypeId* CombineForgeTypeIds(ForgeTypeId* p0, ForgeTypeId* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Outline* CombineOutlines(Outline* p0, Outline* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GcHandleBox* GetInterfaceBridgeHandle(InterfaceBridge* p0, GcHandleBox* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ElementId* InitElementId(ElementId* p0, long p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* AssignString(AString* p0, AString* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* GetStringChars(AString* p0);

	/// <summary>
	/// Used by CopyPointers; memmove semantics allow the source and destination ranges to overlap.
	/// </summary>
	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeRawMemory(void* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateZeroedMemory(ulong p0, ulong p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AString* InitString(AString* p0, sbyte* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyEngine(IPointCloudEngine* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCloudAccess(IPointCloudAccess* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyPointSetIterator(IPointSetIterator* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait_v2();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	/// <summary>
	/// Releases the proxy's link first, then frees the 8-byte proxy storage only when bit 0 of
	/// flags is set, so the same routine serves both destroying in place and destroying and
	/// freeing. Example: flags 1 frees the block, flags 0 or 2 leave it allocated. The pointer
	/// comes back either way; after a freeing call it no longer points to live storage.
	/// </summary>
	internal static unsafe void* DeleteFilterProxy(NativePointCloudFilter* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	/// <summary>
	/// Same release-then-optional-free sequence as DeleteFilterProxy, here for an engine proxy; the
	/// cloud access, set iterator, collection and iterator variants below repeat it for their own
	/// proxy types.
	/// </summary>
	internal static unsafe void* DeleteEngineProxy(NativePointCloudEngine* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	internal static unsafe void* DeleteCloudAccessProxy(NativePointCloudAccess* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	internal static unsafe void* DeleteSetIteratorProxy(NativePointSetIterator* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	internal static unsafe void* DeleteCollectionProxy(NativePointCollection* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	internal static unsafe void* DeleteIteratorProxy(NativePointIterator* proxy, uint flags)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)proxy, 8UL);
		}
		return (void*)proxy;
	}

	/// <summary>
	/// Unlike DeleteFilterProxy, this only drops the link and never frees the proxy storage, which
	/// stays with the caller; the other Release*Proxy helpers below do the same for their types.
	/// </summary>
	internal static unsafe void ReleaseFilterProxy(NativePointCloudFilter* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	internal static unsafe void ReleaseEngineProxy(NativePointCloudEngine* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	internal static unsafe void ReleaseCloudAccessProxy(NativePointCloudAccess* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	internal static unsafe void ReleaseSetIteratorProxy(NativePointSetIterator* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	internal static unsafe void ReleaseCollectionProxy(NativePointCollection* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	internal static unsafe void ReleaseIteratorProxy(NativePointIterator* proxy)
	{
		Module1.ReleaseProxyLink((ProxyLink*)proxy);
	}

	/// <summary>
	/// Clears the first 8 bytes of the target before InitStringData runs, so that call finds an
	/// empty string pointer rather than leftover memory.
	/// </summary>
	internal static unsafe AString* InitStringFromManaged(AString* target, string pString)
	{
		*(long*)target = 0L;
		Module1.InitStringData((ATL.hm*)target, pString);
		return target;
	}

	internal static unsafe ATL.IAtlStringMgr* GetStringManager()
	{
		return Module1.AfxGetStringManager();
	}

	internal static unsafe void FreeMemory(void* p)
	{
		Module1.delete(p);
	}

	internal static unsafe void* AllocateMemory(ulong nSize)
	{
		return Module1.@new(nSize);
	}

	/// <summary>
	/// Placement form: no memory is allocated and the storage address passed in is returned as the
	/// object's location.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Placement overload taking a l.__clr_placement_new_t marker; it also just returns the given
	/// address.
	/// </summary>
	internal static unsafe void* @new(ulong size, void* _Where, l.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// Builds an HRESULT from a Win32 error code. Values that are 0 or already negative as an int
	/// pass through unchanged; any positive code keeps its low 16 bits and gets 0x80070000
	/// (2147942400) ORed on.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		// Example: x = 0 returns 0; x = 0x80004005 is negative as an int and is returned as is.
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			// Example: x = 5 gives (5 & 0xFFFF) | 0x80070000 = 0x80070005, negative once cast to
			// int, as a failure HRESULT must be.
			result = x & 65535U | 2147942400U;
		}
		return (int)result;
	}

	/// <summary>
	/// One HRESULT value is routed to AfxThrowMemoryException; every other value goes straight to
	/// AfxThrowOleException. There is no return between the two calls, so for the special value the
	/// second call is reached only if the first one returns.
	/// </summary>
	internal static void ThrowHResult(int hr)
	{
		if (hr == -2147024882)
		{
			Module1.AfxThrowMemoryException();
		}
		Module1.AfxThrowOleException(hr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFalse()
	{
		return false;
	}

	internal static unsafe void ConstructCriticalSection(ATL.CComCriticalSection* section)
	{
	}

	/// <summary>
	/// Returns 0 when TryEnterSection reports success, otherwise an HRESULT built from GetLastError
	/// with the same mapping as HRESULT_FROM_WIN32.
	/// </summary>
	internal static unsafe int TryEnterCriticalSection(ATL.CComCriticalSection* section)
	{
		int result = 0;
		// Both extra arguments are passed as 0; a zero return is the failure case.
		if (Module1.TryEnterSection((_RTL_CRITICAL_SECTION*)section, 0U, 0U) == 0)
		{
			uint error = Module1.GetLastError();
			uint code;
			// Same mapping as HRESULT_FROM_WIN32, written inline: error 5 becomes 0x80070005,
			// while 0 or an already negative value is kept.
			if ((int)error <= 0)
			{
				code = error;
			}
			else
			{
				code = error & 65535U | 2147942400U;
			}
			result = (int)code;
		}
		return result;
	}

	/// <summary>
	/// Deletes the underlying critical section and always reports 0, so callers cannot observe a
	/// failure here.
	/// </summary>
	internal static unsafe int DestroyCriticalSection(ATL.CComCriticalSection* section)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return 0;
	}

	/// <summary>
	/// Returns null for a null BSTR; otherwise allocates a new BSTR of the same byte length, so odd
	/// byte counts and embedded zero characters are kept.
	/// </summary>
	internal static unsafe char* CopyBstr(ATL.CComBSTR* bstr)
	{
		char* value = *(char**)bstr;
		if (value == null)
		{
			return null;
		}
		uint length = Module1.SysStringByteLen(value);
		return Module1.SysAllocStringByteLen((sbyte*)value, length);
	}

	/// <summary>
	/// True only for a null pointer; an allocated BSTR of length zero counts as non-empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmptyBstr(ATL.CComBSTR* bstr)
	{
		return *(char**)bstr == null;
	}

	/// <summary>
	/// Casts the wrapper directly to tagVARIANT, which relies on CComVariant starting with its
	/// VARIANT; the HRESULT from VariantCopy is returned unchanged.
	/// </summary>
	internal static unsafe int CopyVariant(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		return Module1.VariantCopy((tagVARIANT*)variant, pSrc);
	}

	/// <summary>
	/// Stores the manager in the first pointer slot of the nil string data.
	/// </summary>
	internal static unsafe void SetNilStringManager(ATL.CNilStringData* data, ATL.IAtlStringMgr* pMgr)
	{
		*(ATL.IAtlStringMgr**)data = pMgr;
	}

	/// <summary>
	/// Copies the whole span as one 8-byte value and returns the target so assignments can chain.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* target, ATL.CFileTimeSpan* span)
	{
		*(long*)target = *(long*)span;
		return target;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// No field is copied from dcSrc; the target is returned as it was.
	/// </summary>
	[SpecialName]
	internal static unsafe CDumpContext* CopyDumpContext(CDumpContext* target, CDumpContext* dcSrc)
	{
		return target;
	}

	/// <summary>
	/// Reads the source handle before nulling it, so the move also works when target and source are
	/// the same object: the value is restored on the final write. Afterwards only the target owns
	/// the handle.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* target, ATL.CHandle* source)
	{
		void* value = *(void**)source;
		*(void**)source = null;
		*(void**)target = value;
		return target;
	}

	/// <summary>
	/// Overwrites the stored handle without closing any handle that was already there.
	/// </summary>
	internal static unsafe void AttachHandle(ATL.CHandle* target, void* handle)
	{
		*(void**)target = handle;
	}

	/// <summary>
	/// Hands the handle to the caller and leaves the wrapper holding null, so the wrapper no longer
	/// owns it.
	/// </summary>
	internal static unsafe void* DetachHandle(ATL.CHandle* handle)
	{
		void* value = *(void**)handle;
		*(void**)handle = null;
		return value;
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* GetReleaseFactories(ATL.CAtlReleaseManagedClassFactories* factories)
	{
		return factories;
	}

	/// <summary>
	/// Registers ReleaseClassFactoriesAtExit with _atexit_m so class factories are released when
	/// the exit list runs.
	/// </summary>
	internal static unsafe void RegisterAtexit()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ReleaseClassFactoriesAtExit));
	}

	internal static unsafe ATL.IAtlStringMgr* GetStringMgrInterface(ATL.CAtlStringMgr* manager)
	{
		return (ATL.IAtlStringMgr*)manager;
	}

	/// <summary>
	/// Runs the string-manager initialisation and returns the initializer unchanged;
	/// InitStringManager below does the same without the return value.
	/// </summary>
	internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitStaticStringMgr(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* initializer)
	{
		Module1.InitAtlStringMgr();
		return initializer;
	}

	internal static unsafe void* GetStaticStringMgrPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* initializer)
	{
		return (void*)initializer;
	}

	internal static unsafe void InitStringManager()
	{
		Module1.InitAtlStringMgr();
	}

	internal static unsafe void DestroyExceptionPtr(std.exception_ptr* pointer)
	{
		Module1.__ExceptionPtrDestroy((void*)pointer);
	}

	/// <summary>
	/// No data moves from source; the target comes back unchanged.
	/// </summary>
	[SpecialName]
	internal static unsafe std.NativeValue* AssignNativeValue(std.NativeValue* target, std.NativeValue* source)
	{
		return target;
	}

	internal static unsafe void* AllocateBytesStd(ulong _Bytes)
	{
		return Module1.@new(_Bytes);
	}

	internal static unsafe void InitContainerBase(std._Container_base0* container)
	{
	}

	internal static unsafe void CopyContainerBase(std._Container_base0* container, std._Container_base0* other)
	{
	}

	internal static unsafe void InitContainerBaseWithAllocator(std._Container_base0* container, std._Fake_allocator* allocator)
	{
	}

	/// <summary>
	/// Copies the single 8-byte field of the iterator base.
	/// </summary>
	internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* target, std._Iterator_base12* _Right)
	{
		*(long*)target = *(long*)_Right;
		return target;
	}

	internal static unsafe std._Fake_proxy_ptr_impl* InitFakeProxy(std._Fake_proxy_ptr_impl* proxy, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return proxy;
	}

	internal static unsafe void DestroyFakeProxy(std._Fake_proxy_ptr_impl* proxy)
	{
	}

	internal static void _Check_memory_order(uint _Order)
	{
	}

	/// <summary>
	/// Copies the shared stop-state pointer into the target. For a non-null state it calls
	/// AtomicExchangeSm with 1 and relaxed ordering; an empty source token yields an empty copy and
	/// no atomic call.
	/// </summary>
	[SpecialName]
	internal static unsafe std.stop_token* CopyStopToken(std.stop_token* target, std.stop_token* _Other)
	{
		std._Stop_state* state = *(std._Stop_state**)_Other;
		*(std._Stop_state**)target = state;
		if (state != null)
		{
			Module1.AtomicExchangeSm((std.sm*)state, 1U, std.memory_order.memory_order_relaxed);
		}
		return target;
	}

	/// <summary>
	/// Returns the pointer to the larger value; on a tie the left pointer wins. Example: both
	/// values 7 returns _Left.
	/// </summary>
	internal static unsafe ulong* MaxOf(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Assignment sets the target count to 0 instead of copying other's count, so a copied object
	/// never inherits another object's reference count; the two reset methods below behave the same
	/// way.
	/// </summary>
	[SpecialName]
	internal static unsafe ReferenceCount* AssignReferenceCount(ReferenceCount* count, ReferenceCount* other)
	{
		*(int*)count = 0;
		return count;
	}

	[SpecialName]
	internal static unsafe PrivateReferenceCount* ResetPrivateReferenceCount(PrivateReferenceCount* count, PrivateReferenceCount* other)
	{
		*(int*)count = 0;
		return count;
	}

	/// <summary>
	/// Starts a fresh count at 0.
	/// </summary>
	internal static unsafe ReferenceCount* ResetReferenceCount(ReferenceCount* count)
	{
		*(int*)count = 0;
		return count;
	}

	[SpecialName]
	internal static unsafe ThreadSafeReferenceCount* ResetThreadSafeReferenceCount(ThreadSafeReferenceCount* count, ThreadSafeReferenceCount* other)
	{
		*(int*)count = 0;
		return count;
	}

	/// <summary>
	/// Clears the 8-byte proxy pointer inside the holder.
	/// </summary>
	internal static unsafe ReferenceableClass.ProxyHolder* ResetProxyHolder(ReferenceableClass.ProxyHolder* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	/// <summary>
	/// Stores ptr as the first pointer-sized field of the proxy object.
	/// </summary>
	internal static unsafe void SetProxyObjectPointer(ProxyObject* proxy, cj tag, ReferenceableClass* ptr)
	{
		*(ReferenceableClass**)proxy = ptr;
	}

	internal static unsafe void InitFieldLocation(FieldLocation* location)
	{
	}

	/// <summary>
	/// Always reports a valid location, for any input.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFieldLocationValid(FieldLocation* location)
	{
		return true;
	}

	/// <summary>
	/// Always reports a non-empty location.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFieldLocationEmpty(FieldLocation* location)
	{
		return false;
	}

	/// <summary>
	/// Each Get*ErrorCode method maps one native exception type to a fixed Err value without
	/// reading the exception; this generic server exception maps to GenericError.
	/// </summary>
	internal static unsafe Err GetRevitServerErrorCode(RevitServerNativeException* exception)
	{
		return Err.GenericError;
	}

	/// <summary>
	/// Each Destroy*Exception method casts its exception to ApplicationException and destroys it
	/// there, which relies on every such exception type starting with an ApplicationException.
	/// </summary>
	internal static unsafe void DestroyRevitServerException(RevitServerNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetCommunicationErrorCode(RevitServerCommunicationNativeException* exception)
	{
		return Err.RevitServerCommunication;
	}

	internal static unsafe void DestroyCommunicationException(RevitServerCommunicationNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyInternalException(RevitServerInternalNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetLowDiskSpaceErrorCode(RevitServerLowDiskSpaceNativeException* exception)
	{
		return Err.RevitServerLowDiskSpace;
	}

	internal static unsafe void DestroyLowDiskSpaceException(RevitServerLowDiskSpaceNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetUnauthorizedErrorCode(RevitServerUnauthorizedNativeException* exception)
	{
		return Err.RevitServerUnauthorized;
	}

	internal static unsafe void DestroyUnauthorizedException(RevitServerUnauthorizedNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetUnauthenticatedErrorCode(RevitServerUnauthenticatedUserNativeException* exception)
	{
		return Err.RevitServerUnauthenticatedUser;
	}

	internal static unsafe void DestroyUnauthenticatedException(RevitServerUnauthenticatedUserNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetCollaborationUnavailableErrorCode(RevitServerCollaborationNotAvailableNativeException* exception)
	{
		return Err.CollaborationNotAvailable;
	}

	internal static unsafe void DestroyCollaborationUnavailableException(RevitServerCollaborationNotAvailableNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetModelExistsErrorCode(RevitServerModelAlreadyExistsNativeException* exception)
	{
		return Err.ModelAlreadyExists;
	}

	internal static unsafe void DestroyModelExistsException(RevitServerModelAlreadyExistsNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetModelNameErrorCode(RevitServerModelNameBreaksConventionNativeException* exception)
	{
		return Err.ModelNameBreaksConvention;
	}

	internal static unsafe void DestroyModelNameException(RevitServerModelNameBreaksConventionNativeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	/// <summary>
	/// Like the generic server exception, this central-model exception maps to GenericError rather
	/// than a specific code.
	/// </summary>
	internal static unsafe Err GetCentralModelErrorCode(CentralModelException* exception)
	{
		return Err.GenericError;
	}

	internal static unsafe void DestroyCentralModelException(CentralModelException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	/// <summary>
	/// Server-side model corruption also maps to GenericError.
	/// </summary>
	internal static unsafe Err GetServerModelCorruptedErrorCode(ServerModelCorruptedException* exception)
	{
		return Err.GenericError;
	}

	internal static unsafe void DestroyServerModelCorruptedException(ServerModelCorruptedException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetCentralFileCommunicationErrorCode(CentralFileCommunicationException* exception)
	{
		return Err.CentralFileCommunication;
	}

	internal static unsafe void DestroyCentralFileCommunicationException(CentralFileCommunicationException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetAccessDeniedErrorCode(CentralModelAccessDeniedException* exception)
	{
		return Err.CentralModelAccessDenied;
	}

	internal static unsafe void DestroyAccessDeniedException(CentralModelAccessDeniedException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetContentionErrorCode(CentralModelContentionException* exception)
	{
		return Err.CentralModelContention;
	}

	internal static unsafe void DestroyIncompatibleRollbackException(CentralModelIncompatibleRollbackException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyIncompatibleException(CentralModelIncompatibleException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyIncompatibleRelinquishException(CentralModelIncompatibleRelinquishException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyVersionArchivedException(CentralModelVersionArchivedException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyArchivedOnCheckoutElementsException(CentralModelVersionArchivedOnCheckoutElementsException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyArchivedOnCheckoutWorksetsException(CentralModelVersionArchivedOnCheckoutWorksetsException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetCheckoutTooLargeErrorCode(CheckoutElementsRequestTooLargeException* exception)
	{
		return Err.CheckoutElementsRequestTooLarge;
	}

	internal static unsafe void DestroyCheckoutTooLargeException(CheckoutElementsRequestTooLargeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyIncompatibleStcWithoutSaveException(CentralModelIncompatibleSTCWithoutSaveException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetIncompatibleOverwrittenErrorCode(CentralModelIncompatibleOverwrittenException* exception)
	{
		return Err.CentralModelIncompatibleOverwritten;
	}

	internal static unsafe void DestroyIncompatibleOverwrittenException(CentralModelIncompatibleOverwrittenException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyIncompatibleMergeException(CentralModelIncompatibleMergeException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetOldVersionErrorCode(CentralModelIsOldVersionException* exception)
	{
		return Err.CentralModelIsOldVersion;
	}

	internal static unsafe void DestroyOldVersionException(CentralModelIsOldVersionException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetModelMissingErrorCode(CentralModelMissingException* exception)
	{
		return Err.CentralModelMissing;
	}

	internal static unsafe void DestroyModelMissingException(CentralModelMissingException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void DestroyOutdatedCentralException(OutdatedDirectlyOpenedCentralException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe Err GetNewVersionErrorCode(CentralModelHasNewVersionException* exception)
	{
		return Err.CentralModelHasNewVersion;
	}

	internal static unsafe void DestroyNewVersionException(CentralModelHasNewVersionException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	/// <summary>
	/// Maps to ModelAlreadyExists, the same code GetModelExistsErrorCode returns for the server
	/// variant, so callers cannot tell the two apart by code.
	/// </summary>
	internal static unsafe Err GetAlreadyExistsErrorCode(CentralModelAlreadyExistsException* exception)
	{
		return Err.ModelAlreadyExists;
	}

	internal static unsafe void DestroyAlreadyExistsException(CentralModelAlreadyExistsException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	[SpecialName]
	internal static unsafe oq* CopyOq(oq* target, oq* source)
	{
		return target;
	}

	/// <summary>
	/// Rounds n up to the next multiple of nAlign, which must be a power of two. Example: n = 13,
	/// nAlign = 8 gives (13 + 7) &amp; ~7 = 20 &amp; ~7 = 16; n = 16 stays 16.
	/// </summary>
	internal static int AlignSize(int n, uint nAlign)
	{
		return n + (int)nAlign - 1 & ~((int)nAlign - 1);
	}

	/// <summary>
	/// Moves the concept pointer: _Right is nulled before the target receives the value, so only
	/// the target owns it afterwards.
	/// </summary>
	internal static unsafe std.pz* MoveDetachedFieldPtr(std.pz* target, std.oi* _Right)
	{
		OnDetachedField.OnDetachedFieldConcept* concept = *(OnDetachedField.OnDetachedFieldConcept**)_Right;
		*(OnDetachedField.OnDetachedFieldConcept**)_Right = null;
		*(OnDetachedField.OnDetachedFieldConcept**)target = concept;
		return target;
	}

	/// <summary>
	/// Starts the detached-field pointer holder out empty.
	/// </summary>
	internal static unsafe std.oi* InitDetachedFieldPtr(std.oi* target, void* unused)
	{
		*(long*)target = 0L;
		return target;
	}

	internal static unsafe void DestroyQb(ATL.qb* value)
	{
		Module1.ReleaseQb(value);
	}

	internal static unsafe ulong GetSixteen(op* value)
	{
		return 16UL;
	}

	internal static unsafe ulong GetEight(op* value)
	{
		return 8UL;
	}

	/// <summary>
	/// True when the 8-byte pointer slot is non-zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasValue(std.pz* pointer)
	{
		return *(long*)pointer != 0L;
	}

	internal static unsafe OnDetachedField.OnDetachedFieldConcept* GetValue(std.pz* pointer)
	{
		return *(OnDetachedField.OnDetachedFieldConcept**)pointer;
	}

	internal static unsafe void ResetTc(std.tc* value)
	{
	}

	internal static unsafe void ResetTd(std.td* value)
	{
	}

	internal static unsafe void ResetTe(std.te* value)
	{
	}

	internal static unsafe void ResetRr(std.rr* value)
	{
	}

	/// <summary>
	/// Returns the pointer to the smaller value; on a tie _Left is returned. Example: *_Left = 4,
	/// *_Right = 4 returns _Left.
	/// </summary>
	internal static unsafe ulong* MinOf(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe std.vp* PassVp(std.vp* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only the 8-byte pointer from value is stored in the pair; _Val1 is not read.
	/// </summary>
	internal static unsafe std.vq* InitVqPair(std.vq* pair, std._One_then_variadic_args_t tag, std.vp* _Val1, OnDetachedField.OnDetachedFieldConcept** value)
	{
		*(long*)pair = *(long*)value;
		return pair;
	}

	/// <summary>
	/// The pair starts with its 8-byte pointer cleared.
	/// </summary>
	internal static unsafe std.vr* InitVrPair(std.vr* pair, std._Zero_then_variadic_args_t tag)
	{
		*(long*)pair = 0L;
		return pair;
	}

	internal static unsafe sbyte* ForwardChars(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int* GetIntPointer(std.wc* _Source)
	{
		return (int*)_Source;
	}

	internal static unsafe std.vd* ForwardVd(std.vd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.pj* ForwardPj(std.pj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.vo* GetVqFirst(std.vq* pair)
	{
		return (std.vo*)pair;
	}

	internal static unsafe std.vp* GetVrFirst(std.vr* pair)
	{
		return (std.vp*)pair;
	}

	/// <summary>
	/// Hands back the owned concept pointer and leaves the holder empty, so the caller takes over
	/// ownership.
	/// </summary>
	internal static unsafe OnDetachedField.OnDetachedFieldConcept* ReleaseDetachedField(std.oi* pointer)
	{
		OnDetachedField.OnDetachedFieldConcept* concept = *(OnDetachedField.OnDetachedFieldConcept**)pointer;
		*(OnDetachedField.OnDetachedFieldConcept**)pointer = null;
		return concept;
	}

	internal static unsafe std.vp* GetOiPair(std.oi* pointer)
	{
		return (std.vp*)pointer;
	}

	internal static unsafe void ResetTdBuffer(std.td._Bxty* buffer)
	{
	}

	internal static unsafe void ResetRrBuffer(std.rr._Bxty* buffer)
	{
	}

	internal static unsafe std.pj* CopyPjAllocator(std.pj* target, std.pj* _Al)
	{
		return target;
	}

	internal static unsafe std.vd* GetMfAllocator(std.mf* value)
	{
		return (std.vd*)value;
	}

	internal static unsafe std.pj* GetCdAllocator(std.cd* value)
	{
		return (std.pj*)value;
	}

	internal static unsafe std.pj* GetCdAllocatorConst(std.cd* value)
	{
		return (std.pj*)value;
	}

	internal static unsafe ulong GetMaxSize(std.cd* value)
	{
		return long.MaxValue;
	}

	[SpecialName]
	internal static unsafe std.pj* AssignPj(std.pj* target, std.pj* source)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.vu* AssignVu(std.vu* target, std.vu* source)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.vw* AssignVw(std.vw* target, std.vw* source)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.vy* AssignVy(std.vy* target, std.vy* source)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.vd* AssignVd(std.vd* target, std.vd* source)
	{
		return target;
	}

	internal static unsafe std.vo* InitVo(std.vo* target, std.vp* source)
	{
		return target;
	}

	/// <summary>
	/// Requests one byte more than the capacity for the terminator, then restores *_Capacity to the
	/// caller's value. Example: capacity 15 allocates 16 bytes and leaves *_Capacity at 15.
	/// </summary>
	internal static unsafe sbyte* AllocateCharsForCapacity(std.pj* _Al, ulong* _Capacity)
	{
		*_Capacity = *_Capacity + 1UL;
		void* block = Module1.AllocateBytes(*_Capacity);
		*_Capacity = *_Capacity - 1UL;
		return (sbyte*)block;
	}

	internal static unsafe void StoreCharPointer(sbyte** _Obj, sbyte** value)
	{
		*_Obj = *value;
	}

	internal static unsafe OnDetachedField.OnDetachedFieldConcept** ForwardDetachedFieldPointer(OnDetachedField.OnDetachedFieldConcept** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.vd* MoveVd(std.vd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Adds one element for the terminator, checks that count times 2 fits before multiplying,
	/// allocates two bytes per wide char, then restores *_Capacity. Example: capacity 7 allocates 8
	/// chars = 16 bytes and leaves *_Capacity at 7.
	/// </summary>
	internal static unsafe char* AllocateWideCharsForCapacity(std.vd* _Al, ulong* _Capacity)
	{
		*_Capacity = *_Capacity + 1UL;
		ulong count = *_Capacity;
		// Above long.MaxValue the doubling would wrap past ulong range; for example 2^63 times 2
		// would become 0.
		if (count > long.MaxValue)
		{
			Module1.ThrowAllocationOverflow();
		}
		void* block = Module1.AllocateBytes(count * 2UL);
		*_Capacity = *_Capacity - 1UL;
		return (char*)block;
	}

	internal static unsafe void StoreWidePointer(char** _Obj, char** value)
	{
		*_Obj = *value;
	}

	internal static unsafe char* ForwardWideChars(char* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.pj* MovePj(std.pj* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the previous concept pointer after storing the new value; the old object is not
	/// destroyed here, so the caller owns it.
	/// </summary>
	internal static unsafe OnDetachedField.OnDetachedFieldConcept* ExchangeDetachedField(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
	{
		OnDetachedField.OnDetachedFieldConcept* old = *_Val;
		*(void**)_Val = *_New_val;
		return old;
	}

	internal static long GetLongMaxValue()
	{
		return long.MaxValue;
	}

	internal static unsafe std.td* PassTd(std.td* _Val)
	{
		return _Val;
	}

	internal static unsafe void CopyWidePointer(char** _Obj, char** value)
	{
		*_Obj = *value;
	}

	internal static unsafe std.rr* PassRr(std.rr* _Val)
	{
		return _Val;
	}

	internal static unsafe void CopyCharPointer(sbyte** _Obj, sbyte** value)
	{
		*_Obj = *value;
	}

	internal static unsafe std.vd* GetTcAllocator(std.tc* value)
	{
		return (std.vd*)value;
	}

	internal static unsafe void DestroyTdBuffer(std.td._Bxty* buffer)
	{
	}

	internal static unsafe void DestroyTd(std.td* value)
	{
	}

	internal static unsafe std.vd* CopyVdAllocator(std.vd* target, std.vd* _Al)
	{
		return target;
	}

	internal static unsafe std.pj* GetTeAllocator(std.te* value)
	{
		return (std.pj*)value;
	}

	internal static unsafe std.pj* GetTeAllocatorConst(std.te* value)
	{
		return (std.pj*)value;
	}

	internal static unsafe void DestroyRrBuffer(std.rr._Bxty* buffer)
	{
	}

	internal static unsafe void DestroyRr(std.rr* value)
	{
	}

	internal static unsafe ulong GetUlongMaxValue(std.pj* allocator)
	{
		return ulong.MaxValue;
	}

	internal static unsafe std.vd* GetMfAllocatorConst(std.mf* value)
	{
		return (std.vd*)value;
	}

	internal static unsafe void SwapMf(std.mf* value, std.mf* _Right)
	{
	}

	/// <summary>
	/// Equals long.MaxValue - 1.
	/// </summary>
	internal static unsafe ulong GetMfMaxSize(std.mf* value)
	{
		return 9223372036854775806UL;
	}

	/// <summary>
	/// Frees the size AllocateWideCharsForCapacity allocated: (capacity + 1) wide chars at 2 bytes
	/// each. Example: capacity 7 frees 16 bytes.
	/// </summary>
	internal static unsafe void FreeWideBuffer(std.vd* _Al, char* _Old_ptr, ulong _Capacity)
	{
		Module1.DeallocateBytes((void*)_Old_ptr, (_Capacity + 1UL) * 2UL);
	}

	internal static unsafe void SwapCd(std.cd* value, std.cd* _Right)
	{
	}

	/// <summary>
	/// Frees capacity + 1 bytes, matching AllocateCharsForCapacity; capacity 15 frees 16.
	/// </summary>
	internal static unsafe void FreeCharBuffer(std.pj* _Al, sbyte* _Old_ptr, ulong _Capacity)
	{
		Module1.DeallocateBytes((void*)_Old_ptr, _Capacity + 1UL);
	}

	internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void AssignWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal static unsafe sbyte** AddressOfCharPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Byte strings need no overflow check because the count is already the byte size.
	/// </summary>
	internal static unsafe sbyte* AllocateChars(std.pj* _Al, ulong* _Count)
	{
		return (sbyte*)Module1.AllocateBytes(*_Count);
	}

	internal static unsafe sbyte** ForwardCharPointer(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte** MoveCharPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** ConstructCharPointer(sbyte** _Location, sbyte** value)
	{
		*_Location = *value;
		return _Location;
	}

	/// <summary>
	/// Checks the count before doubling it into a byte size, for the same reason as
	/// AllocateWideCharsForCapacity, but adds no terminator slot.
	/// </summary>
	internal static unsafe char* AllocateWideChars(std.vd* _Al, ulong* _Count)
	{
		ulong count = *_Count;
		if (count > long.MaxValue)
		{
			Module1.ThrowAllocationOverflow();
		}
		return (char*)Module1.AllocateBytes(count * 2UL);
	}

	internal static unsafe char** ForwardWidePointer(char** _Val)
	{
		return _Val;
	}

	internal static unsafe char** MoveWidePointer(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** ConstructWidePointer(char** _Location, char** value)
	{
		*_Location = *value;
		return _Location;
	}

	internal static unsafe char** AddressOfWidePointer(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** PlaceWidePointer(char** _Location, char** value)
	{
		*_Location = *value;
		return _Location;
	}

	internal static unsafe sbyte** PlaceCharPointer(sbyte** _Location, sbyte** value)
	{
		*_Location = *value;
		return _Location;
	}

	internal static unsafe void DestroyWidePointer(char** _Obj)
	{
	}

	internal static unsafe void DestroyCharPointer(sbyte** _Obj)
	{
	}

	internal static unsafe std.vd* GetTcAllocatorConst(std.tc* value)
	{
		return (std.vd*)value;
	}

	internal static unsafe ulong GetVdMaxSize(std.vd* allocator)
	{
		return long.MaxValue;
	}

	internal static unsafe void CopyChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void CopyWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Byte size is _Count times 2, matching AllocateWideChars and AllocateWideCount for the same
	/// count.
	/// </summary>
	internal static unsafe void DeallocateWideChars(std.vd* allocator, char* _Ptr, ulong _Count)
	{
		Module1.DeallocateBytes((void*)_Ptr, _Count * 2UL);
	}

	internal static unsafe void DeallocateChars(std.pj* allocator, sbyte* _Ptr, ulong _Count)
	{
		Module1.DeallocateBytes((void*)_Ptr, _Count);
	}

	internal static unsafe void* AllocateBytes(ulong _Bytes)
	{
		if (_Bytes == 0UL)
		{
			return null;
		}
		if (_Bytes >= 4096UL)
		{
			return Module1.AllocateAlignedBytes(_Bytes);
		}
		return Module1.@new(_Bytes);
	}

	/// <summary>
	/// Same overflow guard as AllocateWideChars, taking the count by value.
	/// </summary>
	internal static unsafe char* AllocateWideCount(std.vd* allocator, ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			Module1.ThrowAllocationOverflow();
		}
		return (char*)Module1.AllocateBytes(_Count * 2UL);
	}

	internal static unsafe sbyte* AllocateCharCount(std.pj* allocator, ulong _Count)
	{
		return (sbyte*)Module1.AllocateBytes(_Count);
	}

	/// <summary>
	/// Converts a wide-char count into bytes with the same guard; for example 10 chars give 20
	/// bytes.
	/// </summary>
	internal static ulong ComputeByteCount(ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			Module1.ThrowAllocationOverflow();
		}
		return _Count * 2UL;
	}

	/// <summary>
	/// For single-byte chars the byte count equals the char count.
	/// </summary>
	internal static ulong ComputeCharByteCount(ulong _Count)
	{
		return _Count;
	}

	/// <summary>
	/// Builds the managed string from the native buffer up to its first null character.
	/// </summary>
	internal static unsafe void ConvertStringToManaged(AString* nativeObj, ref string managedObj)
	{
		managedObj = new string(Module1.GetStringChars(nativeObj));
	}

	/// <summary>
	/// Copies the native id by value into a new ElementIdProxy.
	/// </summary>
	internal static unsafe void ConvertElementIdToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj)
	{
		managedObj = new ElementIdProxy(*nativeObj);
	}

	/// <summary>
	/// Reads the raw interface pointer from the owner slot without clearing it, so the owner keeps
	/// ownership.
	/// </summary>
	internal static unsafe void ConvertCloudAccessToManaged(PointCloudAccessOwner* nativeObj, ref IPointCloudAccessBase managedObj)
	{
		Module1.ConvertCloudAccessToManaged(*(IPointCloudAccess**)nativeObj, ref managedObj);
	}

	/// <summary>
	/// Resolves a managed outline to its native pointer. A null proxy with no conversion parameters
	/// returns and leaves *nativeObj untouched; with AllowNull it writes null; otherwise it throws
	/// ArgumentNullExceptionProxy carrying the converter's function id and the argument name.
	/// </summary>
	internal static unsafe void ConvertOutlineToNative(OutlineProxy managedObj, Outline** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
			{
				*nativeObj = null;
				return;
			}
			string functionName = "APIOutlineProxyTypeConverter::ManagedToNative";
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIOutlineProxyTypeConverter.h", 69, functionName), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsOutline();
	}

	/// <summary>
	/// Same null rules as ConvertOutlineToNative, applied to point-cloud filters.
	/// </summary>
	internal static unsafe void ConvertFilterToNative(PointCloudFilterProxy managedObj, PointCloudFilter** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
			{
				*nativeObj = null;
				return;
			}
			string functionName = "APIPointCloudFilterProxyTypeConverter::ManagedToNative";
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\inc\\APIPointCloudFilterProxyTypeConverter.h", 79, functionName), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsPointCloudFilter();
	}

	/// <summary>
	/// On a non-null slot the slot is cleared first and the iterator handed to a proxy created with
	/// owned = true, so the proxy alone is responsible for it. A null slot gives a null proxy and
	/// stays as it is.
	/// </summary>
	internal static unsafe void ConvertPointIteratorToManaged(PointIteratorOwner* nativeObj, ref PointIteratorProxy managedObj)
	{
		PointIterator* iterator = *(PointIterator**)nativeObj;
		if (iterator == null)
		{
			managedObj = null;
		}
		else
		{
			*(PointIterator**)nativeObj = null;
			managedObj = new PointIteratorProxy(iterator, true);
		}
	}

	/// <summary>
	/// Remembers which critical section was entered inside the block, so LeaveCriticalBlock leaves
	/// exactly that one; the pointer is stored before EnterCriticalSection runs.
	/// </summary>
	internal static unsafe DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block, _RTL_CRITICAL_SECTION* cs)
	{
		*(_RTL_CRITICAL_SECTION**)block = cs;
		Module1.EnterCriticalSection(cs);
		return block;
	}

	/// <summary>
	/// Must follow a matching EnterCriticalBlock on the same block, since it leaves whatever
	/// section that call stored.
	/// </summary>
	internal static unsafe void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block)
	{
		Module1.LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)block);
	}

	internal static unsafe void IgnorePointer(void* pointer)
	{
	}

	internal static unsafe long GetInt64Value(Int64Wrapper* wrapper)
	{
		return *(long*)wrapper;
	}

	/// <summary>
	/// Wraps the raw address in a managed nint; the tag argument only picks this overload.
	/// </summary>
	internal static unsafe void ConvertPointerToManaged(void* nativeObj, ref nint managedObj, _api_proxytype_tag_implicit tag)
	{
		nint value = new IntPtr(nativeObj);
		managedObj = value;
	}

	internal static unsafe void DestroyNativeBlock(std.NativeBlock64* block)
	{
		Module1.DestroyNativeBlockData((std.akx*)block);
	}

	internal static unsafe void DestroyInvalidExternalObjectException(InvalidExternalObjectException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	/// <summary>
	/// Each Create*Bridge and Construct*BridgeCreator helper calls the matching creator's create();
	/// the Construct variants also return their constructor pointer unchanged.
	/// </summary>
	internal static void CreatePointSetIteratorBridge()
	{
		IPointSetIteratorBridgeCreator.create();
	}

	internal static unsafe g.IPointSetIteratorBridgeCreatorConstructor* ConstructPointSetIteratorBridgeCreator(g.IPointSetIteratorBridgeCreatorConstructor* constructor)
	{
		IPointSetIteratorBridgeCreator.create();
		return constructor;
	}

	internal static unsafe void DestroyInvalidObjectException(InvalidObjectException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static void CreatePointCloudAccessBridge()
	{
		IPointCloudAccessBridgeCreator.create();
	}

	internal static unsafe g.IPointCloudAccessBridgeCreatorConstructor* ConstructPointCloudAccessBridgeCreator(g.IPointCloudAccessBridgeCreatorConstructor* constructor)
	{
		IPointCloudAccessBridgeCreator.create();
		return constructor;
	}

	/// <summary>
	/// Starts the access owner slot out empty; InitEnginePointer below does the same for engines.
	/// </summary>
	internal static unsafe PointCloudAccessOwner* InitCloudAccessPointer(PointCloudAccessOwner* pointer)
	{
		*(long*)pointer = 0L;
		return pointer;
	}

	internal static void CreatePointCloudEngineBridge()
	{
		IPointCloudEngineBridgeCreator.create();
	}

	internal static unsafe g.IPointCloudEngineBridgeCreatorConstructor* ConstructPointCloudEngineBridgeCreator(g.IPointCloudEngineBridgeCreatorConstructor* constructor)
	{
		IPointCloudEngineBridgeCreator.create();
		return constructor;
	}

	internal static unsafe PointCloudEngineOwner* InitEnginePointer(PointCloudEngineOwner* pointer)
	{
		*(long*)pointer = 0L;
		return pointer;
	}

	/// <summary>
	/// Wraps a native filter in a PointCloudFilterProxy, passing on whether the proxy owns it.
	/// </summary>
	internal static unsafe object PointCloudFilterProxy_PointCloudFilter_Creator(PointCloudFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new PointCloudFilterProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Frees the GCHandle stored in the box and zeroes it, through FreeGcHandleValue.
	/// </summary>
	internal static unsafe void DestroyUnmanagedBox(APIUnmanagedBoxes.UnmanagedBox8* box)
	{
		Module1.FreeGcHandleValue((NativeBox8Value*)box);
	}

	/// <summary>
	/// Copying a box allocates a new GCHandle to the same target instead of sharing the handle, so
	/// each box can be freed independently.
	/// </summary>
	internal static unsafe APIUnmanagedBoxes.UnmanagedBox8* InitUnmanagedBox(APIUnmanagedBoxes.UnmanagedBox8* box, APIUnmanagedBoxes.UnmanagedBox8* other)
	{
		Module1.InitGcHandleValue((NativeBox8Value*)box, (NativeBox8Value*)other);
		return box;
	}

	/// <summary>
	/// True when the owner slot holds no filter; the iterator and cloud-access variants below test
	/// their slots the same way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFilterPointerNull(PointCloudFilterOwner* x, void* unused)
	{
		return *(long*)x == 0L;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorPointerNull(PointIteratorOwner* x, void* unused)
	{
		return *(long*)x == 0L;
	}

	/// <summary>
	/// Reads one byte, so any non-zero byte maps to true, not only 1.
	/// </summary>
	internal static unsafe void ConvertBoolToManaged(bool* nativeObj, ref bool managedObj)
	{
		managedObj = *(byte*)nativeObj != 0;
	}

	internal static unsafe void ConvertIntToManaged(int* nativeObj, ref int managedObj)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void ConvertVoidPointerToManaged(void* nativeObj, ref nint managedObj)
	{
		nint value = new IntPtr(nativeObj);
		managedObj = value;
	}

	/// <summary>
	/// Checks the slot before converting, so a null slot yields a null proxy without touching
	/// ConvertPointIteratorToManaged.
	/// </summary>
	internal static unsafe void ConvertOwnedIteratorToManaged(PointIteratorOwner* nativeObj, ref PointIteratorProxy managedObj)
	{
		if (*(long*)nativeObj == 0L)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertPointIteratorToManaged(nativeObj, ref managedObj);
		}
	}

	internal static unsafe void ConvertStringToNative(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedStringToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertPointerToNative(ref nint managedObj, void** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = (void*)managedObj;
	}

	internal static unsafe void ConvertDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertFilterToManaged(PointCloudFilter* nativeObj, ref PointCloudFilterProxy managedObj)
	{
		Module1.ConvertNativeFilterToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertElementIdValueToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj)
	{
		managedObj = new ElementIdProxy(*nativeObj);
	}

	internal static unsafe void ConvertSetIteratorToNative(ref IPointSetIteratorBase managedObj, IPointSetIterator** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedSetIteratorToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertDoubleToManaged(double* nativeObj, ref double managedObj)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void ConvertXyzToNative(ref XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedXyzToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertOutlineRefToNative(ref OutlineProxy managedObj, Outline** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertOutlineToNative(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Passes the enum through as a raw int, so the proxy and native enums must share the same
	/// numbering.
	/// </summary>
	internal static unsafe void ConvertColorEncodingToNative(ref PointCloudColorEncodingProxy managedObj, PointCloudColorEncoding.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	internal static unsafe void ConvertFilterRefToNative(ref PointCloudFilterProxy managedObj, PointCloudFilter** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertFilterToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertElementIdToNative(ref ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedElementIdToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertSetIteratorToManaged(IPointSetIterator* nativeObj, ref IPointSetIteratorBase managedObj)
	{
		Module1.ConvertNativeSetIteratorToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertOutlineToManaged(Outline* nativeObj, ref OutlineProxy managedObj)
	{
		Module1.ConvertNativeOutlineToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertStringValueToManaged(AString* nativeObj, ref string managedObj)
	{
		managedObj = new string(Module1.GetStringChars(nativeObj));
	}

	/// <summary>
	/// Same raw int cast in the other direction; any int the native side holds becomes a proxy enum
	/// value.
	/// </summary>
	internal static unsafe void ConvertColorEncodingToManaged(PointCloudColorEncoding.Enum* nativeObj, ref PointCloudColorEncodingProxy managedObj)
	{
		managedObj = (PointCloudColorEncodingProxy)(*(int*)nativeObj);
	}

	internal static unsafe void ConvertCloudAccessToNative(ref IPointCloudAccessBase managedObj, PointCloudAccessOwner* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedCloudAccessToNative(ref managedObj, nativeObj, convParam, default(_api_proxytype_tag_owner));
	}

	/// <summary>
	/// A null access pointer yields a null managed object; otherwise the raw pointer is converted
	/// and the owner slot is left as it is.
	/// </summary>
	internal static unsafe void ConvertOwnedCloudAccessToManaged(PointCloudAccessOwner* nativeObj, ref IPointCloudAccessBase managedObj)
	{
		IPointCloudAccess* access = *(IPointCloudAccess**)nativeObj;
		if (access == null)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertCloudAccessToManaged(access, ref managedObj);
		}
	}

	internal static unsafe void ConvertEngineToNative(ref IPointCloudEngineBase managedObj, PointCloudEngineOwner* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		Module1.ConvertManagedEngineToNative(ref managedObj, nativeObj, convParam, default(_api_proxytype_tag_owner));
	}

	internal static unsafe void ConvertBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertStringListToManaged(StringArray* nativeObj, ref IList<string> managedObj)
	{
		Module1.ConvertStringValueToManaged(nativeObj, ref managedObj, default(_api_proxytype_tag_arr));
	}

	/// <summary>
	/// A zero owner slot yields null; otherwise the owner itself is passed to
	/// ConvertNativeFilterToManaged.
	/// </summary>
	internal static unsafe void ConvertOwnedFilterToManaged(PointCloudFilterOwner* nativeObj, ref PointCloudFilterProxy managedObj)
	{
		if (*(long*)nativeObj == 0L)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertNativeFilterToManaged(nativeObj, ref managedObj);
		}
	}

	/// <summary>
	/// The box's 8 bytes hold a GCHandle as an address; the handle is freed and the slot zeroed. A
	/// second call would see zero, and converting a zero IntPtr to GCHandle throws
	/// InvalidOperationException, so each box is freed exactly once.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleValue(NativeBox8Value* box)
	{
		IntPtr value = new IntPtr(*(long*)box);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(long*)box = 0L;
	}

	/// <summary>
	/// Allocates a fresh normal handle to the target of other's handle; both boxes then keep the
	/// same object alive and each must be freed on its own.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeBox8Value* InitGcHandleValue(NativeBox8Value* box, NativeBox8Value* other)
	{
		IntPtr value = new IntPtr(*(long*)other);
		GCHandle source = (GCHandle)value;
		IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
		*(void**)box = copy.ToPointer();
		return box;
	}

	internal static unsafe void DestroyNativeBlockStorage(std.akx* block)
	{
		Module1.DestroyNativeBlockData(block);
	}

	/// <summary>
	/// Moves the filter out of its owner slot and clears the slot; GetFilterPointer below reads the
	/// slot without taking ownership.
	/// </summary>
	internal static unsafe PointCloudFilter* TakeFilterPointer(PointCloudFilterOwner* pointer)
	{
		PointCloudFilter* filter = *(PointCloudFilter**)pointer;
		*(PointCloudFilter**)pointer = null;
		return filter;
	}

	internal static unsafe PointCloudFilter* GetFilterPointer(PointCloudFilterOwner* pointer)
	{
		return *(PointCloudFilter**)pointer;
	}

	/// <summary>
	/// Takes the outline and empties the owner, so the owner no longer releases it.
	/// </summary>
	internal static unsafe Outline* TakeOutlinePointer(OutlineOwner* pointer)
	{
		Outline* outline = *(Outline**)pointer;
		*(Outline**)pointer = null;
		return outline;
	}

	/// <summary>
	/// Releases the outline and then nulls the slot, so a later release on the same owner sees
	/// null.
	/// </summary>
	internal static unsafe void ReleaseOutlinePointer(OutlineOwner* pointer)
	{
		Module1.ReleaseRawPointer(*(void**)pointer);
		*(void**)pointer = null;
	}

	/// <summary>
	/// Pins the given Type object with a new GCHandle and stores the handle's address in the box.
	/// </summary>
	internal static unsafe APIUnmanagedBoxes.UnmanagedBox8* InitUnmanagedBox(APIUnmanagedBoxes.UnmanagedBox8* box, Type pObject)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)pObject);
		*(void**)box = handle.ToPointer();
		return box;
	}

	internal static unsafe IPointCloudAccess* GetCloudAccessPointer(PointCloudAccessOwner* pointer)
	{
		return *(IPointCloudAccess**)pointer;
	}

	/// <summary>
	/// Move construction: reads other's pointer, clears other, then stores the pointer in the new
	/// owner.
	/// </summary>
	internal static unsafe PointCloudAccessOwner* InitCloudAccessPointer(PointCloudAccessOwner* pointer, PointCloudAccessOwner* other)
	{
		IPointCloudAccess* access = *(IPointCloudAccess**)other;
		*(IPointCloudAccess**)other = null;
		*(IPointCloudAccess**)pointer = access;
		return pointer;
	}

	internal static unsafe PointIterator* TakePointIteratorPointer(PointIteratorOwner* pointer)
	{
		PointIterator* iterator = *(PointIterator**)pointer;
		*(PointIterator**)pointer = null;
		return iterator;
	}

	internal static unsafe PointIterator* GetPointIteratorPointer(PointIteratorOwner* pointer)
	{
		return *(PointIterator**)pointer;
	}

	/// <summary>
	/// Returns the object the handle in the box refers to; the handle stays allocated.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe object GetGcHandleTarget(GcHandleBox* box)
	{
		IntPtr value = new IntPtr(*(long*)box);
		GCHandle handle = (GCHandle)value;
		return handle.Target;
	}

	/// <summary>
	/// Frees the box's handle and zeroes the slot; the same once-only rule as FreeGcHandleValue
	/// applies.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(GcHandleBox* box)
	{
		IntPtr value = new IntPtr(*(long*)box);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(long*)box = 0L;
	}

	/// <summary>
	/// Copying a GcHandleBox allocates a separate handle to the same target, the same rule as
	/// InitGcHandleValue.
	/// </summary>
	[SpecialName]
	internal static unsafe GcHandleBox* InitGcHandle(GcHandleBox* box, GcHandleBox* other)
	{
		IntPtr value = new IntPtr(*(long*)other);
		GCHandle source = (GCHandle)value;
		IntPtr copy = (IntPtr)GCHandle.Alloc(source.Target);
		*(void**)box = copy.ToPointer();
		return box;
	}

	/// <summary>
	/// Allocates a new handle for target; it must later be released through FreeGcHandle.
	/// </summary>
	internal static unsafe GcHandleBox* InitGcHandle(GcHandleBox* box, object target)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(target);
		*(void**)box = handle.ToPointer();
		return box;
	}

	/// <summary>
	/// Clears the new owner before AssignOwner runs, so the assignment finds an empty owner instead
	/// of uninitialised memory.
	/// </summary>
	internal static unsafe Owner* ConstructOwnerCopy(Owner* owner, Owner* other)
	{
		*(long*)owner = 0L;
		Module1.AssignOwner(owner, other);
		return owner;
	}

	internal static unsafe void ConvertBoolToManaged(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit tag)
	{
		managedObj = *(byte*)nativeObj != 0;
	}

	internal static unsafe void ConvertIntToManaged(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit tag)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void ConvertOwnedIteratorToManaged(PointIteratorOwner* nativeObj, ref PointIteratorProxy managedObj, _api_proxytype_tag_owner tag)
	{
		if (*(long*)nativeObj == 0L)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertPointIteratorToManaged(nativeObj, ref managedObj);
		}
	}

	internal static unsafe void ConvertStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring tag)
	{
		Module1.ConvertManagedStringToNative(managedObj, nativeObj, convParam);
	}

	/// <summary>
	/// Reinterprets each char* argument as ushort*, the same 16-bit units, for
	/// FormatStringWithArgs.
	/// </summary>
	internal static unsafe void FormatString(AString* target, char* fmt, char* arg1, char* arg2, char* arg3, char* arg4)
	{
		Module1.FormatStringWithArgs(target, fmt, (ushort*)arg1, (ushort*)arg2, (ushort*)arg3, (ushort*)arg4);
	}

	internal static unsafe void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertPointerToNative(ref nint managedObj, void** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
	{
		*nativeObj = (void*)managedObj;
	}

	internal static unsafe void ConvertDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertFilterToManaged(PointCloudFilter* nativeObj, ref PointCloudFilterProxy managedObj, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertNativeFilterToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertElementIdValueToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj, _api_proxytype_tag_elementid tag)
	{
		managedObj = new ElementIdProxy(*nativeObj);
	}

	internal static unsafe void ConvertSetIteratorToNative(ref IPointSetIteratorBase managedObj, IPointSetIterator** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_interface tag)
	{
		Module1.ConvertManagedSetIteratorToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertDoubleToManaged(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit tag)
	{
		managedObj = *nativeObj;
	}

	internal static unsafe void ConvertXyzToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz tag)
	{
		Module1.ConvertManagedXyzToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertOutlineRefToNative(ref OutlineProxy managedObj, Outline** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertOutlineToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertColorEncodingToNative(ref PointCloudColorEncodingProxy managedObj, PointCloudColorEncoding.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
	{
		*(int*)nativeObj = (int)managedObj;
	}

	internal static unsafe void ConvertFilterRefToNative(ref PointCloudFilterProxy managedObj, PointCloudFilter** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertFilterToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertElementIdToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid tag)
	{
		Module1.ConvertManagedElementIdToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertSetIteratorToManaged(IPointSetIterator* nativeObj, ref IPointSetIteratorBase managedObj, _api_proxytype_tag_interface tag)
	{
		Module1.ConvertNativeSetIteratorToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertOutlineToManaged(Outline* nativeObj, ref OutlineProxy managedObj, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertNativeOutlineToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertStringValueToManaged(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring tag)
	{
		managedObj = new string(Module1.GetStringChars(nativeObj));
	}

	internal static unsafe void ConvertColorEncodingToManaged(PointCloudColorEncoding.Enum* nativeObj, ref PointCloudColorEncodingProxy managedObj, _api_proxytype_tag_enum tag)
	{
		managedObj = (PointCloudColorEncodingProxy)(*(int*)nativeObj);
	}

	internal static unsafe void ConvertOwnedCloudAccessToManaged(PointCloudAccessOwner* nativeObj, ref IPointCloudAccessBase managedObj, _api_proxytype_tag_owner tag)
	{
		IPointCloudAccess* access = *(IPointCloudAccess**)nativeObj;
		if (access == null)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertCloudAccessToManaged(access, ref managedObj);
		}
	}

	internal static unsafe void ConvertBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
	{
		*nativeObj = managedObj;
	}

	internal static unsafe void ConvertOwnedFilterToManaged(PointCloudFilterOwner* nativeObj, ref PointCloudFilterProxy managedObj, _api_proxytype_tag_owner tag)
	{
		if (*(long*)nativeObj == 0L)
		{
			managedObj = null;
		}
		else
		{
			Module1.ConvertNativeFilterToManaged(nativeObj, ref managedObj);
		}
	}

	internal static unsafe std.NativeBlock64* PassNativeBlock(std.NativeBlock64* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeBox8Value* InitGcHandleValue(NativeBox8Value* box, Type target)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)target);
		*(void**)box = handle.ToPointer();
		return box;
	}

	/// <summary>
	/// Copies count pointer-sized entries, 8 bytes each; count 3 moves 24 bytes. memmove permits
	/// overlapping ranges.
	/// </summary>
	internal static unsafe void CopyPointers(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool unused)
	{
		Module1.memmove(toObj, fromObj, count * 8UL);
	}

	/// <summary>
	/// Reads the referenceable object behind the proxy link and casts it to the engine interface;
	/// the other Get*FromProxy helpers follow the same pattern.
	/// </summary>
	internal static unsafe IPointCloudEngine* GetEngineFromProxy(NativePointCloudEngine* proxy)
	{
		return (IPointCloudEngine*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	/// <summary>
	/// Takes a reference on a non-null engine before storing it, so the link holds its own
	/// reference; null clears the link without any reference call. The Set*OnProxy helpers below
	/// follow the same rule.
	/// </summary>
	internal static unsafe NativePointCloudEngine* SetEngineOnProxy(NativePointCloudEngine* proxy, IPointCloudEngine* ptr)
	{
		ReferenceableClass* referenceable;
		if (ptr != null)
		{
			referenceable = Module1.AddReferenceableRef((ReferenceableClass*)ptr);
		}
		else
		{
			referenceable = null;
		}
		Module1.SetProxyReferenceable((ProxyLink*)proxy, referenceable);
		return proxy;
	}

	internal static unsafe IPointCloudAccess* GetCloudAccessFromProxy(NativePointCloudAccess* proxy)
	{
		return (IPointCloudAccess*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe NativePointCloudAccess* SetCloudAccessOnProxy(NativePointCloudAccess* proxy, IPointCloudAccess* ptr)
	{
		ReferenceableClass* referenceable;
		if (ptr != null)
		{
			referenceable = Module1.AddReferenceableRef((ReferenceableClass*)ptr);
		}
		else
		{
			referenceable = null;
		}
		Module1.SetProxyReferenceable((ProxyLink*)proxy, referenceable);
		return proxy;
	}

	internal static unsafe IPointSetIterator* GetSetIteratorFromProxy(NativePointSetIterator* proxy)
	{
		return (IPointSetIterator*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe NativePointSetIterator* SetSetIteratorOnProxy(NativePointSetIterator* proxy, IPointSetIterator* ptr)
	{
		ReferenceableClass* referenceable;
		if (ptr != null)
		{
			referenceable = Module1.AddReferenceableRef((ReferenceableClass*)ptr);
		}
		else
		{
			referenceable = null;
		}
		Module1.SetProxyReferenceable((ProxyLink*)proxy, referenceable);
		return proxy;
	}

	internal static unsafe PointCollection* GetCollectionFromProxy(NativePointCollection* proxy)
	{
		return (PointCollection*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe NativePointCollection* SetCollectionOnProxy(NativePointCollection* proxy, PointCollection* ptr)
	{
		ReferenceableClass* referenceable;
		if (ptr != null)
		{
			referenceable = Module1.AddReferenceableRef((ReferenceableClass*)ptr);
		}
		else
		{
			referenceable = null;
		}
		Module1.SetProxyReferenceable((ProxyLink*)proxy, referenceable);
		return proxy;
	}

	internal static unsafe PointIterator* GetIteratorFromProxy(NativePointIterator* proxy)
	{
		return (PointIterator*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe NativePointIterator* SetIteratorOnProxy(NativePointIterator* proxy, PointIterator* ptr)
	{
		ReferenceableClass* referenceable;
		if (ptr != null)
		{
			referenceable = Module1.AddReferenceableRef((ReferenceableClass*)ptr);
		}
		else
		{
			referenceable = null;
		}
		Module1.SetProxyReferenceable((ProxyLink*)proxy, referenceable);
		return proxy;
	}

	/// <summary>
	/// Takes the access pointer out of its owner and clears the slot.
	/// </summary>
	internal static unsafe IPointCloudAccess* TakeCloudAccessPointer(PointCloudAccessOwner* pointer)
	{
		IPointCloudAccess* access = *(IPointCloudAccess**)pointer;
		*(IPointCloudAccess**)pointer = null;
		return access;
	}

	internal static unsafe void ConvertIteratorToManaged(PointIteratorOwner* nativeObj, ref PointIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertPointIteratorToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertCloudAccessRefToNative(ref IPointCloudAccessBase managedObj, IPointCloudAccess** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_interface tag)
	{
		Module1.ConvertManagedCloudAccessPointerToNative(managedObj, nativeObj, convParam);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCloudAccessPointerNull(PointCloudAccessOwner* x, void* unused)
	{
		return *(long*)x == 0L;
	}

	internal static unsafe void ConvertCloudAccessToManaged(PointCloudAccessOwner* nativeObj, ref IPointCloudAccessBase managedObj, _api_proxytype_tag_interface tag)
	{
		Module1.ConvertCloudAccessToManaged(*(IPointCloudAccess**)nativeObj, ref managedObj);
	}

	internal static unsafe void ConvertEngineRefToNative(ref IPointCloudEngineBase managedObj, IPointCloudEngine** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_interface tag)
	{
		Module1.ConvertManagedEnginePointerToNative(managedObj, nativeObj, convParam);
	}

	internal static unsafe void ConvertFilterToManaged(PointCloudFilterOwner* nativeObj, ref PointCloudFilterProxy managedObj, _api_proxytype_tag_refclass tag)
	{
		Module1.ConvertNativeFilterToManaged(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Swaps the two pointers through a temporary, without touching the doubles they point to.
	/// </summary>
	internal static unsafe void SwapDoublePointers(double** _Left, double** _Right)
	{
		double* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal static unsafe std.amb* GetAmaPointer(crs.ama* holder)
	{
		return *(std.amb**)holder;
	}

	/// <summary>
	/// Two iterators are equal when they hold the same 8-byte position.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreIteratorsEqual(std70.StringArrayIterator* iterator, std70.StringArrayIterator* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	/// <summary>
	/// Advances by 8 bytes, one pointer-sized element; position 0x1000 becomes 0x1008.
	/// </summary>
	internal static unsafe std70.StringArrayIterator* AdvanceStringIterator(std70.StringArrayIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 8L;
		return iterator;
	}

	/// <summary>
	/// Returns the stored position itself as an AString pointer.
	/// </summary>
	internal static unsafe AString* GetIteratorString(std70.StringArrayIterator* iterator)
	{
		return *(AString**)iterator;
	}

	internal static unsafe std70.StringArrayIterator* GetArrayIteratorAt(StringArray* array, std70.StringArrayIterator* iterator)
	{
		*(void**)iterator = Module1.DuplicateCString(*(sbyte**)array);
		return iterator;
	}

	/// <summary>
	/// Starts iteration at the address held in the array's first 8 bytes.
	/// </summary>
	internal static unsafe std70.StringArrayIterator* GetArrayIteratorStart(StringArray* array, std70.StringArrayIterator* iterator)
	{
		*(long*)iterator = *(long*)array;
		return iterator;
	}

	internal static unsafe void DeallocateAmb(crs.amk* _Al, std.amb* _Ptr)
	{
		Module1.FreeAmb(_Ptr);
	}

	internal static unsafe double** PassDoublePointer(double** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void FreeAmbBuffer(crs.amk* _Al, std.amb* _Ptr, ulong _Count)
	{
		Module1.FreeRawMemory((void*)_Ptr);
	}

	/// <summary>
	/// Passes _Count and 16 to AllocateZeroedMemory; FreeAmbBuffer releases the block through
	/// FreeRawMemory.
	/// </summary>
	internal static unsafe std.amb* AllocateAmbBuffer(crs.amk* _Al, ulong _Count)
	{
		return (std.amb*)Module1.AllocateZeroedMemory(_Count, 16UL);
	}

	internal static unsafe crs.amk* GetAmkAllocator(crs.ama* holder)
	{
		return (crs.amk*)holder;
	}

	internal static unsafe std.amb** GetAmbPointerSlot(crs.ama* holder)
	{
		return (std.amb**)holder;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasAmbPointer(crs.ama* holder)
	{
		return *(long*)holder != 0L;
	}

	internal static unsafe std70.StringArrayIterator* InitStringIterator(std70.StringArrayIterator* iterator, AString* _Ptr)
	{
		*(AString**)iterator = _Ptr;
		return iterator;
	}

	internal static unsafe alb* GetAlbFromProxy(akm* proxy)
	{
		return (alb*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe ald* GetAldFromProxy(akl* proxy)
	{
		return (ald*)Module1.GetReferenceableClass((ProxyLink*)proxy);
	}

	internal static unsafe void DestroyAmb(crs.amk* allocator, std.amb* p)
	{
		Module1.FreeAmb(p);
	}

	internal static unsafe ARuntimeClass** PassRuntimeClassPointer(ARuntimeClass** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amr* InitAmrTuple(std.amr* tuple, ARuntimeClass** value)
	{
		*(ARuntimeClass***)tuple = value;
		return tuple;
	}

	internal static unsafe std.NativeValue* InitNativeValue(std.NativeValue* value)
	{
		return value;
	}

	internal static unsafe std.anb* GetAnbFromAmo(std.amo* tree)
	{
		return (std.anb*)tree;
	}

	internal static unsafe amt* GetAmtFromAmo(std.amo* tree)
	{
		return (amt*)tree;
	}

	internal static unsafe std.amb** GetAmbPointerSlotConst(crs.ama* holder)
	{
		return (std.amb**)holder;
	}

	internal static unsafe void FreeAmkBlock(crs.amk* allocator, void* p, ulong count)
	{
		Module1.FreeRawMemory(p);
	}

	internal static unsafe std.amb* AllocateAmkBlock(crs.amk* allocator, ulong nObjects)
	{
		return (std.amb*)Module1.AllocateZeroedMemory(nObjects, 16UL);
	}

	internal static unsafe ARuntimeClass** GetRuntimeClassFromNode(std.anf* _Val)
	{
		return (ARuntimeClass**)_Val;
	}

	internal static unsafe std.amr* InitAmrFromArg(std.amr* tuple, ARuntimeClass** _This_arg)
	{
		*(ARuntimeClass***)tuple = _This_arg;
		return tuple;
	}

	internal static unsafe std.anf* PassAnf(std.anf* _Val)
	{
		return _Val;
	}

	internal static unsafe std.piecewise_construct_t* PassPiecewiseConstruct(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amr* ForwardAmr(std.amr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NativeValue* PassNativeValue(std.NativeValue* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructAnfNode(amt* _Al, std.anf* _Ptr, std.piecewise_construct_t* piecewise, std.amr* keys, std.NativeValue* values)
	{
		Module1.ConstructAnfNodeCore(_Al, _Ptr, piecewise, keys, values);
	}

	internal static unsafe void StoreAmqPointer(std.amq** _Obj, std.amq** value)
	{
		*_Obj = *value;
	}

	internal static unsafe std.amq** ForwardAmqPointer(std.amq** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amq** MoveAmqPointer(std.amq** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amq* ExchangeAmqPointer(std.amq** _Val, void** _New_val)
	{
		std.amq* old = *_Val;
		*(void**)_Val = *_New_val;
		return old;
	}

	internal static unsafe void DestroyAmqPointer(std.amq** _Obj)
	{
	}

	internal static unsafe void DestroyAnfNode(amt* _Al, std.anf* _Ptr)
	{
	}

	internal static unsafe std.anb* ForwardAnb(std.anb* _Val)
	{
		return _Val;
	}

	internal static unsafe amt* GetAmtFromAnh(std.anh* value)
	{
		return (amt*)value;
	}

	internal static unsafe std.anb* GetAnbFromAmoConst(std.amo* tree)
	{
		return (std.anb*)tree;
	}

	internal static unsafe std.ani* GetAniFromAmo(std.amo* tree)
	{
		return (std.ani*)tree;
	}

	/// <summary>
	/// Orders runtime classes by address, compared as unsigned 64-bit values, which gives a
	/// consistent order for the tree's keys.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareRuntimeClassPointers(std.ani* comparer, ARuntimeClass** _Left, ARuntimeClass** _Right)
	{
		return (ulong)*_Left < (ulong)*_Right;
	}

	internal static unsafe std.amr* InitAmrExact(std.amr* tuple, std._Exact_args_t tag, ARuntimeClass** _This_arg)
	{
		*(ARuntimeClass***)tuple = _This_arg;
		return tuple;
	}

	internal static unsafe std.amq** UnfancyAmqPointer(std.amq** _Val)
	{
		return _Val;
	}

	internal static unsafe std.amq** AddressOfAmqPointer(std.amq** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amq** PlaceAmqPointer(std.amq** _Location, std.amq** value)
	{
		*_Location = *value;
		return _Location;
	}

	internal static unsafe void DestroyAnf(amt* allocator, std.anf* p)
	{
	}

	internal static unsafe std.anb* MoveAnb(std.anb* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ani* GetAniFromAnj(std.anj* value)
	{
		return (std.ani*)value;
	}

	internal static unsafe uint GetAmtMaxSize(amt* _Al)
	{
		return Module1.GetAmtLimit(_Al);
	}

	internal static unsafe amt* GetAmtFromAmoConst(std.amo* tree)
	{
		return (amt*)tree;
	}

	internal static unsafe std.anm* InitAnm(std.anm* value, ARuntimeClass** _Arg)
	{
		*(ARuntimeClass***)value = _Arg;
		return value;
	}

	internal static unsafe amt* GetAmtFromAnhConst(std.anh* value)
	{
		return (amt*)value;
	}

	/// <summary>
	/// Stores the head node created by CreateAmoHead in the tree's first pointer slot; this must
	/// run before the tree is used.
	/// </summary>
	internal static unsafe void InitAmoHead(std.amo* tree)
	{
		*(void**)tree = Module1.CreateAmoHead((amt*)tree);
	}

	internal static unsafe ARuntimeClass** GetTupleRuntimeClass(std.amr* _Tuple)
	{
		return *(ARuntimeClass***)_Tuple;
	}

	internal static unsafe std.ani* PassAni(std.ani* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Zero_then_variadic_args_t* PassZeroThenVariadic(std._Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.amr* MoveAmr(std.amr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the new pointer and returns the old one, which the caller then owns.
	/// </summary>
	internal static unsafe std.amq* ExchangeAmqPointers(std.amq** _Val, std.amq** _New_val)
	{
		std.amq* old = *_Val;
		*_Val = *_New_val;
		return old;
	}

	internal static unsafe void CopyAmqPointer(std.amq** _Obj, std.amq** value)
	{
		*_Obj = *value;
	}

	internal static unsafe amt* PassAmt(amt* allocator)
	{
		return allocator;
	}

	internal static unsafe std.amq** ConstructAmqPointer(std.amq** _Location, std.amq** value)
	{
		*_Location = *value;
		return _Location;
	}

	internal static uint GetUintMaxValue()
	{
		return uint.MaxValue;
	}

	internal static unsafe std.NativeValue* InitNativeValueExact(std.NativeValue* value, std._Exact_args_t tag)
	{
		return value;
	}

	/// <summary>
	/// Smaller of two uints; on a tie _Left is returned.
	/// </summary>
	internal static unsafe uint* MinOfUint(uint* _Left, uint* _Right)
	{
		uint* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe bool* PassBoolPointer(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Destroys the string's contents, then frees its 8-byte storage only when bit 0 of flags is
	/// set, like the Delete*Proxy helpers.
	/// </summary>
	internal static unsafe void* DeleteString(AString* text, uint flags)
	{
		Module1.DestroyString(text);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)text, 8UL);
		}
		return (void*)text;
	}

	/// <summary>
	/// Copies count pointers as count * 8 bytes, passing that size both as destination capacity and
	/// as copy length to CopyMemoryChecked.
	/// </summary>
	internal static unsafe void CopyPointerArray(void* toObj, void* fromObj, ulong count)
	{
		ulong byteCount = count * 8UL;
		Module1.CopyMemoryChecked(toObj, byteCount, fromObj, byteCount);
	}

	internal static unsafe void IgnorePlacement(ulong size, void* where)
	{
	}

	/// <summary>
	/// Passes straight through to GetBaseClass2.
	/// </summary>
	internal static unsafe ARuntimeClass* GetBaseClass(ARuntimeClass* pClass)
	{
		return Module1.GetBaseClass2(pClass);
	}

	internal static unsafe void DestroyInvalidOperationException(InvalidOperationException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	/// <summary>
	/// Always reports the exception as not recoverable.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInvalidOperationRecoverable(InvalidOperationException* exception)
	{
		return false;
	}

	internal static unsafe void DestroyExternalApplicationException(ExternalApplicationException* exception)
	{
		Module1.DestroyApplicationException((ApplicationException*)exception);
	}

	internal static unsafe void delete(void* pointer, void* place, g.__clr_placement_new_t placement)
	{
	}

	internal static unsafe void* @new(ulong size, void* _Where, g.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// Raised when cleanup after a failed load itself fails, keeping both the original and the
	/// later exception.
	/// </summary>
	internal static void ThrowNestedModuleException(System.Exception innerException, System.Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer so it runs when the module is torn down.
	/// </summary>
	internal static void RegisterUninitializer(System.EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the native DLL entry reason: reasons 0 and 1 return false, any other reason returns
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
		case 0:
		case 1:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Keeps a boxed int alive through GC.KeepAlive and always returns 0, with cookie never read.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||: true when per-process data exists and has not started, or
	/// when native data exists, native code has not started and native startup is still
	/// uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldInitializeModule()
	{
		return Module1.HasPerProcessData() && !perProcessStarted || Module1.HasNativeData() && !nativeCodeStarted && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleLoaded()
	{
		return moduleLoaded;
	}

	internal static void ResetRegistrationCount()
	{
		registrationCount = 0;
	}

	internal static void ResetShutdownFlag()
	{
		shutdownStarted = 0;
	}

	internal static void ResetInitialized()
	{
		initialized = false;
	}

	internal static void ResetUnloadProgress()
	{
		unloadProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetRegistrationProgress()
	{
		registrationProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetFinalProgress()
	{
		finalProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	internal static void ResetDomainProgress()
	{
		domainProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Records this stage's message before InitializeDefaultAppDomain runs, so a failure inside it
	/// is reported with that text by LoadModuleSafely.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void OnDefaultAppDomainLoadFailed(CrtImplementationDetails.LanguageSupport* support)
	{
		Module1.SetModuleErrorMessage((ModuleErrorMessage*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Sets the stage message, then registers OnAppDomainUnload with the module uninitializer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void OnUnloadRegistrationFailed(CrtImplementationDetails.LanguageSupport* support)
	{
		Module1.SetModuleErrorMessage((ModuleErrorMessage*)support, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterUninitializer(new System.EventHandler(Module1.OnAppDomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, clears the per-process flag and, only when native startup completed,
	/// calls _cexit and resets the native startup state before clearing the native-started flag.
	/// Always returns 0.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int RunExitCallback(void* cookie)
	{
		_exit_callback();
		perProcessStarted = false;
		if (nativeStartupDone)
		{
			Module1._cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			nativeStartupDone = false;
		}
		nativeCodeStarted = false;
		return 0;
	}

	/// <summary>
	/// Runs once per process: registrationCount must be non-zero and only the caller that flips
	/// shutdownStarted from 0 gets in.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void OnAppDomainUnload(object sender, System.EventArgs e)
	{
		if (registrationCount != 0 && Interlocked.Exchange(ref shutdownStarted, 1) == 0)
		{
			// The decrement result is taken before the exit callback runs, so whether this call is
			// the last reference is fixed up front; the callback runs either way, and unloading
			// finishes only for the last reference.
			bool lastReference = Interlocked.Decrement(ref moduleRefCount) == 0;
			Module1.RunAppExitCallback();
			if (lastReference)
			{
				Module1.FinishModuleUnload();
			}
		}
	}

	/// <summary>
	/// Undoes the reference taken by LoadModuleSafely after a load failure, using the same
	/// decrement, callback and final-unload order as OnAppDomainUnload.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void ReleaseAfterException(CrtImplementationDetails.LanguageSupport* support, System.Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref moduleRefCount) == 0;
			Module1.RunAppExitCallback();
			if (lastReference)
			{
				Module1.FinishModuleUnload();
			}
		}
		catch (System.Exception nestedException)
		{
			// A failure during cleanup is rethrown wrapped together with the original load
			// exception, so neither is lost.
			Module1.ThrowNestedModuleException(innerException, nestedException);
		}
		catch
		{
			// Catches non-Exception throws as well; they are reported with a null nested
			// exception.
			Module1.ThrowNestedModuleException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle that carries the stage error message; it must exist before
	/// SetModuleErrorMessage or GetModuleErrorMessage is used on support.
	/// </summary>
	[SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* support)
	{
		Module1.CreateModuleErrorHandle((ModuleErrorMessage*)support);
		return support;
	}

	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* support)
	{
		Module1.FreeModuleErrorHandle((ModuleErrorMessage*)support);
	}

	/// <summary>
	/// Loads the module while keeping the reference count balanced. The error message is set before
	/// anything else, so even an early failure has text to report.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadModuleSafely(CrtImplementationDetails.LanguageSupport* support)
	{
		bool referenceTaken = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetModuleErrorMessage((ModuleErrorMessage*)support, "The C++ module failed to load.\n");
			// The increment runs in the finally of an empty try inside a constrained region, so an
			// asynchronous abort cannot land between taking the reference and recording that it
			// was taken.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref moduleRefCount);
				referenceTaken = true;
			}
			Module1.LoadModule(support);
		}
		catch (System.Exception exception)
		{
			// Only a reference that was actually taken is released, which keeps moduleRefCount
			// balanced.
			if (referenceTaken)
			{
				Module1.ReleaseAfterException(support, exception);
			}
			// Reports whichever stage message was set last, so a failure inside a later stage
			// shows that stage's text.
			Module1.ThrowModuleLoadException(Module1.GetModuleErrorMessage((ModuleErrorMessage*)support), exception);
		}
		catch
		{
			if (referenceTaken)
			{
				Module1.ReleaseAfterException(support, null);
			}
			Module1.ThrowModuleLoadException(Module1.GetModuleErrorMessage((ModuleErrorMessage*)support), null);
		}
	}

	/// <summary>
	/// Reads the message string from the GCHandle stored in the first 8 bytes.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GetModuleErrorMessage(ModuleErrorMessage* error)
	{
		IntPtr value = new IntPtr(*(long*)error);
		GCHandle handle = (GCHandle)value;
		return (string)handle.Target;
	}

	/// <summary>
	/// Replaces the handle's target with the new message; the handle itself stays the same, so
	/// earlier readers see the update.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ModuleErrorMessage* SetModuleErrorMessage(ModuleErrorMessage* error, string message)
	{
		IntPtr value = new IntPtr(*(long*)error);
		GCHandle handle = (GCHandle)value;
		handle.Target = (object)message;
		return error;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeModuleErrorHandle(ModuleErrorMessage* error)
	{
		IntPtr value = new IntPtr(*(long*)error);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(long*)error = 0L;
	}

	/// <summary>
	/// Allocates a handle with a null target; the message is filled in later by
	/// SetModuleErrorMessage.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ModuleErrorMessage* CreateModuleErrorHandle(ModuleErrorMessage* error)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
		*(void**)error = handle.ToPointer();
		return error;
	}

	/// <summary>
	/// Returns the stored handle boxed as a GCHandle, or null when nothing is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetStoredValue()
	{
		if (threadDataHandle != null)
		{
			IntPtr pointer = new IntPtr(threadDataHandle);
			return GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void StoreValue(object value)
	{
		threadDataHandle = null;
		Module1.StoreValueHandle(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStoredValue()
	{
		return Module1.GetStoredObject() != null;
	}

	/// <summary>
	/// Creates a new stored object and restarts the depth at 0 when none exists, then adds one, so
	/// the first call gives depth 1.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void IncrementNestingDepth()
	{
		if (!Module1.HasStoredValue())
		{
			Module1.StoreValue(new object());
			nestingDepth = 0;
		}
		nestingDepth = nestingDepth + 1;
	}

	/// <summary>
	/// Example: two enter calls reach depth 2; the second exit call returns it to 0 and clears the
	/// stored object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DecrementNestingDepth()
	{
		nestingDepth = nestingDepth - 1;
		if (nestingDepth == 0)
		{
			Module1.ClearStoredValue();
		}
	}

	/// <summary>
	/// Enters the monitor of the stored object; ExitStoredLock must run on the same thread for each
	/// enter.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterStoredLock()
	{
		Monitor.Enter(Module1.GetStoredObject());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitStoredLock()
	{
		Monitor.Exit(Module1.GetStoredObject());
	}

	/// <summary>
	/// Locks only when a stored object exists and reports whether it did; TryExitStoredLock below
	/// mirrors this for unlocking.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterStoredLock()
	{
		bool entered = false;
		if (Module1.HasStoredValue())
		{
			Module1.EnterStoredLock();
			entered = true;
		}
		return entered;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitStoredLock()
	{
		bool exited = false;
		if (Module1.HasStoredValue())
		{
			Module1.ExitStoredLock();
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Raises the nesting depth first, creating the stored object if needed, then reports whether
	/// one exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureStoredValue()
	{
		Module1.IncrementNestingDepth();
		return Module1.HasStoredValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EndNestingScope()
	{
		Module1.DecrementNestingDepth();
	}

	/// <summary>
	/// Allocates a 256-byte exit list of 32 pointer entries at 8 bytes each; begin equals end,
	/// meaning no entries yet. The begin pointer is stored encoded. Returns 1 when the list was set
	/// up, otherwise 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		if (Module1.EnsureStoredValue() == expected)
		{
			IntPtr block = Marshal.AllocHGlobal(256);
			exitListBegin = (delegate*<void>*)Module1.EncodePointer(block.ToPointer());
			exitListEnd = exitListBegin;
			exitListSize = 32UL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup as _initatexit_m for the per-domain list, but returns 1 whether or not the list
	/// was set up.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool expected = true;
		if (Module1.EnsureStoredValue() == expected)
		{
			IntPtr block = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32UL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a method metadata token, resolves it in this module and returns
	/// the method's native entry point as a function pointer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = Module1.GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
