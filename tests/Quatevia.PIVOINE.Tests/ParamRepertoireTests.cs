/*
 * Tests the static ParamRepertoire helpers that check, save, copy, export and import the working
 * and backup directory settings. Each test works in its own new folder. Saved values are read back
 * through a new Settings instance, which loads from storage, while Settings.Default keeps what it
 * held in memory. Export and import are tested as a pair: an exported file must bring back the
 * saved paths, and a file that is not an export must be refused without changing them.
 */
using System.IO;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Répertoires de travail et de sauvegarde : choix, enregistrement, copie, export et import
    /// </summary>
    public class ParamRepertoireTests
    {
        private readonly string dossier = Environnement.NouveauDossier();

        [Fact]
        public void Parcourir_AccepteUnRepertoireOuvertEnEcriture()
        {
            Assert.True(ParamRepertoire.VerifAuthorisationRep(dossier));
            // The write check must leave the folder empty, so any probe file it creates has to be
            // removed again.
            Assert.Empty(Directory.GetFiles(dossier));
            Assert.False(ParamRepertoire.VerifAuthorisationRep(Path.Combine(dossier, "absent")));
        }

        [Fact]
        public void Valider_EnregistreLesRepertoiresEtCopieLAncienTravail()
        {
            string demarrage = Settings.Default.RepertoireTravail;
            ParamRepertoire.SaveParamRepertoire(dossier, dossier + "/sauvegarde");

            Assert.Equal(dossier, new Settings().RepertoireTravail);
            Assert.Equal(dossier + "/sauvegarde", new Settings().RepertoireSauvegarde);
            // Settings.Default still holds its startup value, so the save goes to storage without
            // updating the in-memory default instance.
            Assert.Equal(demarrage, Settings.Default.RepertoireTravail);

            // Creating "ancien/sous" builds both levels; Parent gives "ancien", so the copy below
            // must handle a file at the top and one in a subfolder.
            string ancien = Directory.CreateDirectory(Path.Combine(dossier, "ancien", "sous")).Parent.FullName;
            File.WriteAllText(Path.Combine(ancien, "a.txt"), "a");
            File.WriteAllText(Path.Combine(ancien, "sous", "b.txt"), "b");
            ParamRepertoire.CopierVersRepertoire(ancien, Path.Combine(dossier, "nouveau"));
            Assert.Equal("a", File.ReadAllText(Path.Combine(dossier, "nouveau", "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dossier, "nouveau", "sous", "b.txt")));
        }

        [Fact]
        public void Exporter_EcritLeFichierDansLeRepertoireChoisi()
        {
            ParamRepertoire.SaveParamRepertoire("/travail", "/sauvegarde");

            Assert.True(ParamRepertoire.ExporterParametre("export", dossier));
            // Single asserts the export wrote exactly one file in the chosen folder, and its text
            // must contain the saved backup path.
            Assert.Contains("/sauvegarde", File.ReadAllText(Assert.Single(Directory.GetFiles(dossier))));
            Assert.False(ParamRepertoire.ExporterParametre("export", Path.Combine(dossier, "absent")));
        }

        [Fact]
        public void Importer_RendLesRepertoiresDUnFichierExporte()
        {
            ParamRepertoire.SaveParamRepertoire("/travail", "/sauvegarde");
            ParamRepertoire.ExporterParametre("export", dossier);
            string fichier = Assert.Single(Directory.GetFiles(dossier));
            // The settings are overwritten before import, so the later asserts can only pass if
            // the import restores the exported values.
            ParamRepertoire.SaveParamRepertoire("/autre", "/autre");

            Assert.True(ParamRepertoire.ImporterParametre(fichier, Path.Combine(dossier, "copie")));
            Assert.Equal("/travail", new Settings().RepertoireTravail);
            Assert.Equal("/sauvegarde", new Settings().RepertoireSauvegarde);
            // The import also copies the chosen file into the target folder under the same name;
            // importing that copy must work just like the original.
            string copie = Path.Combine(dossier, "copie", Path.GetFileName(fichier));
            Assert.True(File.Exists(copie));
            ParamRepertoire.SaveParamRepertoire("/autre", "/autre");
            Assert.True(ParamRepertoire.ImporterParametre(copie, Path.Combine(dossier, "copie")));
            Assert.Equal("/travail", new Settings().RepertoireTravail);

            // Overwriting the export with plain text must make the import return false and leave
            // the previously imported working directory in place.
            File.WriteAllText(fichier, "pas un export");
            Assert.False(ParamRepertoire.ImporterParametre(fichier, Path.Combine(dossier, "copie")));
            Assert.Equal("/travail", new Settings().RepertoireTravail);
        }
    }
}
