/*
 * Declares native ATL types to managed code as empty structs marked NativeCppClass. Managed code
 * gets no view of their layout or fields and handles them by pointer, as Module1's ReleaseQb and
 * InitStringData do.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Each struct here is empty on the managed side, so managed code must not read fields or build
    /// one by value; it only passes along pointers that native code supplies.
    /// </summary>
    [NativeCppClass]
    internal struct CAtlComModule
    {
    }

    [NativeCppClass]
    internal struct CAtlReleaseManagedClassFactories
    {
    }

    [NativeCppClass]
    internal struct CAtlStringMgr
    {
    }

    [NativeCppClass]
    internal struct CComBSTR
    {
    }

    [NativeCppClass]
    internal struct CComCriticalSection
    {
    }

    [NativeCppClass]
    internal struct CComVariant
    {
    }

    [NativeCppClass]
    internal struct CFileTimeSpan
    {
    }

    [NativeCppClass]
    internal struct CHandle
    {
    }

    [NativeCppClass]
    internal struct CNilStringData
    {
    }

    [NativeCppClass]
    internal struct IAtlStringMgr
    {
    }

    /// <summary>
    /// hm is the target of Module1.InitStringData, which pins a managed string and hands its
    /// characters to the native side to fill it.
    /// </summary>
    [NativeCppClass]
    internal struct hm
    {
    }

    [NativeCppClass]
    internal struct hn
    {
    }

    [NativeCppClass]
    internal struct ht
    {
    }

    [NativeCppClass]
    internal struct hv
    {
    }

    [NativeCppClass]
    internal struct hx
    {
    }

    [NativeCppClass]
    internal struct hz
    {
    }

    [NativeCppClass]
    internal struct ib
    {
    }

    [NativeCppClass]
    internal struct ie
    {
    }

    [NativeCppClass]
    internal struct ih
    {
    }

    [NativeCppClass]
    internal struct ij
    {
    }

    [NativeCppClass]
    internal struct il
    {
    }

    [NativeCppClass]
    internal struct io
    {
    }

    [NativeCppClass]
    internal struct iq
    {
    }

    [NativeCppClass]
    internal struct it
    {
    }

    [NativeCppClass]
    internal struct iv
    {
    }

    [NativeCppClass]
    internal struct ix
    {
    }

    [NativeCppClass]
    internal struct iz
    {
    }

    [NativeCppClass]
    internal struct jb
    {
    }

    [NativeCppClass]
    internal struct jd
    {
    }

    [NativeCppClass]
    internal struct jf
    {
    }

    [NativeCppClass]
    internal struct jh
    {
    }

    [NativeCppClass]
    internal struct jj
    {
    }

    [NativeCppClass]
    internal struct jl
    {
    }

    [NativeCppClass]
    internal struct jn
    {
    }

    [NativeCppClass]
    internal struct jp
    {
    }

    /// <summary>
    /// qb is what Module1.ReleaseQb takes a pointer to.
    /// </summary>
    [NativeCppClass]
    internal struct qb
    {
    }
}
