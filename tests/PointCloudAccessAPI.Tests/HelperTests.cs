/*
 * Exercises the module's low-level helpers directly through raw pointers. It covers byte and
 * character buffer allocation with its alignment and overflow rules, small arithmetic and HRESULT
 * helpers, boxes that each own a separate GC handle, handle transfer, the nesting scope around the
 * stored lock object, and how host exception kinds map to error codes. Every allocation is
 * released through its matching call with the same size or capacity, and every init is paired with
 * a free, so no test leaves memory or handles behind.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace PointCloudAccessAPI.Tests
{
    public unsafe class HelperTests
    {
        [Fact]
        public void AllocateBytesPairsWithDeallocateBytes()
        {
            // A zero-byte request yields null, and freeing null with size zero is accepted, so
            // callers can pair the two calls without treating empty blocks specially.
            Assert.True(Module1.AllocateBytes(0UL) == null);
            Module1.DeallocateBytes(null, 0UL);
            // 10 stays below the 4096-byte threshold, 4096 is the first size that must come back
            // aligned, and 10000 checks a size well past it.
            foreach (ulong size in new ulong[] { 10UL, 4096UL, 10000UL })
            {
                byte* block = (byte*)Module1.AllocateBytes(size);
                Assert.True(block != null);
                if (size >= 4096UL)
                {
                    Assert.Equal(0UL, (ulong)block % Module1.BigAllocationAlignment);
                }
                // Writing every byte confirms the block really spans the requested size.
                // DeallocateBytes then receives the same size the block was allocated with, which
                // keeps the pair matched.
                new Span<byte>(block, (int)size).Fill(0xAB);
                Module1.DeallocateBytes(block, size);
            }
        }

        [Fact]
        public void CapacityAllocationsLeaveRoomForTheTerminator()
        {
            // A capacity of 4095 chars, or of 2047 wide chars, needs 4096 bytes with its terminator:
            // the first block that takes the aligned path.
            ulong capacity = 4095UL;
            // The capacity is passed by pointer, so the allocator can write back the capacity it
            // gave. Here it must come back unchanged as 4095.
            sbyte* chars = Module1.AllocateCharsForCapacity(null, &capacity);
            Assert.Equal(4095UL, capacity);
            Assert.Equal(0UL, (ulong)chars % Module1.BigAllocationAlignment);
            // The buffer is freed with the capacity that was asked for, not with a byte count.
            Module1.FreeCharBuffer(null, chars, capacity);

            ulong wideCapacity = 2047UL;
            // 2047 wide chars plus the terminator make 2048 chars, which at 2 bytes each is 4096
            // bytes and lands exactly on the aligned path.
            char* wide = Module1.AllocateWideCharsForCapacity(null, &wideCapacity);
            Assert.Equal(2047UL, wideCapacity);
            Assert.Equal(0UL, (ulong)wide % Module1.BigAllocationAlignment);
            Module1.FreeWideBuffer(null, wide, wideCapacity);

            // Capacity long.MaxValue plus its terminator is 2^63 wide chars. At 2 bytes each that
            // is 2^64 bytes, which does not fit in a ulong.
            ulong* tooMany = stackalloc ulong[] { (ulong)long.MaxValue };
            // A pointer cannot be converted to object, so the result is cast to IntPtr to give the
            // lambda a value Assert.Throws can accept.
            Assert.Throws<OverflowException>(() => (IntPtr)Module1.AllocateWideCharsForCapacity(null, tooMany));
            // A count of 2^63 wide chars doubles to 2^64 bytes and overflows.
            Assert.Throws<OverflowException>(() => (IntPtr)Module1.AllocateWideCount(null, (ulong)long.MaxValue + 1UL));
            // long.MaxValue still throws, even though its doubled byte count, ulong.MaxValue - 1,
            // fits in a ulong, as the next assertion shows.
            Assert.Throws<OverflowException>(() => (IntPtr)Module1.AllocateWideCount(null, (ulong)long.MaxValue));
            // Worked value: (2^63 - 1) * 2 = 2^64 - 2, which is ulong.MaxValue - 1.
            Assert.Equal(ulong.MaxValue - 1UL, Module1.ComputeByteCount((ulong)long.MaxValue));
        }

        [Fact]
        public void ArithmeticHelpers()
        {
            // AlignSize rounds up to the next multiple of the alignment: 13 becomes 16, and an
            // already aligned 16 stays 16.
            Assert.Equal(16, Module1.AlignSize(13, 8U));
            Assert.Equal(16, Module1.AlignSize(16, 8U));
            ulong left = 5UL, right = 5UL, bigger = 9UL;
            // MaxOf and MinOf return a pointer to one of their arguments, not a value. Both 5s
            // give a tie, and both helpers then return the first argument, so comparing addresses
            // shows which one was picked.
            Assert.True(Module1.MaxOf(&left, &right) == &left);
            Assert.True(Module1.MinOf(&left, &right) == &left);
            Assert.True(Module1.MaxOf(&left, &bigger) == &bigger);
            Assert.True(Module1.MinOf(&bigger, &left) == &left);
            // This follows the standard HRESULT_FROM_WIN32 rule, (code & 0xFFFF) | 0x70000 |
            // 0x80000000, so 5 becomes 0x80070005. Zero stays zero, and a value that is already
            // negative as an int, such as 0x8000FFFF, passes through unchanged.
            Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5U));
            Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0U));
            Assert.Equal(unchecked((int)0x8000FFFF), Module1.HRESULT_FROM_WIN32(0x8000FFFFU));
        }

        [Fact]
        public void GcHandleBoxesOwnTheirOwnHandles()
        {
            // The first eight bytes of each box hold the handle value, so reading the box as a
            // long shows the handle. The assertion on the copy turns that value back into a
            // GCHandle.
            APIUnmanagedBoxes.UnmanagedBox8 box, copy;
            Module1.InitUnmanagedBox(&box, typeof(string));
            // Initialising from another box allocates a separate handle to the same target rather
            // than sharing one, which is why the two stored values differ.
            Module1.InitUnmanagedBox(&copy, &box);
            Assert.NotEqual(*(long*)&box, *(long*)&copy);
            // Releasing one box zeroes it and leaves the copy's handle alive, still pointing at
            // typeof(string).
            APIUnmanagedBoxes.UnmanagedBox8.ReleaseStorage(&box);
            Assert.Equal(0L, *(long*)&box);
            Assert.Same(typeof(string), GCHandle.FromIntPtr(new IntPtr(*(long*)&copy)).Target);
            // A null destination is passed here, and the call must complete without throwing.
            APIUnmanagedBoxes.UnmanagedBox8.CopyStorage(null, &copy);
            Module1.DestroyUnmanagedBox(&copy);

            object target = new object();
            GcHandleBox handle, other;
            Module1.InitGcHandle(&handle, target);
            // GcHandleBox follows the same rule: the second box gets its own handle, so freeing
            // the first leaves the target reachable through the second.
            Module1.InitGcHandle(&other, &handle);
            Module1.FreeGcHandle(&handle);
            Assert.Equal(0L, *(long*)&handle);
            Assert.Same(target, Module1.GetGcHandleTarget(&other));
            Module1.FreeGcHandle(&other);

            ModuleErrorMessage error;
            Module1.CreateModuleErrorHandle(&error);
            // A fresh error handle has no message, so the getter returns null until a message is
            // set. Freeing the handle zeroes its slot.
            Assert.Null(Module1.GetModuleErrorMessage(&error));
            Module1.SetModuleErrorMessage(&error, "failed");
            Assert.Equal("failed", Module1.GetModuleErrorMessage(&error));
            Module1.FreeModuleErrorHandle(&error);
            Assert.Equal(0L, *(long*)&error);
        }

        [Fact]
        public void HandlesMoveAndDetach()
        {
            // An arbitrary non-null address, used only to compare pointers.
            void* value = (void*)0x40;
            // Two adjacent long slots give each CHandle pointer-sized storage on the stack.
            long* slots = stackalloc long[2];
            ATL.CHandle* source = (ATL.CHandle*)slots;
            ATL.CHandle* target = (ATL.CHandle*)(slots + 1);
            Module1.AttachHandle(source, value);
            // The move hands the value to the target and nulls the source, so only one holder has
            // it.
            Module1.MoveHandle(target, source);
            Assert.True(*(void**)source == null);
            // Detach returns the held value and clears the holder.
            Assert.True(Module1.DetachHandle(target) == value);
            Assert.True(*(void**)target == null);
        }

        [Fact]
        public void NestedScopesShareOneStoredLock()
        {
            // nestingDepth is process-wide, so the current value is taken as a baseline rather
            // than assumed to be zero.
            int depth = Module1.nestingDepth;
            Assert.True(Module1.EnsureStoredValue());
            Assert.Equal(depth + 1, Module1.nestingDepth);
            // The lock is the monitor of the stored object. Monitor.IsEntered shows it is held by
            // this thread after entry and released after exit.
            Assert.True(Module1.TryEnterStoredLock());
            Assert.True(Monitor.IsEntered(Module1.GetStoredObject()));
            Assert.True(Module1.TryExitStoredLock());
            Assert.False(Monitor.IsEntered(Module1.GetStoredObject()));
            // Ending the scope restores the depth but keeps the stored value.
            Module1.EndNestingScope();
            Assert.Equal(depth, Module1.nestingDepth);
            Assert.True(Module1.HasStoredValue());
        }

        [Fact]
        public void HostExceptionsGiveTheirErrorCodes()
        {
            // A null exception is passed throughout, so each code depends only on which getter is
            // called. Several kinds fall back to GenericError.
            Assert.Equal(Err.GenericError, Module1.GetRevitServerErrorCode(null));
            Assert.Equal(Err.RevitServerCommunication, Module1.GetCommunicationErrorCode(null));
            Assert.Equal(Err.RevitServerLowDiskSpace, Module1.GetLowDiskSpaceErrorCode(null));
            Assert.Equal(Err.RevitServerUnauthorized, Module1.GetUnauthorizedErrorCode(null));
            Assert.Equal(Err.RevitServerUnauthenticatedUser, Module1.GetUnauthenticatedErrorCode(null));
            Assert.Equal(Err.CollaborationNotAvailable, Module1.GetCollaborationUnavailableErrorCode(null));
            Assert.Equal(Err.ModelAlreadyExists, Module1.GetModelExistsErrorCode(null));
            Assert.Equal(Err.ModelNameBreaksConvention, Module1.GetModelNameErrorCode(null));
            Assert.Equal(Err.GenericError, Module1.GetCentralModelErrorCode(null));
            Assert.Equal(Err.GenericError, Module1.GetServerModelCorruptedErrorCode(null));
            Assert.Equal(Err.CentralFileCommunication, Module1.GetCentralFileCommunicationErrorCode(null));
            Assert.Equal(Err.CentralModelAccessDenied, Module1.GetAccessDeniedErrorCode(null));
            Assert.Equal(Err.CentralModelContention, Module1.GetContentionErrorCode(null));
            Assert.Equal(Err.CheckoutElementsRequestTooLarge, Module1.GetCheckoutTooLargeErrorCode(null));
            Assert.Equal(Err.CentralModelIncompatibleOverwritten, Module1.GetIncompatibleOverwrittenErrorCode(null));
            Assert.Equal(Err.CentralModelIsOldVersion, Module1.GetOldVersionErrorCode(null));
            Assert.Equal(Err.CentralModelMissing, Module1.GetModelMissingErrorCode(null));
            Assert.Equal(Err.CentralModelHasNewVersion, Module1.GetNewVersionErrorCode(null));
            // This getter gives the same code as GetModelExistsErrorCode.
            Assert.Equal(Err.ModelAlreadyExists, Module1.GetAlreadyExistsErrorCode(null));
        }
    }
}
