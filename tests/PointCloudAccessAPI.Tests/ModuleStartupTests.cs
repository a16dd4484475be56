using Autodesk.Revit.Proxy.DB.PointClouds;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PointCloudAccessAPI.Tests
{
    public class ModuleStartupTests
    {
        [Fact]
        public unsafe void J1_ModuleStartsWhenTheLibraryLoads()
        {
            Assert.True(Module1.IsModuleLoaded());
            Assert.NotNull(IPointSetIteratorBridgeCreator.registered);
            Assert.NotNull(IPointCloudAccessBridgeCreator.registered);
            Assert.NotNull(IPointCloudEngineBridgeCreator.registered);
            delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(Module1.exitListBegin);
            delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(Module1.exitListEnd);
            Assert.Equal(1, (int)(end - begin));
            Assert.True((delegate*<void>)Module1.DecodePointer((void*)*begin) == (delegate*<void>)&Module1.ReleaseClassFactoriesAtExit);
        }
    }
}
