/*
 * Drives DecoupRIM on small RIM files in a GUID-named temp folder that each test instance creates
 * and Dispose deletes with its contents. Each test then checks the counters, the fixed-part and
 * variable-part output files and the error journal. The record code is the part after the
 * underscore in the DecouperRPS_ or DecouperRPA_ method name, so it follows a rename of that
 * method. The input lines cover each outcome in turn: accepted, empty and ignored, too short, cut
 * after the code, too long, and unknown code.
 */
using System;
using System.IO;
using System.Linq;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.SERVICE.Tests
{
    /// <summary>
    /// Découpage des fichiers RPS et RPA en parties fixes et variables
    /// </summary>
    public class DecoupRIMTests : IDisposable
    {
        private readonly string dossier = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(dossier, true);
        }

        /// <summary>
        /// Ligne de RIM : code d'enregistrement en position 18, nombre de parties variables
        /// sur les deux caractères qui précèdent la longueur fixe, puis les parties variables
        /// </summary>
        private static string Ligne(string code, int longueurFixe, int largeurNombre, int nbVar, string finNombre = null)
        {
            // Worked example for Ligne(code, 150, 2, 2): 18 filler characters and the code are
            // padded with x to 148, the count "02" brings the fixed part to 150, and two
            // 8-character parts follow, 166 in all.
            string nombre = finNombre ?? nbVar.ToString().PadLeft(largeurNombre, '0');
            string fixe = "ipp".PadRight(18, '0') + code;
            // finNombre replaces the count text, while nbVar still decides how many parts follow.
            fixe = fixe.PadRight(longueurFixe - nombre.Length, 'x') + nombre;
            return fixe + string.Concat(Enumerable.Range(0, nbVar).Select(i => ("var" + i).PadRight(8, 'v')));
        }

        private DecoupRIM Decoupage(params string[] lignes)
        {
            File.WriteAllLines(Path.Combine(dossier, "rim.txt"), lignes);
            return new DecoupRIM { FileToProcess = Path.Combine(dossier, "rim.txt"), OutputDir = dossier, LogFile = Path.Combine(dossier, "erreurs.log") };
        }

        private string[] Sortie(string nom)
        {
            return File.ReadAllLines(Path.Combine(dossier, nom));
        }

        [Fact]
        public void DecoupRPS_EcritPartiesFixesEtVariablesEtJournaliseLesRejets()
        {
            string code = nameof(DecoupRIM.DecouperRPS_P05).Split('_')[1];
            // Has the code at position 18 but stops well before the fixed length.
            string courte = "ipp".PadRight(18, '0') + code + "court";
            DecoupRIM decoupage = Decoupage(
                Ligne(code, 150, 2, 2),
                "",
                "trop court",
                courte,
                Ligne(code, 150, 2, 2) + "en trop",
                Ligne("X99", 150, 2, 0),
                Ligne(code, 150, 2, 0, "zz"));

            decoupage.DecoupRPS();

            // Seven lines are read: the first and seventh are accepted, the empty second one is
            // ignored, and the third to sixth are rejected.
            Assert.Equal(7, decoupage.LinesRead);
            Assert.Equal(2, decoupage.LinesOk);
            Assert.Equal(4, decoupage.LinesRejected);
            Assert.Equal(1, decoupage.NbIgnore);
            // The seventh line has the count zz, no parts and exactly 150 characters, and is still
            // written out whole; each fixed part is prefixed by its 8-digit line number and
            // upper-cased.
            Assert.Equal(new[] { "00000001" + Ligne(code, 150, 2, 2).Substring(0, 150).ToUpper(), "00000007" + Ligne(code, 150, 2, 0, "zz").ToUpper() }, Sortie("fix_rps.tmp.txt"));
            // Variable parts carry the line number, a two-digit part index, then the part
            // upper-cased.
            Assert.Equal(new[] { "0000000100VAR0VVVV", "0000000101VAR1VVVV" }, Sortie("var_rps.tmp.txt"));
            string[] journal = Sortie("erreurs.log");
            Assert.Equal(8, journal.Length);
            Assert.Contains("00000003", journal[1]);
            Assert.Contains("trop court", journal[1]);
            Assert.Contains(courte, journal[3]);
            // The too-long line reports the expected 166 and the actual 173 characters.
            Assert.Contains("166", journal[4]);
            Assert.Contains("173", journal[4]);
            Assert.Contains("00000006", journal[7]);
        }

        [Fact]
        public void DecoupRPA_EcritPartiesFixesEtVariablesEtJournaliseLesRejets()
        {
            string code = nameof(DecoupRIM.DecouperRPA_P07).Split('_')[1];
            string courte = "ipp".PadRight(18, '0') + code + "court";
            DecoupRIM decoupage = Decoupage(
                Ligne(code, 91, 1, 3),
                "",
                "trop court",
                courte,
                Ligne(code, 91, 1, 1) + "x",
                Ligne("X99", 91, 1, 0));

            decoupage.DecoupRPA();

            Assert.Equal(6, decoupage.LinesRead);
            Assert.Equal(1, decoupage.LinesOk);
            Assert.Equal(4, decoupage.LinesRejected);
            Assert.Equal(1, decoupage.NbIgnore);
            // RPA lines have a 91-character fixed part and a one-digit count; the fifth line
            // reports 99 expected against 100 read.
            Assert.Equal(new[] { "00000001" + Ligne(code, 91, 1, 3).Substring(0, 91).ToUpper() }, Sortie("fix_rpa.tmp.txt"));
            Assert.Equal(new[] { "000000010VAR0VVVV", "000000011VAR1VVVV", "000000012VAR2VVVV" }, Sortie("var_rpa.tmp.txt"));
            string[] journal = Sortie("erreurs.log");
            Assert.Equal(8, journal.Length);
            Assert.Contains("trop court", journal[1]);
            Assert.Contains(courte, journal[3]);
            Assert.Contains("99", journal[4]);
            Assert.Contains("100", journal[4]);
            Assert.Contains("00000006", journal[7]);
        }

        [Fact]
        public void Decoupage_SansFichierOuSansRepertoire_LevePivoineException()
        {
            DecoupRIM decoupage = Decoupage("");
            decoupage.OutputDir = Path.Combine(dossier, "absent");
            // With the input present and the output folder missing, the failure surfaces wrapped
            // as DirectoryNotFoundException.
            Assert.IsType<DirectoryNotFoundException>(Assert.Throws<PivoineException>(() => decoupage.DecoupRPS()).InnerException);

            decoupage.FileToProcess = Path.Combine(dossier, "absent.txt");
            // With both missing, the input error comes first, so the input file is opened before
            // anything is written.
            Assert.IsType<FileNotFoundException>(Assert.Throws<PivoineException>(() => decoupage.DecoupRPA()).InnerException);
        }
    }
}
