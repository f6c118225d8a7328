/*
 * Tests the options window by opening a real frmOptions on a fresh folder passed as RepAncien and
 * reading its private controls through reflection. One test clears and then sets the directory
 * settings, one writes an ePOP configuration file before opening, and one clicks the close button.
 * The first two use the shared Settings.Default and configuration file, so each puts that state
 * back when it ends.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Fenêtre des options : ouverture, onglet ePOP et fermeture
    /// </summary>
    public class FrmOptionsTests
    {
        private readonly string dossier = Environnement.NouveauDossier();

        /// <summary>
        /// Reads a private instance field by name so tests can reach designer controls; a wrong
        /// name makes GetField return null and GetValue throw, and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Champ<T>(frmOptions options, string nom)
        {
            return (T)typeof(frmOptions).GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(options);
        }

        /// <summary>
        /// Show is called so the form runs its load logic before any field is read; callers own the
        /// returned form and must dispose or close it.
        /// </summary>
        private frmOptions Ouvrir()
        {
            frmOptions options = new frmOptions { RepAncien = dossier };
            options.Show();
            return options;
        }

        [Fact]
        public void Demarrage_AfficheLesRepertoiresDesParametresSinonRepAncien()
        {
            // With both settings empty the form falls back to RepAncien: working directory equals
            // it exactly, backup directory is built under it but is not the same path.
            Settings.Default.RepertoireTravail = Settings.Default.RepertoireSauvegarde = "";
            using (frmOptions options = Ouvrir())
            {
                Assert.Equal(0, Champ<TabControl>(options, "tabControl").SelectedIndex);
                Assert.Equal(dossier, Champ<TextBox>(options, "txtRepTravail").Text);
                Assert.StartsWith(dossier, Champ<TextBox>(options, "txtRepSauvegarde").Text);
                Assert.NotEqual(dossier, Champ<TextBox>(options, "txtRepSauvegarde").Text);
            }

            Settings.Default.RepertoireTravail = "/travail";
            Settings.Default.RepertoireSauvegarde = "/sauvegarde";
            try
            {
                using (frmOptions options = Ouvrir())
                {
                    Assert.Equal("/travail", Champ<TextBox>(options, "txtRepTravail").Text);
                    Assert.Equal("/sauvegarde", Champ<TextBox>(options, "txtRepSauvegarde").Text);
                }
            }
            finally
            {
                // Reload discards the in-memory values set above and reads the persisted ones
                // back, so later tests do not see "/travail" and "/sauvegarde".
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void OngletEPop_AfficheLesParametresEnregistres()
        {
            ConfigurationInterface saisie = new ConfigurationInterface();
            saisie.Configuration = new EPOPClientConfiguration { EpopServerIP = "localhost", EpopServerPort = 4000, UseProxy = true, ProxyPassword = "secret" };
            saisie.ConfigurationToFile();

            using (frmOptions options = Ouvrir())
            {
                ConfigurationInterface ecran = Champ<ConfigurationInterface>(options, "ciParamEpop");
                // The configuration object is replaced with an empty one before
                // ConfigurationFromScreen, so every asserted value must come from the controls the
                // form filled from the file, not from a leftover object.
                ecran.Configuration = new EPOPClientConfiguration();
                ecran.ConfigurationFromScreen();
                Assert.Equal("localhost", ecran.Configuration.EpopServerIP);
                Assert.Equal(4000, ecran.Configuration.EpopServerPort);
                Assert.True(ecran.Configuration.UseProxy);
                Assert.Equal("secret", ecran.Configuration.ProxyPassword);
            }
            // A fresh configuration's FileName is taken as the path ConfigurationToFile wrote;
            // deleting it keeps later tests from loading these values.
            File.Delete(new EPOPClientConfiguration().FileName);
        }

        [Fact]
        public void Fermer_FermeLaFenetre()
        {
            // No using block here: the test expects the close button itself to dispose the form.
            frmOptions options = Ouvrir();
            Champ<Button>(options, "btnFermer").PerformClick();
            Assert.True(options.IsDisposed);
        }
    }
}
