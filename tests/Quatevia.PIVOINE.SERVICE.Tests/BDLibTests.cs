/*
 * Exercises BDLib against throwaway database files: each test instance gets two GUID-named paths
 * under the temp folder, and Dispose deletes them afterwards. The Jet provider string only carries
 * the path, because the Data Source part names the file that the OleDb replacement opens with
 * SQLite.
 */
using System;
using System.Data;
using System.IO;
using QUATEVIA.API.PP.UTILS.BD;
using Xunit;

namespace Quatevia.PIVOINE.SERVICE.Tests
{
    /// <summary>
    /// Accès à la base par BDLib
    /// </summary>
    public class BDLibTests : IDisposable
    {
        private readonly string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private readonly string autre = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public void Dispose()
        {
            File.Delete(fichier);
            File.Delete(autre);
        }

        [Fact]
        public void Requetes_CreentInserentEtLisentLesLignes()
        {
            BDLib bd = new BDLib("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fichier);
            bd.doREQ_ACT("CREATE TABLE RIM_FIX (IPP TEXT, DATNAISS TEXT)");
            bd.doREQ_ACT("INSERT INTO RIM_FIX VALUES ('1', '27081974')");
            bd.doREQ_ACT("INSERT INTO RIM_FIX VALUES ('2', '01011950')");
            // Writes to a separate database, so the count below must still see only the two rows
            // inserted here.
            new BDLib("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + autre).doREQ_ACT("CREATE TABLE AUTRE (IPP TEXT)");

            Assert.Equal(2, Convert.ToInt32(bd.doREQ_SEL("SELECT COUNT(*) FROM RIM_FIX")));
            DataTable table = bd.doREQ_SEL_DT("SELECT * FROM RIM_FIX ORDER BY IPP", "RIM_FIX");
            // ORDER BY IPP puts the row with IPP '1' first.
            Assert.Equal("27081974", table.Rows[0]["DATNAISS"]);
            DataSet donnees = bd.doREQ_SEL_DS("SELECT IPP FROM RIM_FIX WHERE IPP = '2'", "SEL");
            Assert.Equal("2", donnees.Tables["SEL"].Rows[0]["IPP"]);
            Assert.Single(donnees.Tables["SEL"].Rows);
        }

        [Fact]
        public void RequeteErronee_LeveBDLibException()
        {
            BDLib bd = new BDLib("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fichier);
            // Each query touches a table absent from the fresh file, and each access method must
            // wrap the failure in BDLibException.
            Assert.Throws<BDLibException>(() => bd.doREQ_SEL("SELECT COUNT(*) FROM ABSENTE"));
            Assert.Throws<BDLibException>(() => bd.doREQ_ACT("INSERT INTO ABSENTE VALUES (1)"));
            Assert.Throws<BDLibException>(() => bd.doREQ_SEL_DT("SELECT * FROM ABSENTE", "ABSENTE"));
        }
    }
}
