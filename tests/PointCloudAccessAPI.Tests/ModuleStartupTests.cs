/*
 * Drives the module's load and unload lifecycle through its process-wide state: the exit lists,
 * the bridge creators' registrations, the stored lock object and the module reference count.
 * Unloading runs each exit list once, last entry first, and clears that state; StartModule
 * rebuilds it. Every test that unloads starts the module again before it ends, so the next test
 * finds it loaded. Exit list bounds and entries are stored encoded, so they are read through
 * DecodePointer and written through EncodePointer.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Xunit;

// The tests share the module's process-wide state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PointCloudAccessAPI.Tests
{
    public unsafe class ModuleStartupTests
    {
        /// <summary>
        /// Shared by the recording functions and cleared at the start of the test that reads it.
        /// </summary>
        private static readonly List<string> calls = new List<string>();

        private static void RecordFirst() => calls.Add("first");

        private static void RecordOther() => calls.Add("other");

        private static void ThrowFromExitList() => throw new System.InvalidOperationException("exit entry failed");

        /// <summary>
        /// Appends one entry at the decoded end of the app-domain exit list. It stores the encoded
        /// entry there, then stores the encoded end + 1 as the new end.
        /// </summary>
        private static void AddAppDomainExitEntry(delegate*<void> entry)
        {
            delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(Module1.__onexitend_app_domain);
            *end = (delegate*<void>)Module1.EncodePointer((void*)entry);
            Module1.__onexitend_app_domain = (delegate*<void>*)Module1.EncodePointer(end + 1);
        }

        private static void Unload()
        {
            Module1.OnAppDomainUnload(null, EventArgs.Empty);
            Assert.False(Module1.IsModuleLoaded());
        }

        [Fact]
        public void ModuleStartsWhenTheLibraryLoads()
        {
            // After loading, each bridge creator is registered, and the process exit list holds
            // exactly one entry, ReleaseClassFactoriesAtExit.
            Assert.True(Module1.IsModuleLoaded());
            Assert.NotNull(IPointSetIteratorBridgeCreator.registered);
            Assert.NotNull(IPointCloudAccessBridgeCreator.registered);
            Assert.NotNull(IPointCloudEngineBridgeCreator.registered);
            delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(Module1.exitListBegin);
            delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(Module1.exitListEnd);
            Assert.Equal(1, (int)(end - begin));
            // Function pointers are compared as nint after decoding the stored entry.
            Assert.Equal((nint)(delegate*<void>)&Module1.ReleaseClassFactoriesAtExit, (nint)Module1.DecodePointer((void*)*begin));
        }

        [Fact]
        public void UnloadRunsEachExitListOnceLastFirst_AndALaterLoadStartsAgain()
        {
            calls.Clear();
            // 41 registrations join the one existing entry, making 42 entries, after which
            // exitListSize reads 64.
            Module1._atexit_m(&RecordFirst);
            for (int i = 0; i < 40; i++)
            {
                Module1._atexit_m(&RecordOther);
            }
            Assert.Equal(64UL, Module1.exitListSize);
            AddAppDomainExitEntry(&RecordOther);

            Unload();
            // A second unload runs nothing again, so the count below stays at 42.
            Module1.OnAppDomainUnload(null, EventArgs.Empty);

            // 41 recorded process entries plus 1 app-domain entry give 42 calls. "first" was
            // registered earliest and so runs last, at index 41.
            Assert.Equal(42, calls.Count);
            Assert.Equal("first", calls[41]);
            Assert.Null(IPointCloudAccessBridgeCreator.registered);
            Assert.False(Module1.HasStoredValue());
            Assert.False(Module1.TryEnterStoredLock());
            Assert.Equal(0, Module1.moduleRefCount);

            // Starting again restores the loaded state and the registrations that unloading
            // cleared.
            Module1.StartModule();
            Assert.True(Module1.IsModuleLoaded());
            Assert.NotNull(IPointCloudAccessBridgeCreator.registered);
        }

        [Fact]
        public void AFailingStepSurfacesWithItsMessage_AndReleasesItsReference()
        {
            Unload();
            // The first per-process initializer is swapped for one that throws OverflowException,
            // so the start fails at its first step. The original is restored in finally.
            Action saved = Module1.perProcessInitializers[0];
            Module1.perProcessInitializers[0] = Module1.ThrowAllocationOverflow;
            try
            {
                CrtImplementationDetails.ModuleLoadException failure = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.StartModule());
                // The exact message, trailing newline included, is checked, and the original
                // exception is kept as InnerException.
                Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", failure.Message);
                Assert.IsType<OverflowException>(failure.InnerException);
                // The failed start is rolled back: the reference count is 0, the module is not
                // loaded and there is no stored value.
                Assert.Equal(0, Module1.moduleRefCount);
                Assert.False(Module1.IsModuleLoaded());
                Assert.False(Module1.HasStoredValue());
            }
            finally
            {
                Module1.perProcessInitializers[0] = saved;
                Module1.StartModule();
            }
            Assert.True(Module1.IsModuleLoaded());
        }

        [Fact]
        public void AFailureWhileReleasingCarriesBothExceptions()
        {
            Unload();
            // Builds an app-domain exit list holding a single throwing entry, and sets the
            // reference count to 1 as if the module were loaded.
            Module1._initatexit_app_domain();
            AddAppDomainExitEntry(&ThrowFromExitList);
            Module1.moduleRefCount = 1;
            CrtImplementationDetails.LanguageSupport* support = stackalloc CrtImplementationDetails.LanguageSupport[1];
            Module1.CreateLanguageSupportHandle(support);
            System.Exception primary = new System.Exception("load failed");
            try
            {
                // Releasing while handling primary runs the throwing entry. The result keeps
                // primary as InnerException and the exit-list failure as NestedException, and the
                // count still reaches 0.
                CrtImplementationDetails.ModuleLoadExceptionHandlerException failure = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ReleaseAfterException(support, primary));
                Assert.Same(primary, failure.InnerException);
                Assert.Equal("exit entry failed", failure.NestedException.Message);
                Assert.Equal(0, Module1.moduleRefCount);
            }
            finally
            {
                // Cleanup order: free the support handle, finish the unload, then start the module
                // again.
                Module1.DestroyLanguageSupportHandle(support);
                Module1.FinishModuleUnload();
                Module1.StartModule();
            }
            Assert.True(Module1.IsModuleLoaded());
        }
    }
}
