using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.PointClouds;

internal partial class Module1
{
	/// <summary>
	/// The native library that every extern of the module binds to: the host's native core, and
	/// the C and C++ runtime, ATL and Windows functions that the module calls.
	/// </summary>
	internal const string NativeModule = "PointCloudAccessNative";

	/// <summary>
	/// Big blocks from AllocateBytes start at a multiple of this.
	/// </summary>
	internal const ulong BigAllocationAlignment = 32UL;

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InitAtlStringMgr();

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeAmb(std.amb* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyNativeBlockData(std.akx* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseQb(ATL.qb* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetAmtLimit(amt* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FormatStringWithArgs(AString* p0, char* p1, ushort* p2, ushort* p3, ushort* p4, ushort* p5);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyBlock64Value(NativeBlock64Value* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateAmoHead(amt* p0);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CopyMemoryChecked(void* p0, ulong p1, void* p2, ulong p3);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CopyBox8Value(NativeBox8Value* p0, NativeBox8Value* p1);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ConstructAnfNodeCore(amt* p0, std.anf* p1, std.piecewise_construct_t* p2, std.amr* p3, std.NativeValue* p4);

	[DllImport(NativeModule, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Owner* AssignOwner(Owner* p0, Owner* p1);

	[FixedAddressValueType]
	internal static int moduleRefCount;

	[FixedAddressValueType]
	internal static bool perProcessStarted;

	[FixedAddressValueType]
	internal static bool nativeCodeStarted;

	[FixedAddressValueType]
	internal static bool nativeStartupDone;

	[FixedAddressValueType]
	internal static bool moduleLoaded;

	/// <summary>
	/// No DllMain call is ever in progress: .NET loads the module, not the Windows loader.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* exitListBegin;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* exitListEnd;

	[FixedAddressValueType]
	internal static ulong exitListSize;

	/// <summary>
	/// The module's initializers, run once per process at start-up.
	/// </summary>
	internal static readonly Action[] perProcessInitializers = new Action[] { Module1.CreatePointSetIteratorBridge, Module1.CreatePointCloudAccessBridge, Module1.CreatePointCloudEngineBridge, Module1.RegisterAtexit };

	/// <summary>
	/// The runtime calls this when the assembly loads, as it starts a mixed module.
	/// </summary>
	[ModuleInitializer]
	internal static unsafe void StartModule()
	{
		CrtImplementationDetails.LanguageSupport support;
		Module1.CreateLanguageSupportHandle(&support);
		try
		{
			Module1.LoadModuleSafely(&support);
		}
		finally
		{
			Module1.DestroyLanguageSupportHandle(&support);
		}
	}

	/// <summary>
	/// The start-up steps in order; each step names itself in the error message before it runs.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void LoadModule(CrtImplementationDetails.LanguageSupport* support)
	{
		Module1.OnDefaultAppDomainLoadFailed(support);
		unloadProgress = CrtImplementationDetails.Progress.Started;
		Module1.OnUnloadRegistrationFailed(support);
		registrationCount = registrationCount + 1;
		unloadProgress = CrtImplementationDetails.Progress.Finished;
		moduleLoaded = true;
	}

	/// <summary>
	/// Sets up the exit lists and runs the module's initializers, each through its metadata token
	/// as ResolveMethodPointer expects, unless this process has run them already.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeDefaultAppDomain()
	{
		domainProgress = CrtImplementationDetails.Progress.Started;
		if (Module1.ShouldInitializeModule())
		{
			finalProgress = CrtImplementationDetails.Progress.Started;
			Module1._initatexit_m();
			Module1._initatexit_app_domain();
			finalProgress = CrtImplementationDetails.Progress.Finished;
			registrationProgress = CrtImplementationDetails.Progress.Started;
			foreach (Action initializer in perProcessInitializers)
			{
				((delegate*<void>)Module1.ResolveMethodPointer((delegate*<void*>)(nint)initializer.Method.MetadataToken))();
			}
			perProcessStarted = true;
			initialized = true;
			registrationProgress = CrtImplementationDetails.Progress.Finished;
		}
		domainProgress = CrtImplementationDetails.Progress.Finished;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcessData()
	{
		return perProcessInitializers.Length != 0;
	}

	/// <summary>
	/// The module holds no native initializers of its own: the native side is the host's.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeData()
	{
		return false;
	}

	/// <summary>
	/// Runs the process exit list and resets the start-up state, so that a later load starts again.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void FinishModuleUnload()
	{
		Module1.RunExitCallback(null);
		Module1.ResetRegistrationCount();
		Module1.ResetShutdownFlag();
		Module1.ResetInitialized();
		Module1.ResetUnloadProgress();
		Module1.ResetRegistrationProgress();
		Module1.ResetFinalProgress();
		Module1.ResetDomainProgress();
		moduleLoaded = false;
	}

	/// <summary>
	/// Appends to the process exit list under the stored-value lock, doubling the list when full.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void _atexit_m(delegate*<void> func)
	{
		bool locked = Module1.TryEnterStoredLock();
		try
		{
			delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(exitListBegin);
			delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(exitListEnd);
			if ((ulong)(end - begin) == exitListSize)
			{
				IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((long)(exitListSize * 16UL)));
				end = (delegate*<void>*)block.ToPointer() + exitListSize;
				begin = (delegate*<void>*)block.ToPointer();
				exitListSize = exitListSize * 2UL;
				exitListBegin = (delegate*<void>*)Module1.EncodePointer(begin);
			}
			*end = (delegate*<void>)Module1.EncodePointer((void*)func);
			exitListEnd = (delegate*<void>*)Module1.EncodePointer(end + 1);
		}
		finally
		{
			if (locked)
			{
				Module1.TryExitStoredLock();
			}
		}
	}

	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		Module1.RunExitList(ref exitListBegin, ref exitListEnd, ref exitListSize);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		Module1.RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	/// <summary>
	/// Calls a list's entries once, last registered first, then frees the list and ends the
	/// nesting scope that set it up. A list that is not set up is left alone.
	/// </summary>
	private static unsafe void RunExitList(ref delegate*<void>* encodedBegin, ref delegate*<void>* encodedEnd, ref ulong size)
	{
		delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(encodedBegin);
		if (size == 0UL || begin == null)
		{
			return;
		}
		delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(encodedEnd);
		encodedBegin = null;
		encodedEnd = null;
		size = 0UL;
		try
		{
			while (--end >= begin)
			{
				((delegate*<void>)Module1.DecodePointer(*end))();
			}
		}
		finally
		{
			Marshal.FreeHGlobal(new IntPtr(begin));
			Module1.EndNestingScope();
		}
	}

	/// <summary>
	/// Releases the bridge creators that start-up registered.
	/// </summary>
	internal static void ReleaseClassFactoriesAtExit()
	{
		IPointSetIteratorBridgeCreator.registered = null;
		IPointCloudAccessBridgeCreator.registered = null;
		IPointCloudEngineBridgeCreator.registered = null;
	}

	[SecurityCritical]
	internal static unsafe object GetStoredObject()
	{
		if (threadDataHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(threadDataHandle)).Target;
	}

	[SecurityCritical]
	internal static unsafe void StoreValueHandle(object value)
	{
		threadDataHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecurityCritical]
	internal static unsafe void ClearStoredValue()
	{
		if (threadDataHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(threadDataHandle)).Free();
			threadDataHandle = null;
		}
	}

	/// <summary>
	/// A weak handle that no longer holds its link belongs to a disposed proxy.
	/// </summary>
	internal static unsafe void validateManagedInstance(void* weakPtr)
	{
		if (weakPtr == null)
		{
			throw new InvalidObjectExceptionProxy(new FunctionIdProxy(), "The managed object is not valid: it has been disposed.");
		}
	}

	/// <summary>
	/// A link that no longer resolves points at an object that the host has destroyed.
	/// </summary>
	internal static unsafe void validateNativeInstance(void* nativePtr)
	{
		if (nativePtr == null)
		{
			throw new InvalidObjectExceptionProxy(new FunctionIdProxy(), "The native object is not valid: the host has destroyed it.");
		}
	}

	/// <summary>
	/// Block sizes below 4096 come straight from new; bigger ones are over-allocated and aligned,
	/// with the raw block's address kept in the pointer slot just below the aligned address.
	/// </summary>
	internal static unsafe void* AllocateAlignedBytes(ulong _Bytes)
	{
		if (_Bytes + BigAllocationAlignment + 7UL <= _Bytes)
		{
			Module1.ThrowAllocationOverflow();
		}
		ulong block = (ulong)Module1.@new(_Bytes + BigAllocationAlignment + 7UL);
		ulong aligned = block + 8UL + BigAllocationAlignment - 1UL & ~(BigAllocationAlignment - 1UL);
		*(ulong*)(aligned - 8UL) = block;
		return (void*)aligned;
	}

	/// <summary>
	/// The size must be the one allocated: it tells an aligned block from a plain one.
	/// </summary>
	internal static unsafe void DeallocateBytes(void* _Ptr, ulong _Bytes)
	{
		if (_Bytes >= 4096UL)
		{
			Module1.delete(*(void**)((ulong)_Ptr - 8UL), _Bytes + BigAllocationAlignment + 7UL);
			return;
		}
		Module1.delete(_Ptr, _Bytes);
	}

	/// <summary>
	/// A native throw cannot cross into managed code here, so the overflow is a managed exception.
	/// </summary>
	internal static void ThrowAllocationOverflow()
	{
		throw new OverflowException("The element count is too large for an allocation.");
	}

	/// <summary>
	/// The null rule of the managed-to-native converters: with no parameter the output stays
	/// untouched (false), with AllowNull it becomes null (true), and any other option throws.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllowsNullOutput(ManagedProxyToNativeParameter convParam, [CallerMemberName] string functionName = "")
	{
		if ((object)convParam == null)
		{
			return false;
		}
		if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
		{
			return true;
		}
		throw new ArgumentNullExceptionProxy(new FunctionIdProxy(functionName: functionName), convParam.ArgName, convParam.ToString());
	}

	internal static unsafe void InitStringData(ATL.hm* target, string value)
	{
		fixed (char* chars = value)
		{
			Module1.InitStringFromChars(target, chars);
		}
	}

	internal static unsafe void ConvertManagedStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (Module1.AllowsNullOutput(convParam))
			{
				*(long*)nativeObj = 0L;
			}
			return;
		}
		Module1.InitStringFromManaged(nativeObj, managedObj);
	}

	internal static unsafe void ConvertManagedElementIdToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			// An id, like a point, is a value: a null that is allowed leaves it as it is.
			Module1.AllowsNullOutput(convParam);
			return;
		}
		*nativeObj = managedObj.getNativeObjectAsElementId();
	}

	internal static unsafe void ConvertManagedXyzToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			Module1.AllowsNullOutput(convParam);
			return;
		}
		double* coordinates = (double*)nativeObj;
		coordinates[0] = managedObj.X;
		coordinates[1] = managedObj.Y;
		coordinates[2] = managedObj.Z;
	}

