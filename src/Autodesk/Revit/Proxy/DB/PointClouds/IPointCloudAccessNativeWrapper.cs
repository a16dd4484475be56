using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    internal partial class IPointCloudAccessNativeWrapper
    {
        /// <summary>
        /// An owned object is released by this proxy; a borrowed one is reached through a weak
        /// handle, which resolves to null once the host has destroyed it.
        /// </summary>
        internal unsafe IPointCloudAccessNativeWrapper(IPointCloudAccess* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            m_pOwnedObject = owned ? pNativeObj : null;
            m_wpRefObject = new PointCloudAccessWeakHandle(owned ? null : pNativeObj);
        }

        ~IPointCloudAccessNativeWrapper()
        {
            Dispose(false);
        }

        /// <summary>
        /// The owned object is cleared before its release, so it is released once however often
        /// this runs; the same release serves Dispose and the finalizer.
        /// </summary>
        protected unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            IPointCloudAccess* pOwnedObject = m_pOwnedObject;
            m_pOwnedObject = null;
            if (pOwnedObject != null)
            {
                Module1.DestroyCloudAccess(pOwnedObject);
            }
        }

        /// <summary>
        /// Hands the owned object over to a native owner slot, so that this wrapper no longer
        /// releases it.
        /// </summary>
        internal unsafe void releaseOwnership()
        {
            m_pOwnedObject = null;
        }
    }
}
