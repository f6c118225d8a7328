/*
 * Checks that GetIPPCrypt turns an IPP into sixteen digits or upper-case letters, identical across
 * instances and different for a neighbouring IPP.
 */
using System.Linq;
using Xunit;

namespace Quatevia.PIVOINE.SERVICE.Tests
{
    /// <summary>
    /// Cryptage d'une IPP
    /// </summary>
    public class CryptIPPTests
    {
        [Fact]
        public void GetIPPCrypt_DonneSeizeCaracteresDuDictionnaireStablesParIPP()
        {
            CryptIPP crypt = new CryptIPP();

            string ipp = crypt.GetIPPCrypt("0001234567");

            Assert.Equal(16, ipp.Length);
            Assert.True(ipp.All(c => char.IsDigit(c) || char.IsUpper(c)));
            // A fresh instance must give the same result, so no per-instance state may enter it.
            Assert.Equal(ipp, new CryptIPP().GetIPPCrypt("0001234567"));
            Assert.NotEqual(ipp, crypt.GetIPPCrypt("0001234568"));
        }
    }
}