	/// <summary>
	/// A filter pointer gives a borrowed proxy; the host keeps the filter.
	/// </summary>
	internal static unsafe void ConvertNativeFilterToManaged(PointCloudFilter* nativeObj, ref PointCloudFilterProxy managedObj)
	{
		managedObj = ((nativeObj == null) ? null : (PointCloudFilterProxy)Module1.PointCloudFilterProxy_PointCloudFilter_Creator(nativeObj, false));
	}

	/// <summary>
	/// A filter owner slot gives an owned proxy; the slot is emptied, so the filter is released
	/// once, by the proxy.
	/// </summary>
	internal static unsafe void ConvertNativeFilterToManaged(PointCloudFilterOwner* nativeObj, ref PointCloudFilterProxy managedObj)
	{
		PointCloudFilter* filter = Module1.TakeFilterPointer(nativeObj);
		managedObj = ((filter == null) ? null : (PointCloudFilterProxy)Module1.PointCloudFilterProxy_PointCloudFilter_Creator(filter, true));
	}

	/// <summary>
	/// The proxy owns a copy of the outline, so the host's own outline may go away.
	/// </summary>
	internal static unsafe void ConvertNativeOutlineToManaged(Outline* nativeObj, ref OutlineProxy managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
			return;
		}
		OutlineOwner copy;
		Module1.CopyOutline(nativeObj, &copy);
		managedObj = new OutlineProxy(Module1.TakeOutlinePointer(&copy));
	}

	internal static unsafe void ConvertStringValueToManaged(StringArray* nativeObj, ref IList<string> managedObj, _api_proxytype_tag_arr tag)
	{
		List<string> strings = new List<string>();
		std70.StringArrayIterator iterator;
		std70.StringArrayIterator end;
		Module1.GetArrayIteratorStart(nativeObj, &iterator);
		Module1.InitStringIterator(&end, ((AString**)nativeObj)[1]);
		for (; !Module1.AreIteratorsEqual(&iterator, &end); Module1.AdvanceStringIterator(&iterator))
		{
			strings.Add(new string(Module1.GetStringChars(Module1.GetIteratorString(&iterator))));
		}
		managedObj = strings;
	}

	/// <summary>
	/// Makes a host object that bridges to a caller's own implementation: it holds a GC handle to
	/// the object, so the object lives while the host holds the bridge.
	/// </summary>
	internal static unsafe InterfaceBridge* CreateInterfaceBridge(object managedObj)
	{
		GcHandleBox handle;
		Module1.InitGcHandle(&handle, managedObj);
		return Module1.AssignInterfaceBridge((InterfaceBridge*)Module1.CreateObject(), &handle);
	}

	/// <summary>
	/// The object that a bridge holds, or null when the host object is not a bridge.
	/// </summary>
	internal static unsafe object GetInterfaceBridgeTarget(void* nativeObj)
	{
		InterfaceBridge* bridge = (InterfaceBridge*)Module1.__RTDynamicCast(nativeObj, 0, null, null, 0);
		if (bridge == null)
		{
			return null;
		}
		GcHandleBox handle;
		Module1.GetInterfaceBridgeHandle(bridge, &handle);
		return Module1.GetGcHandleTarget(&handle);
	}

	internal static unsafe void ConvertManagedSetIteratorToNative(IPointSetIteratorBase managedObj, IPointSetIterator** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (Module1.AllowsNullOutput(convParam))
			{
				*nativeObj = null;
			}
			return;
		}
		IPointSetIteratorNativeWrapper wrapper = managedObj as IPointSetIteratorNativeWrapper;
		*nativeObj = ((wrapper != null) ? wrapper.getNativeObjectAsIPointSetIterator() : IPointSetIteratorBridgeCreator.registered.createBridge(managedObj));
	}

	internal static unsafe void ConvertManagedCloudAccessPointerToNative(IPointCloudAccessBase managedObj, IPointCloudAccess** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (Module1.AllowsNullOutput(convParam))
			{
				*nativeObj = null;
			}
			return;
		}
		IPointCloudAccessNativeWrapper wrapper = managedObj as IPointCloudAccessNativeWrapper;
		*nativeObj = ((wrapper != null) ? wrapper.getNativeObjectAsIPointCloudAccess() : IPointCloudAccessBridgeCreator.registered.createBridge(managedObj));
	}

	internal static unsafe void ConvertManagedEnginePointerToNative(IPointCloudEngineBase managedObj, IPointCloudEngine** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if (Module1.AllowsNullOutput(convParam))
			{
				*nativeObj = null;
			}
			return;
		}
		IPointCloudEngineNativeWrapper wrapper = managedObj as IPointCloudEngineNativeWrapper;
		*nativeObj = ((wrapper != null) ? wrapper.getNativeObjectAsIPointCloudEngine() : IPointCloudEngineBridgeCreator.registered.createBridge(managedObj));
	}

	/// <summary>
	/// The owner form: the slot takes the object, a wrapper that owned it hands its ownership
	/// over, and the managed source is emptied as a moved-from owner is.
	/// </summary>
	internal static unsafe void ConvertManagedCloudAccessToNative(ref IPointCloudAccessBase managedObj, PointCloudAccessOwner* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_owner tag)
	{
		Module1.ConvertManagedCloudAccessPointerToNative(managedObj, (IPointCloudAccess**)nativeObj, convParam);
		(managedObj as IPointCloudAccessNativeWrapper)?.releaseOwnership();
		managedObj = null;
	}

	internal static unsafe void ConvertManagedEngineToNative(ref IPointCloudEngineBase managedObj, PointCloudEngineOwner* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_owner tag)
	{
		Module1.ConvertManagedEnginePointerToNative(managedObj, (IPointCloudEngine**)nativeObj, convParam);
		(managedObj as IPointCloudEngineNativeWrapper)?.releaseOwnership();
		managedObj = null;
	}

	/// <summary>
	/// A bridge gives back the caller's own object; any other host object a borrowed wrapper.
	/// </summary>
	internal static unsafe void ConvertNativeSetIteratorToManaged(IPointSetIterator* nativeObj, ref IPointSetIteratorBase managedObj)
	{
		managedObj = ((nativeObj == null) ? null : ((IPointSetIteratorBase)Module1.GetInterfaceBridgeTarget(nativeObj) ?? new IPointSetIteratorNativeWrapper(nativeObj, false)));
	}

	internal static unsafe void ConvertCloudAccessToManaged(IPointCloudAccess* nativeObj, ref IPointCloudAccessBase managedObj)
	{
		managedObj = ((nativeObj == null) ? null : ((IPointCloudAccessBase)Module1.GetInterfaceBridgeTarget(nativeObj) ?? new IPointCloudAccessNativeWrapper(nativeObj, false)));
	}
}
