/*
 * Checks user management, certificate lookup and licensing on a SmartApi that Vehicle.Start starts
 * over an empty vehicle description. Each test gets its own instance. Failures are expected as
 * SdaException.
 */
using System.Linq;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaUsersTests
    {
        [Fact]
        public void UsersLogInWithTheirPasswordOnly()
        {
            SmartApi api = Vehicle.Start("");
            api.AddUser("alice", "pw1", UserRights.SuperUser);
            api.AddUser("bob", "pw2", 0);
            // UpdateUser renames bob to carol and replaces both the password and the rights. Once
            // alice is removed, carol with SuperUser is the only user left.
            api.UpdateUser("bob", "carol", "pw3", UserRights.SuperUser);
            api.RemoveUser("alice");
            Assert.Equal(new[] { ("carol", UserRights.SuperUser) }, api.GetUsers().Select(u => (u.Username, u.Rights)));
            // pw2 was bob's password before the update, so the login must fail. A failed login
            // also leaves ThirdPartyLogin false for carol.
            Assert.Throws<SdaException>(() => api.LogIn(new LogInOutConfig { Username = "carol", Password = "pw2" }));
            Assert.False(api.ThirdPartyLogin("carol"));
            api.LogIn(new LogInOutConfig { Username = "carol", Password = "pw3" });
            // ThirdPartyLogin turns true only after a successful LogIn with the password set by
            // UpdateUser.
            Assert.True(api.ThirdPartyLogin("carol"));
            Assert.Equal("http://localhost/login?client_id=carol", api.GetThirdPartyLoginUrl("carol"));
            api.LogOut(new LogInOutConfig { Username = "carol" });
            // Once carol has logged out, a LogOut with no username is expected to throw.
            Assert.Throws<SdaException>(() => api.LogOut(new LogInOutConfig()));
            // Server user management starts off false, and SetServerUserManagement(true) switches
            // it on.
            Assert.False(api.GetServerUserManagement());
            api.SetServerUserManagement(true);
            Assert.True(api.GetServerUserManagement());
        }

        [Fact]
        public void CertificatesAreFoundByKeyAndById()
        {
            SmartApi api = Vehicle.Start("");
            // The certificate comes back as text with one field per line. The test relies on its
            // id= and ski= lines.
            string certificate = api.CreateCertificateFromCSR("client1", "KEY-A", "P-1", "AKI9", "first", "HW-1");
            Assert.Equal(certificate, api.GetCertificateByPublicKey("client1", "KEY-A", "P-1", ""));
            // Takes the single line starting with id= and drops its three-character prefix; a line
            // id=7 would give 7.
            string id = certificate.Split('\n').Single(l => l.StartsWith("id=")).Substring(3);
            string[] chain = api.GetCertificateChainById("client1", id, "");
            Assert.Equal(certificate, chain[0]);
            // The second chain entry carries AKI9, the fourth CreateCertificateFromCSR argument,
            // as its ski line.
            Assert.Contains("\nski=AKI9\n", chain[1]);
            // Lookup is scoped by client, so the same key under client2 throws.
            Assert.Throws<SdaException>(() => api.GetCertificateByPublicKey("client2", "KEY-A", "", ""));
        }

        [Fact]
        public void LicenceIsAlwaysRefused()
        {
            SmartApi api = Vehicle.Start("");
            // SendLicense refuses any input, and the error code must be NotLicensed.
            SdaException e = Assert.Throws<SdaException>(() => api.SendLicense(new byte[] { 1, 2, 3 }));
            Assert.Equal(ErrorCode.NotLicensed, e.Error.Code);
        }
    }
}
