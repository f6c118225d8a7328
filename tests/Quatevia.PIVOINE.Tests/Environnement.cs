using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Dossier de données de l'utilisateur propre aux tests : paramètres et configuration ePOP y sont écrits
    /// </summary>
    internal static class Environnement
    {
        static Environnement()
        {
            // On Unix, LocalApplicationData follows XDG_DATA_HOME. Pointing it at a fresh folder
            // keeps the ePOP configuration and settings out of the real user folder. This runs
            // before the first use of the class.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", NouveauDossier());
        }

        internal static string NouveauDossier()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pivoine-" + Guid.NewGuid())).FullName;
        }
    }
}
