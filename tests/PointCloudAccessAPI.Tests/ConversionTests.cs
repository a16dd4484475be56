/*
 * Exercises Module1's converters between managed proxies and the host's native structs in both
 * directions. The tests check round trips, null handling under each ManagedProxyToNativeParameter
 * option, and who owns a native object after conversion. Native values are built on the stack and
 * checked by reinterpreting their bytes, for example reading an ElementId as one long. Host
 * supplies the test objects and ProxyLink watches. Owning conversions are checked by disposing or
 * finalizing the proxy and then reading IsAlive, and each watch is released with Unwatch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace PointCloudAccessAPI.Tests
{
    /// <summary>
    /// unsafe lets the tests take the addresses of stack locals and read native structs as raw
    /// longs, pointers or doubles.
    /// </summary>
    public unsafe class ConversionTests
    {
        /// <summary>
        /// Both parameters are named "filter", and the DisallowNull tests read that name back from
        /// the thrown exception's ParamName.
        /// </summary>
        private static readonly ManagedProxyToNativeParameter allowNull = new ManagedProxyToNativeParameter("filter", ManagedProxyToNativeOption.AllowNull);

        private static readonly ManagedProxyToNativeParameter disallowNull = new ManagedProxyToNativeParameter("filter", ManagedProxyToNativeOption.DisallowNull);

        /// <summary>
        /// DestroyString runs only after the managed string has been read back. That way the result
        /// stays usable while the native text is released.
        /// </summary>
        private static string RoundTrip(string text)
        {
            AString native;
            Module1.ConvertStringToNative(ref text, &native, null);
            string back = null;
            Module1.ConvertStringValueToManaged(&native, ref back);
            Module1.DestroyString(&native);
            return back;
        }

        [Fact]
        public void ValuesCrossTheBoundaryAndComeBack()
        {
            // The umlaut checks that a non-ASCII character survives the trip through UTF-16.
            Assert.Equal("Punktwolke ä", RoundTrip("Punktwolke ä"));

            ElementId id;
            Module1.InitElementId(&id, 42L);
            ElementIdProxy managedId = null;
            Module1.ConvertElementIdToManaged(&id, ref managedId);
            ElementId back;
            Module1.ConvertElementIdToNative(ref managedId, &back, null);
            // ElementId is one 8-byte field, so reading it as a long gives the id itself: 42 goes
            // in and 42 comes back.
            Assert.Equal(42L, *(long*)&back);

            XYZProxy point = new CloudPointProxy(1.5f, 2f, 3f, 0x00FF00);
            // CloudPointProxy takes floats but exposes doubles. The values 1.5, 2 and 3 are exact
            // in both types, so equality holds without a tolerance, and the colour argument is not
            // checked here.
            Assert.Equal((1.5, 2.0, 3.0), (point.X, point.Y, point.Z));
            XYZUtils.XYZ xyz;
            Module1.ConvertXyzToNative(ref point, &xyz, null);
            // XYZ is 24 bytes of three doubles, so a three-element span over it reads x, y and z
            // in order.
            Assert.Equal(new[] { 1.5, 2.0, 3.0 }, new ReadOnlySpan<double>(&xyz, 3).ToArray());
        }

        [Fact]
        public void ScalarsAndEncodingsComeBackUnchanged()
        {
            foreach (bool value in new[] { true, false })
            {
                // back starts as the opposite of value, so the assertion fails if
                // ConvertBoolToManaged leaves it unwritten.
                bool managed = value, native, back = !value;
                Module1.ConvertBoolToNative(ref managed, &native, null);
                Module1.ConvertBoolToManaged(&native, ref back);
                Assert.Equal(value, back);
            }
            byte two = 2;
            bool fromByte = false;
            // A native byte of 2 is neither 0 nor 1, and the converter must still read it as true.
            Module1.ConvertBoolToManaged((bool*)&two, ref fromByte);
            Assert.True(fromByte);

            int number = -7, nativeNumber, numberBack = 0;
            Module1.ConvertIntToNative(ref number, &nativeNumber, null);
            Module1.ConvertIntToManaged(&nativeNumber, ref numberBack);
            Assert.Equal(-7, numberBack);

            double real = 0.1, nativeReal, realBack = 0;
            Module1.ConvertDoubleToNative(ref real, &nativeReal, null);
            Module1.ConvertDoubleToManaged(&nativeReal, ref realBack);
            // 0.1 is compared exactly, because each conversion only passes the value along and no
            // rounding may occur.
            Assert.Equal(0.1, realBack);

            nint pointer = 0x1234, pointerBack = 0;
            void* nativePointer;
            Module1.ConvertPointerToNative(ref pointer, &nativePointer, null);
            Module1.ConvertVoidPointerToManaged(nativePointer, ref pointerBack);
            Assert.Equal(pointer, pointerBack);

            foreach (PointCloudColorEncodingProxy encoding in Enum.GetValues<PointCloudColorEncodingProxy>())
            {
                // -1 is not a declared member, so an unwritten back cannot equal any encoding.
                PointCloudColorEncodingProxy managed = encoding, back = (PointCloudColorEncodingProxy)(-1);
                PointCloudColorEncoding.Enum native;
                Module1.ConvertColorEncodingToNative(ref managed, &native, null);
                // The native and proxy encodings must share numbers; on the native side ARGB is 0
                // and ABGR is 1.
                Assert.Equal((int)encoding, (int)native);
                Module1.ConvertColorEncodingToManaged(&native, ref back);
                Assert.Equal(encoding, back);
            }
        }

        [Fact]
        public void AStringArrayBecomesAListInOrder()
        {
            AString* strings = stackalloc AString[2];
            Module1.InitStringFromManaged(&strings[0], "erste");
            Module1.InitStringFromManaged(&strings[1], "zweite");
            // StringArray holds two pointers, one to the first AString and one past the last. For
            // this two-element array, strings + 2 marks the end.
            StringArray array;
            ((AString**)&array)[0] = strings;
            ((AString**)&array)[1] = strings + 2;
            IList<string> list = null;
            Module1.ConvertStringListToManaged(&array, ref list);
            Assert.Equal(new[] { "erste", "zweite" }, list);
            // The test created both strings, so it destroys them itself once the list has been
            // compared.
            Module1.DestroyString(&strings[0]);
            Module1.DestroyString(&strings[1]);
        }

        [Fact]
        public void ANullArgumentFollowsItsParameter()
        {
            // 0x10 is a non-null marker that is never dereferenced, and it shows whether a
            // conversion wrote to filter. With no parameter, a null proxy leaves the output
            // untouched.
            PointCloudFilter* sentinel = (PointCloudFilter*)0x10;
            PointCloudFilter* filter = sentinel;
            Module1.ConvertFilterToNative(null, &filter, null);
            Assert.True(filter == sentinel);
            // With AllowNull the conversion writes a null pointer instead.
            Module1.ConvertFilterToNative(null, &filter, allowNull);
            Assert.True(filter == null);
            // DisallowNull throws before writing, so even a null output pointer is safe to pass.
            // ParamName comes from the parameter, which here is "filter".
            ArgumentNullExceptionProxy refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertFilterToNative(null, null, disallowNull));
            Assert.Equal("filter", refused.ParamName);

            AString text;
            *(long*)&text = 0x10;
            string none = null;
            Module1.ConvertStringToNative(ref none, &text, null);
            // Strings follow the same rule: no parameter leaves the marker at 0x10, and AllowNull
            // writes 0.
            Assert.Equal(0x10L, *(long*)&text);
            Module1.ConvertStringToNative(ref none, &text, allowNull);
            Assert.Equal(0L, *(long*)&text);
            // These overloads take a trailing argument left at default, and under DisallowNull
            // they too must reject null before touching the null output.
            Assert.Equal("filter", Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertStringToNative(null, null, disallowNull, default)).ParamName);
            Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertElementIdToNative(null, null, disallowNull, default));
            Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertXyzToNative(null, null, disallowNull, default));
            OutlineProxy noOutline = null;
            Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertOutlineRefToNative(ref noOutline, null, disallowNull));
        }

        [Fact]
        public void AnOwnerSlotsObjectMovesToItsProxyOnce()
        {
            void* obj = Host.CreateObject();
            ProxyLink* watch = Host.Watch(obj);
            PointCloudFilterOwner slot;
            *(void**)&slot = obj;
            PointCloudFilterProxy owner = null;
            // Converting an owner slot moves its object into the proxy and clears the slot to 0,
            // so ownership passes only once.
            Module1.ConvertOwnedFilterToManaged(&slot, ref owner);
            Assert.Equal(0L, *(long*)&slot);
            PointCloudFilterProxy again = owner;
            Module1.ConvertOwnedFilterToManaged(&slot, ref again);
            // The now-empty slot yields null, which overwrites the earlier reference held in
            // again.
            Assert.Null(again);
            Assert.True(owner.getNativeObjectAsPointCloudFilter() == (PointCloudFilter*)obj);
            owner.Dispose();
            // Disposing the owning proxy destroys the object, so the watch reports it dead.
            Assert.False(Host.IsAlive(watch));
            Host.Unwatch(watch);

            PointIteratorOwner iteratorSlot;
            *(void**)&iteratorSlot = Host.CreateObject();
            PointIteratorProxy iterator = null;
            Module1.ConvertOwnedIteratorToManaged(&iteratorSlot, ref iterator);
            Assert.Equal(0L, *(long*)&iteratorSlot);
            Assert.True(iterator.IsValidObject);
            iterator.Dispose();
        }

        [Fact]
        public void AFilterPointerIsBorrowed()
        {
            void* obj = Host.CreateObject();
            PointCloudFilterProxy proxy = null;
            Module1.ConvertFilterToManaged((PointCloudFilter*)obj, ref proxy);
            proxy.Dispose();
            // A borrowed proxy leaves the object alone on Dispose, so the count stays at 1 and the
            // test destroys the object itself below.
            Assert.Equal(1L, Host.References(obj));
            PointCloudFilterProxy none = proxy;
            Module1.ConvertFilterToManaged((PointCloudFilter*)null, ref none);
            // A null pointer gives a null proxy, which replaces the one that none held.
            Assert.Null(none);
            Host.Destroy(obj);
        }

        /// <summary>
        /// NoInlining keeps the proxy in this frame only. Once the method returns, nothing live
        /// refers to the proxy and the collector can finalize it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ProxyLink* ConvertOutlineAndDropItsProxy(double* corners)
        {
            OutlineProxy outline = null;
            Module1.ConvertOutlineToManaged((Outline*)corners, ref outline);
            return Host.Watch(outline.getNativeObjectAsOutline());
        }

        [Fact]
        public void AnOutlineIsCopiedIntoItsProxy()
        {
            double* corners = stackalloc double[] { 0, 1, 2, 3, 4, 5 };
            OutlineProxy outline = null;
            Module1.ConvertOutlineToManaged((Outline*)corners, ref outline);
            Outline* copy = null;
            Module1.ConvertOutlineRefToNative(ref outline, &copy, null);
            // The proxy keeps its own copy of the six doubles, so the pointer it hands out differs
            // from corners.
            Assert.True(copy != (Outline*)corners);
            Assert.Equal(new double[] { 0, 1, 2, 3, 4, 5 }, new ReadOnlySpan<double>(copy, 6).ToArray());
            ProxyLink* watch = Host.Watch(copy);
            outline.Dispose();
            // Disposing the proxy releases that copy.
            Assert.False(Host.IsAlive(watch));
            Host.Unwatch(watch);

            // A proxy dropped undisposed releases its copy when it is finalized.
            watch = ConvertOutlineAndDropItsProxy(corners);
            GC.Collect();
            // Waiting here lets the dropped proxy's finalizer run before the watch is read.
            GC.WaitForPendingFinalizers();
            Assert.False(Host.IsAlive(watch));
            Host.Unwatch(watch);
        }
    }
}
