/*
 * Holds the two per-user directory paths of PIVOINE as application settings, each defaulting to an
 * empty string until saved.
 */
using System.Configuration;

namespace Quatevia.Commun.ParametrageRepertoire.Properties
{
    /// <summary>
    /// Paramètres utilisateur des répertoires de PIVOINE
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once at type initialization and wrapped by Synchronized so that shared access is
        /// thread-safe; instances built with new read and write the same user store on their own.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Paramètres chargés au démarrage
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RepertoireTravail
        {
            get { return (string)this["RepertoireTravail"]; }
            set { this["RepertoireTravail"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RepertoireSauvegarde
        {
            get { return (string)this["RepertoireSauvegarde"]; }
            set { this["RepertoireSauvegarde"] = value; }
        }
    }
}
