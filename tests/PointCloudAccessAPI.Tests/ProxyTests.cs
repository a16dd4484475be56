/*
 * Checks the managed proxies and native wrappers over host objects, driven by the Kind table so
 * that the same ownership checks run for all six types. An owned proxy releases the host object on
 * Dispose or finalization, and only once. A borrowed proxy holds a reference of its own, gives it
 * up on Dispose and reports the object invalid once the host destroys it. Host.Watch keeps the
 * memory readable, so the tests can still ask whether the object is alive and count its
 * references.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace PointCloudAccessAPI.Tests
{
    public unsafe class ProxyTests
    {
        /// <summary>
        /// One proxy type: how to make it over a host object, and how to reach its object.
        /// </summary>
        private sealed class Kind
        {
            /// <summary>
            /// Make takes the host address as an IntPtr plus an ownership flag. IsValid is left
            /// null for the three wrapper kinds, which are checked without it.
            /// </summary>
            public Func<IntPtr, bool, IDisposable> Make;
            public Func<IDisposable, IntPtr> Get;
            public Func<IDisposable, bool> IsValid;
        }

        private static readonly Kind[] kinds =
        {
            new Kind { Make = (p, owned) => new PointIteratorProxy((PointIterator*)p, owned), Get = proxy => (IntPtr)((PointIteratorProxy)proxy).getNativeObjectAsPointIterator(), IsValid = proxy => ((PointIteratorProxy)proxy).IsValidObject },
            new Kind { Make = (p, owned) => new PointCollectionProxy((PointCollection*)p, owned), Get = proxy => (IntPtr)((PointCollectionProxy)proxy).getNativeObjectAsPointCollection(), IsValid = proxy => ((PointCollectionProxy)proxy).IsValidObject },
            new Kind { Make = (p, owned) => new PointCloudFilterProxy((PointCloudFilter*)p, owned), Get = proxy => (IntPtr)((PointCloudFilterProxy)proxy).getNativeObjectAsPointCloudFilter(), IsValid = proxy => ((PointCloudFilterProxy)proxy).IsValidObject },
            new Kind { Make = (p, owned) => new IPointSetIteratorNativeWrapper((IPointSetIterator*)p, owned), Get = proxy => (IntPtr)((IPointSetIteratorNativeWrapper)proxy).getNativeObjectAsIPointSetIterator() },
            new Kind { Make = (p, owned) => new IPointCloudAccessNativeWrapper((IPointCloudAccess*)p, owned), Get = proxy => (IntPtr)((IPointCloudAccessNativeWrapper)proxy).getNativeObjectAsIPointCloudAccess() },
            new Kind { Make = (p, owned) => new IPointCloudEngineNativeWrapper((IPointCloudEngine*)p, owned), Get = proxy => (IntPtr)((IPointCloudEngineNativeWrapper)proxy).getNativeObjectAsIPointCloudEngine() },
        };

        [Fact]
        public void ProxiesWrapHostObjectsOwnedAndBorrowed()
        {
            foreach (Kind kind in kinds)
            {
                void* obj = Host.CreateObject();
                ProxyLink* watch = Host.Watch(obj);
                IDisposable owned = kind.Make((IntPtr)obj, true);
                Assert.Equal((IntPtr)obj, kind.Get(owned));
                // A missing IsValid counts as valid here and as invalid after destruction, so
                // those checks pass by default for the wrapper kinds.
                Assert.True(kind.IsValid?.Invoke(owned) ?? true);
                owned.Dispose();
                // Disposing an owned proxy releases the object, which the watch link reports as
                // gone; Get then throws.
                Assert.False(Host.IsAlive(watch));
                Assert.Throws<InvalidObjectExceptionProxy>(() => kind.Get(owned));
                Host.Unwatch(watch);

                obj = Host.CreateObject();
                IDisposable borrowed = kind.Make((IntPtr)obj, false);
                Assert.Equal((IntPtr)obj, kind.Get(borrowed));
                Assert.True(kind.IsValid?.Invoke(borrowed) ?? true);
                // After the host destroys the object, the borrowed proxy reports invalid.
                // Disposing it twice must be harmless.
                Host.Destroy(obj);
                Assert.False(kind.IsValid?.Invoke(borrowed) ?? false);
                Assert.Throws<InvalidObjectExceptionProxy>(() => kind.Get(borrowed));
                borrowed.Dispose();
                borrowed.Dispose();
            }
        }

        [Fact]
        public void AnOwnedObjectIsUsedBeforeTheWeakHandle()
        {
            void* obj = Host.CreateObject();
            using PointCloudFilterProxy proxy = new PointCloudFilterProxy((PointCloudFilter*)obj, true);
            // The owned proxy holds no link of its own: the host's is the only reference.
            Assert.Equal(1L, Host.References(obj));
            Assert.True(proxy.IsValidObject);
            Assert.True(proxy.getNativeObjectAsPointCloudFilter() == (PointCloudFilter*)obj);
        }

        [Fact]
        public void DisposedAndDestroyedAreToldApart()
        {
            void* obj = Host.CreateObject();
            PointIteratorProxy disposed = new PointIteratorProxy((PointIterator*)obj, false);
            // The host's reference plus the borrowed proxy's link make 2.
            Assert.Equal(2L, Host.References(obj));
            disposed.Dispose();
            // Disposing a borrowed proxy gives up its link, never the host's object.
            Assert.Equal(1L, Host.References(obj));
            Assert.False(disposed.IsValidObject);
            // The message says "disposed" here and "destroyed" below, which separates the two
            // reasons a proxy became invalid.
            Assert.Contains("disposed", Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)disposed.getNativeObjectAsPointIterator()).Message);

            PointIteratorProxy destroyed = new PointIteratorProxy((PointIterator*)obj, false);
            Host.Destroy(obj);
            Assert.Contains("destroyed", Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)destroyed.getNativeObjectAsPointIterator()).Message);
            destroyed.Dispose();
        }

        /// <summary>
        /// NoInlining keeps the proxy inside this frame, so nothing holds it once the frame
        /// returns, and only its finalizer can release the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeAndDropOwnedProxy(void* obj)
        {
            new PointCollectionProxy((PointCollection*)obj, true);
        }

        [Fact]
        public void AnOwnedObjectIsReleasedExactlyOnce()
        {
            void* obj = Host.CreateObject();
            ProxyLink* watch = Host.Watch(obj);
            IPointCloudEngineNativeWrapper wrapper = new IPointCloudEngineNativeWrapper((IPointCloudEngine*)obj, true);
            wrapper.Dispose();
            wrapper.Dispose();
            // Create gives 1 and Watch adds 1, making 2. The owned release drops the count to 1,
            // the watch link, so the second Dispose released nothing.
            Assert.Equal(1L, Host.References(obj));
            Host.Unwatch(watch);

            obj = Host.CreateObject();
            watch = Host.Watch(obj);
            MakeAndDropOwnedProxy(obj);
            // Collecting and waiting for finalizers lets the dropped owned proxy release the
            // object. Afterwards it is gone and only the watch reference is left.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(Host.IsAlive(watch));
            Assert.Equal(1L, Host.References(obj));
            Host.Unwatch(watch);
        }

        /// <summary>
        /// NoInlining ensures the local holding the collection ends with this frame, leaving only
        /// the weak reference and the iterator's own reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static (PointIteratorProxy, WeakReference) MakeIteratorOverCollection()
        {
            PointCollectionProxy collection = new PointCollectionProxy((PointCollection*)Host.CreateObject(), true);
            PointIteratorProxy iterator = new PointIteratorProxy((PointIterator*)Host.CreateObject(), true);
            iterator.SetReferenceToCollection(collection);
            return (iterator, new WeakReference(collection));
        }

        [Fact]
        public void AnIteratorKeepsItsCollectionReachable()
        {
            (PointIteratorProxy iterator, WeakReference collection) = MakeIteratorOverCollection();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The collection survives collection only through the iterator's reference. KeepAlive
            // keeps the iterator reachable until this assertion has run.
            Assert.True(collection.IsAlive);
            GC.KeepAlive(iterator);
        }
    }
}
