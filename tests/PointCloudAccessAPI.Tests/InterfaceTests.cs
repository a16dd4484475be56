/*
 * Checks conversions in both directions between managed interface objects and native interface
 * pointers, for the access, iterator and engine interfaces. A caller's own managed implementation
 * crosses to native and comes back as the same object. A host-created native object comes back as
 * a NativeWrapper and goes back as the same pointer. Owner forms take the object and null out
 * their managed source, and a null source crosses as null subject to the parameter's null option.
 * Host creates, watches and destroys the native objects.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace PointCloudAccessAPI.Tests
{
    public unsafe class InterfaceTests
    {
        /// <summary>
        /// Empty classes suffice, because only object identity is checked.
        /// </summary>
        private sealed class OwnIterator : IPointSetIteratorBase
        {
        }

        private sealed class OwnAccess : IPointCloudAccessBase
        {
        }

        private sealed class OwnEngine : IPointCloudEngineBase
        {
        }

        [Fact]
        public void ACallersOwnImplementationComesBackAsTheSameObject()
        {
            IPointCloudAccessBase access = new OwnAccess();
            IPointCloudAccess* native = null;
            Module1.ConvertCloudAccessRefToNative(ref access, &native, null, default);
            IPointCloudAccessBase back = null;
            // Casting the pointer's address to an owner pointer relies on the owner keeping the
            // raw pointer in its first word, as the engine slot read further down also does.
            Module1.ConvertCloudAccessToManaged((PointCloudAccessOwner*)&native, ref back);
            // The identical reference comes back, not a fresh wrapper around the native side.
            Assert.Same(access, back);

            IPointSetIteratorBase iterator = new OwnIterator();
            IPointSetIterator* nativeIterator = null;
            Module1.ConvertSetIteratorToNative(ref iterator, &nativeIterator, null);
            IPointSetIteratorBase iteratorBack = null;
            Module1.ConvertSetIteratorToManaged(nativeIterator, ref iteratorBack);
            Assert.Same(iterator, iteratorBack);

            IPointCloudEngineBase engine = new OwnEngine();
            IPointCloudEngine* nativeEngine = null;
            Module1.ConvertEngineRefToNative(ref engine, &nativeEngine, null, default);
            // GetInterfaceBridgeTarget reads the managed object behind the native engine pointer
            // directly.
            Assert.Same(engine, Module1.GetInterfaceBridgeTarget(nativeEngine));
        }

        [Fact]
        public void AHostObjectComesBackAsItsWrapperAndGoesBackAsTheSamePointer()
        {
            IPointCloudAccess* access = (IPointCloudAccess*)Host.CreateObject();
            IPointCloudAccessBase wrapper = null;
            Module1.ConvertCloudAccessToManaged((PointCloudAccessOwner*)&access, ref wrapper);
            // A host object is wrapped in the NativeWrapper type rather than being handed back as
            // a managed implementation.
            Assert.IsType<IPointCloudAccessNativeWrapper>(wrapper);
            IPointCloudAccess* again = null;
            Module1.ConvertCloudAccessRefToNative(ref wrapper, &again, null, default);
            // Converting the wrapper back unwraps it to the original pointer instead of wrapping
            // it again.
            Assert.True(again == access);

            IPointSetIterator* iterator = (IPointSetIterator*)Host.CreateObject();
            IPointSetIteratorBase iteratorWrapper = null;
            Module1.ConvertSetIteratorToManaged(iterator, ref iteratorWrapper);
            Assert.IsType<IPointSetIteratorNativeWrapper>(iteratorWrapper);
            IPointSetIterator* iteratorAgain = null;
            Module1.ConvertSetIteratorToNative(ref iteratorWrapper, &iteratorAgain, null);
            Assert.True(iteratorAgain == iterator);

            IPointCloudEngine* engine = (IPointCloudEngine*)Host.CreateObject();
            // The engine wrapper is built directly, with false marking it as borrowed.
            IPointCloudEngineBase engineWrapper = new IPointCloudEngineNativeWrapper(engine, false);
            IPointCloudEngine* engineAgain = null;
            Module1.ConvertEngineRefToNative(ref engineWrapper, &engineAgain, null, default);
            Assert.True(engineAgain == engine);

            // The wrappers borrow: the host still destroys its own objects.
            Host.Destroy(access);
            // Once the host destroys the object, the borrowed wrapper throws
            // InvalidObjectExceptionProxy instead of returning the pointer.
            Assert.Throws<InvalidObjectExceptionProxy>(() => ((IPointCloudAccessNativeWrapper)wrapper).getNativeObjectAsIPointCloudAccess());
            Host.Destroy(iterator);
            Host.Destroy(engine);
        }

        [Fact]
        public void TheOwnerFormsTakeTheObjectAndEmptyTheirSource()
        {
            void* obj = Host.CreateObject();
            // The watch link keeps the object's memory, so IsAlive can still be asked after
            // ownership moves.
            ProxyLink* watch = Host.Watch(obj);
            IPointCloudAccessBase owned = new IPointCloudAccessNativeWrapper((IPointCloudAccess*)obj, true);
            IPointCloudAccessNativeWrapper wrapper = (IPointCloudAccessNativeWrapper)owned;
            PointCloudAccessOwner slot;
            // The owner form moves ownership into slot and nulls the managed reference. The
            // wrapper is still reachable through the separate variable.
            Module1.ConvertCloudAccessToNative(ref owned, &slot, null);
            Assert.Null(owned);
            Assert.True(Module1.GetCloudAccessPointer(&slot) == (IPointCloudAccess*)obj);
            wrapper.Dispose();
            // Disposing the wrapper after the move does not release the object, because slot now
            // owns it.
            Assert.True(Host.IsAlive(watch));
            // Take empties the slot and hands the pointer to the host to destroy. The watch link
            // is then freed.
            Host.Destroy(Module1.TakeCloudAccessPointer(&slot));
            Host.Unwatch(watch);

            IPointCloudEngineBase engine = new OwnEngine();
            IPointCloudEngineBase source = engine;
            PointCloudEngineOwner engineSlot;
            Module1.ConvertEngineToNative(ref source, &engineSlot, null);
            Assert.Null(source);
            // For a managed engine, the owner slot holds a native pointer whose bridge target is
            // the original object.
            Assert.Same(engine, Module1.GetInterfaceBridgeTarget(*(void**)&engineSlot));
        }

        [Fact]
        public void NullCrossesAsNull()
        {
            ManagedProxyToNativeParameter allowNull = new ManagedProxyToNativeParameter("access", ManagedProxyToNativeOption.AllowNull);
            IPointCloudAccessBase none = null;
            IPointCloudAccess* native = (IPointCloudAccess*)0x10;
            // With no parameter descriptor, a null source leaves the destination untouched, so the
            // 0x10 marker survives. With AllowNull, null is written.
            Module1.ConvertCloudAccessRefToNative(ref none, &native, null, default);
            Assert.True(native == (IPointCloudAccess*)0x10);
            Module1.ConvertCloudAccessRefToNative(ref none, &native, allowNull, default);
            Assert.True(native == null);
            ManagedProxyToNativeParameter disallowNull = new ManagedProxyToNativeParameter("engine", ManagedProxyToNativeOption.DisallowNull);
            // DisallowNull raises ArgumentNullExceptionProxy, carrying the name given in the
            // descriptor.
            Assert.Equal("engine", Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertManagedEnginePointerToNative(null, null, disallowNull)).ParamName);

            IPointCloudAccessBase back = new OwnAccess();
            // native is null at this point, so converting it back replaces a non-null managed
            // reference with null. The iterator form does the same for a null pointer.
            Module1.ConvertOwnedCloudAccessToManaged((PointCloudAccessOwner*)&native, ref back);
            Assert.Null(back);
            IPointSetIteratorBase iterator = new OwnIterator();
            Module1.ConvertSetIteratorToManaged(null, ref iterator);
            Assert.Null(iterator);
        }
    }
}
