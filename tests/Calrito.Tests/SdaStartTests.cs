/*
 * Covers the api lifecycle, lookup of an api by its handle, and the marshalling self-test. An api
 * starts Uninitialized, is Initialized after Initialize, and returns to Uninitialized after End. A
 * handle maps back to the same wrapper until that wrapper is collected.
 */
using System;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaStartTests
    {
        [Fact]
        public void StartInitializeEnd()
        {
            SmartApi api = Statics.getSmartApi();
            Assert.Equal(ApiState.Uninitialized, api.State);
            api.Initialize();
            Assert.Equal(ApiState.Initialized, api.State);
            Assert.False(string.IsNullOrEmpty(api.Version));
            api.End();
            Assert.Equal(ApiState.Uninitialized, api.State);
        }

        [Fact]
        public void RemoteConnectionByHandle()
        {
            SmartApi api = Statics.getSmartApi();
            // Lookup returns the very same instance.
            Assert.Same(api, Statics.getRemoteConnectionByHandle(api.Handle));
            // No api has the handle ulong.MaxValue, so the lookup fails with NotFound.
            SdaException e = Assert.Throws<SdaException>(() => Statics.getRemoteConnectionByHandle(ulong.MaxValue));
            Assert.Equal(ErrorCode.NotFound, e.Error.Code);
            // A collected wrapper releases its native object.
            ulong handle = new Func<ulong>(() => Statics.getSmartApi().Handle)();
            // The handle is read inside a separate delegate, so no local in this method keeps the
            // wrapper reachable while the collector and finalizers run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Throws<SdaException>(() => Statics.getRemoteConnectionByHandle(handle));
        }

        [Fact]
        public void MarshalTestPasses()
        {
            Statics.marshalTest();
            // The self-test's round-trip check is CompareTo == 0, so bytes that differ by more
            // than one must not tie.
            Assert.Equal(-1, new ConfigRecord { ConfigRecordValue = new byte[] { 1 } }.CompareTo(new ConfigRecord { ConfigRecordValue = new byte[] { 5 } }));
        }

        [Fact]
        public void MarshalTestUnknownNameThrows()
        {
            // An unknown record name is rejected with ArgumentException rather than SdaException.
            Assert.Throws<ArgumentException>(() => Statics.marshalTestSingle("NoSuchRecord"));
        }
    }
}
