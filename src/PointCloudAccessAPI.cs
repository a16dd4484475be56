/*
 * Wraps native point-cloud objects (iterators, point collections, point-set iterators, cloud
 * access, engines and filters) in managed proxies that either own a native pointer or reach it
 * through a weak handle. Each weak handle allocates an 8-byte link block and binds it to the
 * native object through a Module1 call. It later resolves the block back to a pointer and deletes
 * it at most once. A proxy's getValidObject prefers its owned pointer, falls back to its weak
 * handle, and throws InvalidObjectExceptionProxy when neither yields a pointer. Disposing a proxy
 * releases its unmanaged resources and then, in a finally block, disposes its weak handle. The
 * file also holds a point struct with a conversion to XYZProxy, fixed-size native value structs
 * with release helpers, attribute and marker types, and exception types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Autodesk.Revit.Proxy.Exceptions;

namespace vc.cppcli.attributes.l
{
    /// <summary>
    /// Can be applied several times to one assembly; the constructor ignores its argument, so an
    /// instance stores no name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    internal class IsChar8_t
    {
        public IsChar8_t()
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    internal class IsChar16_t
    {
        public IsChar16_t()
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    internal class IsChar32_t
    {
        public IsChar32_t()
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    internal class ThisPointer
    {
        public ThisPointer()
        {
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    /// <summary>
    /// Value type of three float coordinates and an int colour; it holds no references, so each
    /// copy is independent of the one it came from.
    /// </summary>
    internal struct CloudPointProxy
    {
        public float X;

        public float Y;

        public float Z;

        /// <summary>
        /// Travels with the point but is left out of the XYZProxy conversion below.
        /// </summary>
        public int Color;

        public CloudPointProxy(float x, float y, float z, int color)
        {
            X = x;
            Y = y;
            Z = z;
            Color = color;
        }

        /// <summary>
        /// Being implicit, a CloudPointProxy can be passed wherever an XYZProxy is expected, and
        /// Color is dropped on the way: (1.5, 2, -3, Color 255) becomes XYZProxy(1.5, 2, -3).
        /// </summary>
        public static implicit operator XYZProxy(CloudPointProxy cp)
        {
            return new XYZProxy(cp.X, cp.Y, cp.Z);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Refers to a native PointIterator through a link block without owning the iterator; the block
    /// is created in the constructor and deleted once, by Dispose or by the finalizer if Dispose
    /// never ran.
    /// </summary>
    internal class PointIteratorWeakHandle : IDisposable
    {
        /// <summary>
        /// Address of the link block, not of the iterator itself; null once the block has been
        /// deleted, which makes isValid return false from then on.
        /// </summary>
        private unsafe NativePointIterator* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointIteratorWeakHandle(PointIterator* ptr)
        {
            // The freshly allocated block is handed to SetIteratorOnProxy, and that call's return
            // value is what gets stored as the link.
            m_weakPtr = Module1.SetIteratorOnProxy((NativePointIterator*)Module1.@new(8UL), ptr);
        }

        /// <summary>
        /// Finalizer path: frees the link block when the handle is collected without Dispose having
        /// been called.
        /// </summary>
        ~PointIteratorWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            // The null test short-circuits, so GetReferenceableClass is never called with a
            // deleted block; a live block that no longer resolves also gives false.
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            // Keeps this handle reachable until the native lookup has finished, so the finalizer
            // cannot delete the block in the middle of the call.
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void deleteWeakPointer()
        {
            // The field is cleared in the finally block even if deletion throws, so a second
            // Dispose or a later finalizer never passes the same pointer to DeleteIteratorProxy again.
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteIteratorProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        /// <summary>
        /// Both branches delete the link block, so the outcome is the same whether the call comes
        /// from Dispose or from the finalizer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Once the block is released here, suppressing finalization stops the finalizer from
            // running later for an already-empty handle.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validates the link, resolves it to the iterator pointer and validates that pointer; a
        /// null result is passed back unchanged, and the proxy's getValidObject turns it into an
        /// exception.
        /// </summary>
        internal unsafe PointIterator* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            PointIterator* ptr = (PointIterator*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class PointIteratorProxy : IDisposable
    {
        /// <summary>
        /// Managed reference set through SetReferenceToCollection; while this iterator proxy is
        /// reachable, holding it keeps that PointCollectionProxy reachable and therefore not
        /// finalized.
        /// </summary>
        private PointCollectionProxy m_referenceToCollection;

        /// <summary>
        /// Non-owning route to the native iterator, consulted by getValidObject and IsValidObject
        /// only when m_pOwnedObject is null.
        /// </summary>
        protected readonly PointIteratorWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native iterator; when non-null it takes precedence over the weak handle in both
        /// getValidObject and IsValidObject.
        /// </summary>
        protected unsafe PointIterator* m_pOwnedObject;

        /// <summary>
        /// Dispose path: releases unmanaged resources with true, then suppresses finalization so
        /// the finalizer does not release them a second time.
        /// </summary>
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer path: releases resources with false and leaves the weak handle alone, since
        /// that handle has its own finalizer.
        /// </summary>
        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        internal void SetReferenceToCollection(PointCollectionProxy collection)
        {
            m_referenceToCollection = collection;
        }

        /// <summary>
        /// An owned pointer counts as valid without any further check; otherwise the answer is
        /// whatever the weak handle reports, so a proxy whose link no longer resolves returns false
        /// instead of throwing.
        /// </summary>
        public unsafe bool IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                if (m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    result = m_wpRefObject.isValid();
                }
                // Keeps the proxy reachable until the check completes, so a finalizer cannot
                // release the native object while it is being inspected.
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Picks the owned pointer when there is one, else the weak handle's resolved pointer; a
        /// null from either route raises InvalidObjectExceptionProxy, so callers of this method
        /// never receive a null pointer.
        /// </summary>
        protected unsafe PointIterator* getValidObject()
        {
            PointIterator* pOwnedObject = m_pOwnedObject;
            PointIterator* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type PointIterator.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIIPointCloudAccessProxy.cpp", 156, "Autodesk::Revit::Proxy::DB::PointClouds::PointIteratorProxy::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        /// <summary>
        /// Exposes the checked pointer to other classes, with the same exception when the native
        /// iterator cannot be reached.
        /// </summary>
        internal unsafe PointIterator* getNativeObjectAsPointIterator()
        {
            return getValidObject();
        }

        /// <summary>
        /// With disposing true, the weak handle is disposed in the finally block, so its link block
        /// is freed even if releasing the owned resources throws; with false, only the resources
        /// are released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Repeats the suppression already made in ReleaseOnDispose; a second call has no
            // further effect.
            GC.SuppressFinalize(this);
            // Keeps the proxy alive until disposal has fully returned.
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Uses the same link-block scheme as PointIteratorWeakHandle, applied to a native
    /// PointCollection: SetCollectionOnProxy binds the block and DeleteCollectionProxy frees it.
    /// </summary>
    internal class PointCollectionWeakHandle : IDisposable
    {
        /// <summary>
        /// Link block address; null after deletion, which both isValid and the null check in
        /// deleteWeakPointer rely on.
        /// </summary>
        private unsafe NativePointCollection* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointCollectionWeakHandle(PointCollection* ptr)
        {
            m_weakPtr = Module1.SetCollectionOnProxy((NativePointCollection*)Module1.@new(8UL), ptr);
        }

        ~PointCollectionWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            // Keeps the handle reachable until GetReferenceableClass returns, so the finalizer
            // cannot free the block mid-lookup.
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteCollectionProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        /// <summary>
        /// Both branches run deleteWeakPointer, whose null check makes a repeated call do nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validates the link, resolves it to the PointCollection pointer and validates that too; a
        /// null result is left for PointCollectionProxy.getValidObject to reject.
        /// </summary>
        internal unsafe PointCollection* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            PointCollection* ptr = (PointCollection*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class PointCollectionProxy : IDisposable
    {
        /// <summary>
        /// Non-owning route to the native collection, consulted by getValidObject and IsValidObject
        /// only when m_pOwnedObject is null.
        /// </summary>
        protected readonly PointCollectionWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native collection; when set, it answers every lookup without consulting the weak
        /// handle.
        /// </summary>
        protected unsafe PointCollection* m_pOwnedObject;

        /// <summary>
        /// Dispose path: releases resources with true and suppresses finalization so they are not
        /// released twice.
        /// </summary>
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// True at once for an owned collection; otherwise reports whether the weak link still
        /// resolves, and does not throw for a dead link.
        /// </summary>
        public unsafe bool IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                if (m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Owned pointer first, weak handle second; a null result throws
        /// InvalidObjectExceptionProxy naming PointCollection.
        /// </summary>
        protected unsafe PointCollection* getValidObject()
        {
            PointCollection* pOwnedObject = m_pOwnedObject;
            PointCollection* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type PointCollection.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIIPointCloudAccessProxy.cpp", 275, "Autodesk::Revit::Proxy::DB::PointClouds::PointCollectionProxy::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        internal unsafe PointCollection* getNativeObjectAsPointCollection()
        {
            return getValidObject();
        }

        /// <summary>
        /// The finally block guarantees the weak handle's link block is freed on explicit disposal
        /// even when resource release throws; the finalizer path leaves the handle to its own
        /// finalizer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Link-block handle for a native IPointSetIterator: SetSetIteratorOnProxy binds the block at
    /// construction and DeleteSetIteratorProxy frees it on Dispose or finalization.
    /// </summary>
    internal class PointSetIteratorWeakHandle : IDisposable
    {
        private unsafe NativePointSetIterator* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointSetIteratorWeakHandle(IPointSetIterator* ptr)
        {
            m_weakPtr = Module1.SetSetIteratorOnProxy((NativePointSetIterator*)Module1.@new(8UL), ptr);
        }

        ~PointSetIteratorWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            // False after the block is deleted or when the link no longer resolves to a live
            // object.
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Clears the field in finally, so the block is handed to DeleteSetIteratorProxy at most
        /// once even if that call throws.
        /// </summary>
        private unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteSetIteratorProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same validate, resolve and validate sequence as the other handles, returning an
        /// IPointSetIterator pointer that may be null.
        /// </summary>
        internal unsafe IPointSetIterator* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            IPointSetIterator* ptr = (IPointSetIterator*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class IPointSetIteratorNativeWrapper : IPointSetIteratorBase, IDisposable
    {
        /// <summary>
        /// Private and readonly: set only at construction, so it is the same handle that Dispose
        /// later disposes.
        /// </summary>
        private readonly PointSetIteratorWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native point-set iterator, preferred over the weak handle whenever it is non-null.
        /// </summary>
        private unsafe IPointSetIterator* m_pOwnedObject;

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer path: releases resources with false and does not dispose the weak handle.
        /// </summary>
        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Returns the owned pointer or the weak handle's resolved pointer, and throws
        /// InvalidObjectExceptionProxy naming IPointSetIterator when both routes give null.
        /// </summary>
        protected unsafe IPointSetIterator* getValidObject()
        {
            IPointSetIterator* pOwnedObject = m_pOwnedObject;
            IPointSetIterator* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type IPointSetIterator.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIIPointCloudAccessProxy.cpp", 505, "Autodesk::Revit::Proxy::DB::PointClouds::IPointSetIteratorNativeWrapper::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        internal unsafe IPointSetIterator* getNativeObjectAsIPointSetIterator()
        {
            return getValidObject();
        }

        /// <summary>
        /// Explicit disposal frees the weak handle in finally after releasing resources; the
        /// finalizer path releases resources only.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Link-block handle for a native IPointCloudAccess, bound by SetCloudAccessOnProxy and freed
    /// by DeleteCloudAccessProxy.
    /// </summary>
    internal class PointCloudAccessWeakHandle : IDisposable
    {
        private unsafe NativePointCloudAccess* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointCloudAccessWeakHandle(IPointCloudAccess* ptr)
        {
            m_weakPtr = Module1.SetCloudAccessOnProxy((NativePointCloudAccess*)Module1.@new(8UL), ptr);
        }

        ~PointCloudAccessWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            // Short-circuits on a deleted block, so only a live block is passed to
            // GetReferenceableClass.
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Clearing the field in finally keeps a second Dispose or a later finalizer from deleting
        /// the same block again.
        /// </summary>
        private unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteCloudAccessProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Resolves the link to an IPointCloudAccess pointer between two validation calls; the
        /// wrapper rejects a null result.
        /// </summary>
        internal unsafe IPointCloudAccess* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            IPointCloudAccess* ptr = (IPointCloudAccess*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class IPointCloudAccessNativeWrapper : IPointCloudAccessBase, IDisposable
    {
        /// <summary>
        /// Non-owning route to the native cloud access object, used only when m_pOwnedObject is
        /// null.
        /// </summary>
        private readonly PointCloudAccessWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native cloud access object; when set it wins over the weak handle.
        /// </summary>
        private unsafe IPointCloudAccess* m_pOwnedObject;

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Owned pointer first, then the weak handle; if both give null,
        /// InvalidObjectExceptionProxy names IPointCloudAccess.
        /// </summary>
        protected unsafe IPointCloudAccess* getValidObject()
        {
            IPointCloudAccess* pOwnedObject = m_pOwnedObject;
            IPointCloudAccess* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type IPointCloudAccess.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIIPointCloudAccessProxy.cpp", 1184, "Autodesk::Revit::Proxy::DB::PointClouds::IPointCloudAccessNativeWrapper::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        internal unsafe IPointCloudAccess* getNativeObjectAsIPointCloudAccess()
        {
            return getValidObject();
        }

        /// <summary>
        /// The weak handle is disposed in finally so its block is freed even if releasing owned
        /// resources throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Link-block handle for a native IPointCloudEngine, bound by SetEngineOnProxy and freed by
    /// DeleteEngineProxy.
    /// </summary>
    internal class PointCloudEngineWeakHandle : IDisposable
    {
        private unsafe NativePointCloudEngine* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointCloudEngineWeakHandle(IPointCloudEngine* ptr)
        {
            m_weakPtr = Module1.SetEngineOnProxy((NativePointCloudEngine*)Module1.@new(8UL), ptr);
        }

        ~PointCloudEngineWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            // Reports false for a deleted block or a link that no longer resolves, without
            // throwing.
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The block is passed to DeleteEngineProxy only while the field is non-null, and the field
        /// is cleared even if deletion throws.
        /// </summary>
        private unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteEngineProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validates the link, resolves it to an IPointCloudEngine pointer and validates the result
        /// before returning it, possibly null.
        /// </summary>
        internal unsafe IPointCloudEngine* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            IPointCloudEngine* ptr = (IPointCloudEngine*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class IPointCloudEngineNativeWrapper : IPointCloudEngineBase, IDisposable
    {
        /// <summary>
        /// Non-owning route to the native engine, consulted only when no owned pointer is held.
        /// </summary>
        private readonly PointCloudEngineWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native engine, preferred over the weak handle when non-null.
        /// </summary>
        private unsafe IPointCloudEngine* m_pOwnedObject;

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// A null from both the owned pointer and the weak handle raises
        /// InvalidObjectExceptionProxy naming IPointCloudEngine.
        /// </summary>
        protected unsafe IPointCloudEngine* getValidObject()
        {
            IPointCloudEngine* pOwnedObject = m_pOwnedObject;
            IPointCloudEngine* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type IPointCloudEngine.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIIPointCloudAccessProxy.cpp", 1410, "Autodesk::Revit::Proxy::DB::PointClouds::IPointCloudEngineNativeWrapper::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        internal unsafe IPointCloudEngine* getNativeObjectAsIPointCloudEngine()
        {
            return getValidObject();
        }

        /// <summary>
        /// Explicit disposal releases resources and then, in finally, the weak handle; finalization
        /// releases resources only.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit
{
    /// <summary>
    /// Link-block handle for a native PointCloudFilter; unlike the other handles, the constructor
    /// builds the link itself from a referenceable pointer, and DeleteFilterProxy frees it.
    /// </summary>
    internal class PointCloudFilterWeakHandle : IDisposable
    {
        private unsafe NativePointCloudFilter* m_weakPtr;

        /// <summary>
        /// Links a new 8-byte proxy block to the object; a null object gives an empty link.
        /// </summary>
        internal unsafe PointCloudFilterWeakHandle(PointCloudFilter* ptr)
        {
            // Linked as the other handles' Set*OnProxy members link: the link holds one reference.
            ReferenceableClass* referenceable = ((ptr == null) ? null : Module1.AddReferenceableRef((ReferenceableClass*)ptr));
            // For a null filter, no reference is added and null is linked, so isValid returns
            // false from the start.
            m_weakPtr = (NativePointCloudFilter*)Module1.SetProxyReferenceable((ProxyLink*)Module1.@new(8UL), referenceable);
        }

        ~PointCloudFilterWeakHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// True while this handle holds its link and the link still resolves to a live object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool isValid()
        {
            // False once the block has been deleted or when the filter link no longer resolves.
            bool result = m_weakPtr != null && Module1.GetReferenceableClass((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The field is nulled in finally, so DeleteFilterProxy sees each block at most once.
        /// </summary>
        private unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr != null)
                    Module1.DeleteFilterProxy(m_weakPtr, 1u);
            }
            finally
            {
                m_weakPtr = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validates the link, resolves it to a PointCloudFilter pointer and validates that
        /// pointer; PointCloudFilterProxy rejects a null result.
        /// </summary>
        internal unsafe PointCloudFilter* getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            PointCloudFilter* ptr = (PointCloudFilter*)Module1.GetReferenceableClass((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)ptr);
            GC.KeepAlive(this);
            return ptr;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class PointCloudFilterProxy : IDisposable
    {
        /// <summary>
        /// Non-owning route to the native filter, used by getValidObject and IsValidObject only
        /// when m_pOwnedObject is null.
        /// </summary>
        protected readonly PointCloudFilterWeakHandle m_wpRefObject;

        /// <summary>
        /// Owned native filter; when non-null, both getValidObject and IsValidObject use it
        /// directly.
        /// </summary>
        protected unsafe PointCloudFilter* m_pOwnedObject;

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// An owned filter is reported valid without any check; otherwise this reports whether the
        /// weak link resolves, giving false rather than an exception for a dead filter.
        /// </summary>
        public unsafe bool IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                if (m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    result = m_wpRefObject.isValid();
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Owned pointer first, weak handle second; a null result throws
        /// InvalidObjectExceptionProxy naming PointCloudFilter.
        /// </summary>
        protected unsafe PointCloudFilter* getValidObject()
        {
            PointCloudFilter* pOwnedObject = m_pOwnedObject;
            PointCloudFilter* ptr = ((pOwnedObject == null) ? m_wpRefObject.getValidPtr() : pOwnedObject);
            if (ptr == null)
            {
                string text = "Cannot access disposed object of type PointCloudFilter.";
                InvalidObjectExceptionProxy cppUtf8Exception = new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\PointCloudAccessAPI\\gensrc\\APIPointCloudFilterProxy.cpp", 140, "Autodesk::Revit::Proxy::DB::PointClouds::PointCloudFilterProxy::getValidObject"), text);
                throw cppUtf8Exception;
            }
            GC.KeepAlive(this);
            return ptr;
        }

        internal unsafe PointCloudFilter* getNativeObjectAsPointCloudFilter()
        {
            return getValidObject();
        }

        /// <summary>
        /// With disposing true, the weak handle is freed in finally after resource release; with
        /// false, only resources are released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace std
{
    [NativeCppClass]
    internal struct NativeValue
    {
        [SpecialName]
        public static unsafe void AssignFrom(NativeValue* target, NativeValue* source)
        {
        }
    }
}

/// <summary>
/// Eight-byte value laid out to match a native type; its single long is not read in managed code,
/// and its state is released by passing its address to Module1.ResetForgeTypeId.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ForgeTypeId
{
    private long m_value;

    [SpecialName]
    public static unsafe void ReleaseNativeState(ForgeTypeId* typeId)
    {
        Module1.ResetForgeTypeId(typeId);
    }
}

namespace APIUnmanagedBoxes
{
    /// <summary>
    /// Eight-byte native value whose storage is copied and released only through Module1 calls,
    /// never by reading m_value directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct UnmanagedBox8
    {
        private long m_value;

        [SpecialName]
        public static unsafe void CopyStorage(UnmanagedBox8* target, UnmanagedBox8* source)
        {
            // A null target means nothing is copied; source is passed on without a check of its
            // own.
            if (target != null)
            {
                Module1.CopyBox8Value((NativeBox8Value*)target, (NativeBox8Value*)source);
            }
        }

        [SpecialName]
        public static unsafe void ReleaseStorage(UnmanagedBox8* box)
        {
            // Releases the box's stored value through FreeGcHandleValue, which receives the box's
            // address.
            Module1.FreeGcHandleValue((NativeBox8Value*)box);
        }
    }
}

namespace std
{
    /// <summary>
    /// Size = 64 reserves 64 bytes though the named field covers only the first 8; the other 56
    /// bytes still belong to the value, so anything that allocates or copies it must use the full
    /// 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct NativeBlock64
    {
        private long m_storage;

        /// <summary>
        /// Hands the whole 64-byte block to DestroyBlock64Value by address.
        /// </summary>
        [SpecialName]
        public static unsafe void ReleaseStorage(NativeBlock64* block)
        {
            Module1.DestroyBlock64Value((NativeBlock64Value*)block);
        }
    }
}

namespace vc.cppcli.attributes.c
{
    /// <summary>
    /// Same shape as the attribute in vc.cppcli.attributes.l; the separate namespaces make the
    /// three attribute classes distinct types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

namespace vc.cppcli.attributes.u
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// Shares its simple name with System.Exception, so inside this namespace a bare Exception
    /// means this class, which is why the base class is written out in full.
    /// </summary>
    [Serializable]
    internal class Exception : System.Exception
    {
        /// <summary>
        /// Deserialization constructor for [Serializable] exceptions; it restores the base state,
        /// message and inner exception included, from info.
        /// </summary>
        protected Exception(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public Exception(string message)
            : base(message)
        {
        }
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// Exception type raised when a module fails to load; it adds one constant message and
    /// otherwise keeps base behaviour.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// As a public const, the text is copied into each assembly that compiles against it; the
        /// message ends with a newline character.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }
}
