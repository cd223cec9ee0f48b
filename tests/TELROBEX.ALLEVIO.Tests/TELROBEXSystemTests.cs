/*
 * Checks two helpers from the system and security namespaces: tolerant floating-point comparisons
 * in RealExtension, and the round trip of Cryptography's string encryption.
 */
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.Secure.Access;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    public class TELROBEXSystemTests
    {
        [Fact]
        public void RealExtension_vergleicht_innerhalb_der_Toleranz()
        {
            RealExtension.Epsilon eps = new RealExtension.Epsilon(0.01);
            // With a tolerance of 0.01, a difference of 0.005 counts as equal, but a difference of
            // 0.02 does not.
            Assert.True(RealExtension.EQ(1.0, 1.005, eps));
            Assert.False(RealExtension.EQ(1.0, 1.02, eps));
            // The default tolerance absorbs the rounding error that makes 0.1 + 0.2 differ from
            // 0.3 in binary floating point.
            Assert.True((0.1 + 0.2).EQ(0.3));
            Assert.True(0.3000001.NE(0.3));
            // 1e-10 counts as equal to zero under the default tolerance, so it is not greater,
            // while 0.01 is.
            Assert.True(0.0000000001.GT(0) == false && 0.01.GT(0));
            Assert.True((-0.5).LT(0) && !(0.1 + 0.2 - 0.3).LT(0));
        }

        [Fact]
        public void Cryptography_gibt_den_Klartext_zurueck_und_speichert_ihn_nicht_lesbar()
        {
            string verschluesselt = Cryptography.EncryptString("geheimes Passwort");
            Assert.NotEqual("geheimes Passwort", verschluesselt);
            Assert.DoesNotContain("geheim", verschluesselt);
            Assert.Equal("geheimes Passwort", Cryptography.DecryptString(verschluesselt));
            // Encrypting the same text twice gives different outputs, so ciphertexts cannot be
            // compared with each other to test whether their plaintexts are equal.
            Assert.NotEqual(verschluesselt, Cryptography.EncryptString("geheimes Passwort"));
        }
    }
}
