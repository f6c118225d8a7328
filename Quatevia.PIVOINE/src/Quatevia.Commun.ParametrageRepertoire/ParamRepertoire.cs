using System.IO;
using System.Xml.Linq;
using Quatevia.Commun.ParametrageRepertoire.Properties;

namespace Quatevia.Commun.ParametrageRepertoire
{
    /// <summary>
    /// Paramétrage des répertoires de travail et de sauvegarde
    /// </summary>
    public static class ParamRepertoire
    {
        #region Répertoires

        /// <summary>
        /// Indique si l'utilisateur peut écrire dans le répertoire
        /// </summary>
        /// <param name="repertoire"></param>
        /// <returns></returns>
        public static bool VerifAuthorisationRep(string repertoire)
        {
            try
            {
                // A random file name avoids overwriting an existing file. The probe is both
                // written and deleted, so a folder that allows creation but not deletion still
                // reports false.
                string essai = Path.Combine(repertoire, Path.GetRandomFileName());
                File.WriteAllText(essai, string.Empty);
                File.Delete(essai);
                return true;
            }
            catch
            {
                // Any exception counts as not writable, including a null, empty or malformed path.
                return false;
            }
        }

        /// <summary>
        /// Enregistre les répertoires pour le prochain démarrage ; Settings.Default garde ceux du démarrage
        /// </summary>
        /// <param name="repertoireTravail"></param>
        /// <param name="repertoireSauvegarde"></param>
        public static void SaveParamRepertoire(string repertoireTravail, string repertoireSauvegarde)
        {
            // A separate instance is saved so Settings.Default keeps the startup values until the
            // next start. frmOptions compares against those to decide on a restart.
            Settings parametres = new Settings();
            parametres.RepertoireTravail = repertoireTravail;
            parametres.RepertoireSauvegarde = repertoireSauvegarde;
            parametres.Save();
        }

        /// <summary>
        /// Copie les fichiers et sous-répertoires de l'ancien répertoire de travail dans le nouveau
        /// </summary>
        /// <param name="ancien"></param>
        /// <param name="nouveau"></param>
        public static void CopierVersRepertoire(string ancien, string nouveau)
        {
            // The trailing separator is trimmed so Substring keeps the leading one. Example:
            // "C:\A\" becomes "C:\A", and "C:\A\x\f.txt" yields "\x\f.txt", which is appended to
            // nouveau.
            ancien = Path.GetFullPath(ancien).TrimEnd(Path.DirectorySeparatorChar);
            foreach (string dossier in Directory.GetDirectories(ancien, "*", SearchOption.AllDirectories))
            {
                // Subfolders are created first so each File.Copy below finds its target folder.
                Directory.CreateDirectory(nouveau + dossier.Substring(ancien.Length));
            }
            // This also covers an old directory with no subfolders.
            Directory.CreateDirectory(nouveau);
            foreach (string fichier in Directory.GetFiles(ancien, "*", SearchOption.AllDirectories))
            {
                // Files already in the new directory are overwritten. Files that exist only there
                // are kept.
                File.Copy(fichier, nouveau + fichier.Substring(ancien.Length), true);
            }
        }

        #endregion

        #region Export / import

        /// <summary>
        /// Ecrit les répertoires enregistrés dans le fichier nom.xml du répertoire
        /// </summary>
        /// <param name="nom"></param>
        /// <param name="repertoire"></param>
        /// <returns>false si le fichier n'a pas pu être écrit</returns>
        public static bool ExporterParametre(string nom, string repertoire)
        {
            try
            {
                // A new instance reads the last saved values, which may differ from those loaded
                // at startup.
                Settings parametres = new Settings();
                new XElement("ParametrageRepertoire",
                    new XElement("RepertoireTravail", parametres.RepertoireTravail),
                    new XElement("RepertoireSauvegarde", parametres.RepertoireSauvegarde)).Save(Path.Combine(repertoire, nom + ".xml"));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lit un fichier écrit par ExporterParametre, en garde une copie dans le répertoire
        /// et enregistre ses répertoires
        /// </summary>
        /// <param name="fichier"></param>
        /// <param name="repertoire"></param>
        /// <returns>false si le fichier n'a pas pu être lu comme tel</returns>
        public static bool ImporterParametre(string fichier, string repertoire)
        {
            try
            {
                XElement parametres = XElement.Load(fichier);
                XElement travail = parametres.Element("RepertoireTravail");
                XElement sauvegarde = parametres.Element("RepertoireSauvegarde");
                // The root name and both children are required, and extra elements are ignored.
                // Empty children are saved as empty strings.
                if (parametres.Name != "ParametrageRepertoire" || travail == null || sauvegarde == null)
                {
                    return false;
                }
                Directory.CreateDirectory(repertoire);
                string copie = Path.Combine(repertoire, Path.GetFileName(fichier));
                // Importing the copy itself is skipped, because copying a file onto itself throws.
                if (Path.GetFullPath(fichier) != Path.GetFullPath(copie))
                {
                    File.Copy(fichier, copie, true);
                }
                // Takes effect at the next start only, as with SaveParamRepertoire.
                SaveParamRepertoire(travail.Value, sauvegarde.Value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
