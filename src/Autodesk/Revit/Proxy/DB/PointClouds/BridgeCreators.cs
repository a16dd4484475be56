namespace Autodesk.Revit.Proxy.DB.PointClouds
{
    /// <summary>
    /// Makes the native bridge through which the host calls a caller's own point-set iterator. create()
    /// registers the creator; the module runs it at start-up and releases it at exit.
    /// </summary>
    internal class IPointSetIteratorBridgeCreator
    {
        internal static IPointSetIteratorBridgeCreator registered;

        internal static void create()
        {
            registered = new IPointSetIteratorBridgeCreator();
        }

        internal unsafe IPointSetIterator* createBridge(IPointSetIteratorBase managedObj)
        {
            return (IPointSetIterator*)Module1.CreateInterfaceBridge(managedObj);
        }
    }

    /// <summary>
    /// Makes the native bridge through which the host calls a caller's own point-cloud access. create()
    /// registers the creator; the module runs it at start-up and releases it at exit.
    /// </summary>
    internal class IPointCloudAccessBridgeCreator
    {
        internal static IPointCloudAccessBridgeCreator registered;

        internal static void create()
        {
            registered = new IPointCloudAccessBridgeCreator();
        }

        internal unsafe IPointCloudAccess* createBridge(IPointCloudAccessBase managedObj)
        {
            return (IPointCloudAccess*)Module1.CreateInterfaceBridge(managedObj);
        }
    }

    /// <summary>
    /// Makes the native bridge through which the host calls a caller's own point-cloud engine. create()
    /// registers the creator; the module runs it at start-up and releases it at exit.
    /// </summary>
    internal class IPointCloudEngineBridgeCreator
    {
        internal static IPointCloudEngineBridgeCreator registered;

        internal static void create()
        {
            registered = new IPointCloudEngineBridgeCreator();
        }

        internal unsafe IPointCloudEngine* createBridge(IPointCloudEngineBase managedObj)
        {
            return (IPointCloudEngine*)Module1.CreateInterfaceBridge(managedObj);
        }
    }
}
