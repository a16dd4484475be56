/*
 * Declares empty NativeCppClass structs under a std namespace. Managed signatures can name these
 * native types and pass pointers to them without knowing any layout. The namespace keeps them
 * apart from same-named types elsewhere. Two of the structs nest their own _Bxty, and those are
 * separate types. The one enum, memory_order, has a single member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// An empty body exposes no fields, so managed code can use this type only through a pointer.
    /// </summary>
    [NativeCppClass]
    internal struct _Container_base0
    {
    }

    [NativeCppClass]
    internal struct _Exact_args_t
    {
    }

    [NativeCppClass]
    internal struct _Fake_allocator
    {
    }

    [NativeCppClass]
    internal struct _Fake_proxy_ptr_impl
    {
    }

    [NativeCppClass]
    internal struct _Iterator_base12
    {
    }

    [NativeCppClass]
    internal struct _Locinfo
    {
    }

    [NativeCppClass]
    internal struct _One_then_variadic_args_t
    {
    }

    [NativeCppClass]
    internal struct _Stop_state
    {
    }

    [NativeCppClass]
    internal struct _Zero_then_variadic_args_t
    {
    }

    [NativeCppClass]
    internal struct akx
    {
    }

    [NativeCppClass]
    internal struct amb
    {
    }

    [NativeCppClass]
    internal struct amo
    {
    }

    [NativeCppClass]
    internal struct amq
    {
    }

    [NativeCppClass]
    internal struct amr
    {
    }

    [NativeCppClass]
    internal struct anb
    {
    }

    [NativeCppClass]
    internal struct anf
    {
    }

    [NativeCppClass]
    internal struct anh
    {
    }

    [NativeCppClass]
    internal struct ani
    {
    }

    [NativeCppClass]
    internal struct anj
    {
    }

    [NativeCppClass]
    internal struct anm
    {
    }

    [NativeCppClass]
    internal struct cd
    {
    }

    [NativeCppClass]
    internal struct ci
    {
    }

    /// <summary>
    /// Like its neighbours, this struct is empty, so copying it by value carries none of the native
    /// object's data.
    /// </summary>
    [NativeCppClass]
    internal struct exception_ptr
    {
    }

    [NativeCppClass]
    internal struct mf
    {
    }

    [NativeCppClass]
    internal struct oi
    {
    }

    [NativeCppClass]
    internal struct piecewise_construct_t
    {
    }

    [NativeCppClass]
    internal struct pj
    {
    }

    [NativeCppClass]
    internal struct pz
    {
    }

    [NativeCppClass]
    internal struct rr
    {
        /// <summary>
        /// std.rr._Bxty is a different type from std.td._Bxty, so a signature that names one cannot
        /// take the other.
        /// </summary>
        [NativeCppClass]
        internal struct _Bxty
        {
        }
    }

    [NativeCppClass]
    internal struct sm
    {
    }

    [NativeCppClass]
    internal struct stop_token
    {
    }

    [NativeCppClass]
    internal struct tc
    {
    }

    [NativeCppClass]
    internal struct td
    {
        /// <summary>
        /// This is nested the same way as rr._Bxty but is a distinct type.
        /// </summary>
        [NativeCppClass]
        internal struct _Bxty
        {
        }
    }

    [NativeCppClass]
    internal struct te
    {
    }

    [NativeCppClass]
    internal struct vd
    {
    }

    [NativeCppClass]
    internal struct vo
    {
    }

    [NativeCppClass]
    internal struct vp
    {
    }

    [NativeCppClass]
    internal struct vq
    {
    }

    [NativeCppClass]
    internal struct vr
    {
    }

    [NativeCppClass]
    internal struct vu
    {
    }

    [NativeCppClass]
    internal struct vw
    {
    }

    [NativeCppClass]
    internal struct vy
    {
    }

    [NativeCppClass]
    internal struct wc
    {
    }

    /// <summary>
    /// Its one member has the value 0, so default(memory_order) and an all-zero field both read as
    /// memory_order_relaxed.
    /// </summary>
    internal enum memory_order
    {
        memory_order_relaxed
    }
}
