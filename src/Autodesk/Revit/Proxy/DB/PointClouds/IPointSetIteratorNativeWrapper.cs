using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class IPointSetIteratorNativeWrapper
    {
        /// <summary>
        /// An owned object is released by this proxy; a borrowed one is reached through a weak
        /// handle, which resolves to null once the host has destroyed it.
        /// </summary>
        internal unsafe IPointSetIteratorNativeWrapper(IPointSetIterator* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            m_pOwnedObject = owned ? pNativeObj : null;
            m_wpRefObject = new PointSetIteratorWeakHandle(owned ? null : pNativeObj);
        }

        ~IPointSetIteratorNativeWrapper()
        {
            Dispose(false);
        }

        /// <summary>
        /// The owned object is cleared before its release, so it is released once however often
        /// this runs; the same release serves Dispose and the finalizer.
        /// </summary>
        protected unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            IPointSetIterator* pOwnedObject = m_pOwnedObject;
            m_pOwnedObject = null;
            if (pOwnedObject != null)
            {
                Module1.DestroyPointSetIterator(pOwnedObject);
            }
        }
    }
}
