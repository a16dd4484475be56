using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The host's native types that the module only points at or passes on; each is declared with
// the size the module's own code relies on, where it relies on one.

[NativeCppClass]
internal struct __std_exception_data
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_arr
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_astring
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_elementid
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_enum
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_implicit
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_interface
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_owner
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_refclass
{
}

[NativeCppClass]
internal struct _api_proxytype_tag_xyz
{
}

[NativeCppClass]
internal struct _Cvtvec
{
}

[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
}

[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
}

[NativeCppClass]
internal struct _s__ThrowInfo
{
}

[NativeCppClass]
internal struct AddInDataScope
{
}

[NativeCppClass]
internal struct akl
{
}

[NativeCppClass]
internal struct akm
{
}

[NativeCppClass]
internal struct alb
{
}

[NativeCppClass]
internal struct ald
{
}

[NativeCppClass]
internal struct amt
{
}

[NativeCppClass]
internal struct AObject
{
}

[NativeCppClass]
internal struct ApplicationException
{
}

[NativeCppClass]
internal struct ARuntimeClass
{
}

[NativeCppClass]
internal struct CDumpContext
{
}

[NativeCppClass]
internal struct cj
{
}

[NativeCppClass]
internal struct CloudPointNative
{
}

[NativeCppClass]
internal struct DiscardedObjectsHospice
{
    [NativeCppClass]
    internal struct CriticalBlock
    {
    }
}

[NativeCppClass]
internal struct FieldLocation
{
}

[NativeCppClass]
internal struct FunctionId
{
}

[NativeCppClass]
internal struct HINSTANCE__
{
}

[NativeCppClass]
internal struct IncrementAPICallDepth
{
}

[NativeCppClass]
internal struct Int64Wrapper
{
}

[NativeCppClass]
internal struct InterfaceBase
{
}

[NativeCppClass]
internal struct InterfaceBridge
{
}

[NativeCppClass]
internal struct InternalAPIMapsInitializer
{
}

[NativeCppClass]
internal struct InvalidOperationException
{
}

[NativeCppClass]
internal struct IPointCloudAccess
{
}

[NativeCppClass]
internal struct IPointCloudEngine
{
}

[NativeCppClass]
internal struct IPointSetIterator
{
}

[NativeCppClass]
internal struct NativeBlock64Value
{
}

[NativeCppClass]
internal struct NativePointCloudAccess
{
}

[NativeCppClass]
internal struct NativePointCloudEngine
{
}

[NativeCppClass]
internal struct NativePointCloudFilter
{
}

[NativeCppClass]
internal struct NativePointCollection
{
}

[NativeCppClass]
internal struct NativePointIterator
{
}

[NativeCppClass]
internal struct NativePointSetIterator
{
}

[NativeCppClass]
internal struct OnDetachedField
{
    [NativeCppClass]
    internal struct OnDetachedFieldConcept
    {
    }
}

[NativeCppClass]
internal struct op
{
}

[NativeCppClass]
internal struct oq
{
}

[NativeCppClass]
internal struct Outline
{
}

[NativeCppClass]
internal struct OwnerInterfaceBase
{
}

[NativeCppClass]
internal struct PointCloudFilter
{
}

[NativeCppClass]
internal struct PointCollection
{
}

[NativeCppClass]
internal struct PointIterator
{
}

[NativeCppClass]
internal struct PrivateReferenceCount
{
}

[NativeCppClass]
internal struct ProxyLink
{
}

[NativeCppClass]
internal struct ProxyObject
{
}

[NativeCppClass]
internal struct ReferenceableClass
{
    [NativeCppClass]
    internal struct ProxyHolder
    {
    }
}

[NativeCppClass]
internal struct ReferenceCount
{
}

[NativeCppClass]
internal struct RevitApplication
{
}

[NativeCppClass]
internal struct tagVARIANT
{
}

[NativeCppClass]
internal struct ThreadSafeReferenceCount
{
}

[NativeCppClass]
internal struct TreeNodeAllocator
{
}

/// <summary>
/// A host string: a pointer to its UTF-16 text.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AString
{
    private long m_value;
}

/// <summary>
/// A host element id: its 64-bit value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ElementId
{
    private long m_value;
}

/// <summary>
/// A box that holds one GC handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBox8Value
{
    private long m_value;
}

/// <summary>
/// A box that holds one GC handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcHandleBox
{
    private long m_value;
}

/// <summary>
/// The module's error-message box: one GC handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ModuleErrorMessage
{
    private long m_value;
}

/// <summary>
/// An owner slot of an IPointCloudAccess pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PointCloudAccessOwner
{
    private long m_value;
}

/// <summary>
/// An owner slot of an Outline pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OutlineOwner
{
    private long m_value;
}

/// <summary>
/// An owner slot of a PointCloudFilter pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PointCloudFilterOwner
{
    private long m_value;
}

/// <summary>
/// An owner slot of a PointIterator pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PointIteratorOwner
{
    private long m_value;
}

/// <summary>
/// An owner slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct Owner
{
    private long m_value;
}

/// <summary>
/// An owner slot of an IPointCloudEngine pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct PointCloudEngineOwner
{
    private long m_value;
}

/// <summary>
/// A host array of strings: pointers to its first AString and past its last.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct StringArray
{
    private long m_value;
}

[NativeCppClass]
internal struct XYZUtils
{
    /// <summary>
    /// Three doubles: x, y and z.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct XYZ
    {
        private double m_x;
    }
}

[NativeCppClass]
internal struct PointCloudColorEncoding
{
    internal enum Enum
    {
        ARGB,
        ABGR
    }
}

internal enum __scrt_native_startup_state
{
    uninitialized
}
