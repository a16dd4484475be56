/*
 * Holds one owned host outline. getNativeObjectAsOutline returns it until disposal and afterwards
 * throws InvalidObjectExceptionProxy.
 */
using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Owns a host outline; disposing it, or else its finalizer, releases the outline once.
    /// </summary>
    internal class OutlineProxy : IDisposable
    {
        private unsafe Outline* m_pOwnedObject;

        internal unsafe OutlineProxy(Outline* nativeObject)
        {
            m_pOwnedObject = nativeObject;
        }

        ~OutlineProxy()
        {
            Dispose();
        }

        internal unsafe Outline* getNativeObjectAsOutline()
        {
            if (m_pOwnedObject == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(), "Cannot access disposed object of type Outline.");
            }
            return m_pOwnedObject;
        }

        public unsafe void Dispose()
        {
            // Suppressed first: after an explicit Dispose the finalizer never runs.
            GC.SuppressFinalize(this);
            Outline* outline = m_pOwnedObject;
            // Cleared before the release, so a second call finds null, releases nothing, and
            // getNativeObjectAsOutline then throws.
            m_pOwnedObject = null;
            if (outline != null)
            {
                Module1.ReleaseRawPointer((void*)outline);
            }
        }
    }
}
