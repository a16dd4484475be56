namespace PointCloudAccessAPI.Tests
{
    /// <summary>
    /// What the tests do in the host's place: make its objects, destroy them, and read how many
    /// references an object still has (the stand-in keeps the count three words before the object).
    /// </summary>
    internal static unsafe class Host
    {
        internal static void* CreateObject() => Module1.CreateObject();

        internal static void Destroy(void* obj) => Module1.ReleaseRawPointer(obj);

        internal static long References(void* obj) => ((long*)obj)[-3];

        /// <summary>
        /// A link that keeps the object's memory while a test watches it.
        /// </summary>
        internal static ProxyLink* Watch(void* obj)
        {
            ProxyLink* link = (ProxyLink*)Module1.@new(8UL);
            return Module1.SetProxyReferenceable(link, Module1.AddReferenceableRef((ReferenceableClass*)obj));
        }

        internal static bool IsAlive(ProxyLink* link) => Module1.GetReferenceableClass(link) != null;

        internal static void Unwatch(ProxyLink* link) => Module1.DeleteFilterProxy((NativePointCloudFilter*)link, 1u);
    }
}
