using System.Linq;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    /// <summary>
    /// Checks that the secured Reset service is refused with NRC 0x33 until the vehicle is
    /// unlocked. One way is UnlockVehicle running the Login service, whose handle
    /// ReleaseVehicleUnlock revokes. The other is SendKey with a key built by KeyFor from a seed.
    /// </summary>
    public class SdaVehicleSecurityTests
    {
        private const string Car = "target Engine variant=Engine_V2\n" +
                                   "service Engine Reset response=51 secured=1\n" +
                                   "service Engine Login param=Code:0\n";

        // The stand-in's rule: each key byte is the seed byte XOR the algorithm's byte, inverted.
        private static byte[] KeyFor(byte[] seed, uint algorithm) =>
            seed.Select((b, i) => (byte)~(b ^ (byte)(algorithm >> (8 * (i % 4))))).ToArray();

        [Fact]
        public void SecuredServiceRunsOnlyWithAcceptedKeyOrUnlockHandle()
        {
            SmartApi api = Vehicle.Start(Car);
            var reset = new[] { new ServiceInput { Name = "Reset" } };
            Assert.Equal(0x33u, api.ExecuteService("Engine", reset).Single().Error.NegativeResponse.Nrc);
            UnlockResult unlock = api.UnlockVehicle("Engine", new[] { new ServiceInput { Name = "Login", Parameters = new[] { new ParameterInput { Name = "Code", Value = "42" } } } });
            Assert.Null(api.ExecuteService("Engine", reset).Single().Error);
            api.ReleaseVehicleUnlock(unlock.UnlockHandle);
            Assert.NotNull(api.ExecuteService("Engine", reset).Single().Error);

            // The raw seed is not a valid key and yields a NegativeResponse error. A fresh seed is
            // then turned into a key by KeyFor with the same algorithm 0x1234.
            byte[] seed = api.CreateSeed(0x1234, 7);
            Assert.Equal(ErrorCode.NegativeResponse, Assert.Throws<SdaException>(() => api.SendKey(seed)).Error.Code);
            api.SendKey(KeyFor(api.CreateSeed(0x1234, 7), 0x1234));
            Assert.Null(api.ExecuteService("Engine", reset).Single().Error);
            // The key unlock covers ExecuteService, but ExecuteServiceInDefaultSession still gets
            // 0x33.
            Assert.Equal(0x33u, api.ExecuteServiceInDefaultSession("Engine", reset).Single().Error.NegativeResponse.Nrc);
        }
    }
}
