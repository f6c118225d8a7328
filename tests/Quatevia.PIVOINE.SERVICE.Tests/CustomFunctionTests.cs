/*
 * Tests CustomFunction's birth-date check and its lookup of diagnosis codes in reference files,
 * which are written to temp files and deleted afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Quatevia.PIVOINE.SERVICE.Tests
{
    /// <summary>
    /// Contrôle des dates de naissance et recherche des diagnostics
    /// </summary>
    public class CustomFunctionTests
    {
        [Fact]
        public void CtlDatePsy_AccepteUneDateReelleEtRefuseUnTexte()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Fixes the current culture to French, restored in finally, so the checks of
            // eight-digit day-month-year strings do not depend on the machine's settings.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                CustomFunction fonction = new CustomFunction();
                Assert.True(fonction.CtlDatePsy("27081974"));
                // 31 February does not exist, so a well-formed but impossible date is refused.
                Assert.False(fonction.CtlDatePsy("31021974"));
                Assert.False(fonction.CtlDatePsy("naissance"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ExistDiag_TrouveLesCodesDeLaTableDeReference()
        {
            string table = Path.GetTempFileName();
            string autre = Path.GetTempFileName();
            File.WriteAllLines(table, new[] { "F200", "F321" });
            File.WriteAllLines(autre, new[] { "Z999" });
            CustomFunction fonction = new CustomFunction();
            try
            {
                Assert.True(fonction.ExistDiag("F321", table));
                Assert.False(fonction.ExistDiag("Z999", table));
                // Only whole codes match: a prefix such as F32 or a fragment such as 20 is
                // refused.
                Assert.False(fonction.ExistDiag("F32", table));
                Assert.False(fonction.ExistDiag("20", table));
                // Another instance reads another file, then the first instance is checked again:
                // each answer must come from the file passed in that call.
                Assert.True(new CustomFunction().ExistDiag("Z999", autre));
                Assert.True(fonction.ExistDiag("F200", table));
                Assert.False(fonction.ExistDiag("Z999", table));
                fonction.FreeRes();
            }
            finally
            {
                File.Delete(table);
                File.Delete(autre);
            }
        }
    }
}
