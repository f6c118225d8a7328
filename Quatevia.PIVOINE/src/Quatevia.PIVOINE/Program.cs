using System;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire.Properties;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Démarrage de PIVOINE
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Ouvre la fenêtre des options sur le répertoire de travail en cours
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            frmOptions options = new frmOptions();
            // An empty saved working directory falls back to the executable's folder. RepAncien is
            // what Valider compares against and copies from.
            options.RepAncien = string.IsNullOrEmpty(Settings.Default.RepertoireTravail) ? Application.StartupPath : Settings.Default.RepertoireTravail;
            Application.Run(options);
        }
    }
}
