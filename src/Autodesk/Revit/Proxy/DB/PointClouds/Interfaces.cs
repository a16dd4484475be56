namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    /// <summary>
    /// Implemented by a caller's own point-set iterator, and by the wrapper of a host one.
    /// </summary>
    internal interface IPointSetIteratorBase
    {
    }

    /// <summary>
    /// Implemented by a caller's own point-cloud access, and by the wrapper of a host one.
    /// </summary>
    internal interface IPointCloudAccessBase
    {
    }

    /// <summary>
    /// Implemented by a caller's own point-cloud engine, and by the wrapper of a host one.
    /// </summary>
    internal interface IPointCloudEngineBase
    {
    }

    /// <summary>
    /// The managed face of the host's colour encodings; each value is the native one.
    /// </summary>
    internal enum PointCloudColorEncodingProxy
    {
        ARGB = PointCloudColorEncoding.Enum.ARGB,
        ABGR = PointCloudColorEncoding.Enum.ABGR
    }
}
