/*
 * Plain property bag for the ePOP client settings, read from and saved to its XML file by
 * ConfigurationInterface through XmlSerializer, which needs this public parameterless constructor
 * and the public read-write properties.
 */
using System;
using System.IO;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Paramètres du client ePOP, enregistrés dans le fichier FileName
    /// </summary>
    public class EPOPClientConfiguration
    {
        public EPOPClientConfiguration()
        {
            // The default file lies under the user's local application data folder; a value
            // deserialized from the file replaces it.
            FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Quatevia", "ePOP3", "EPOPClientConfiguration.xml");
            // The only non-zero default; every other property starts as false, null or 0.
            EpopServerPort = 3358;
        }

        public bool DirectConnect { get; set; }

        public bool EncryptTransmission { get; set; }

        public string EpmsiPassword { get; set; }

        public string EpmsiURL { get; set; }

        public string EpmsiUser { get; set; }

        public string EpopServerIP { get; set; }

        public int EpopServerPort { get; set; }

        public string FileName { get; set; }

        public string ProxyHost { get; set; }

        public string ProxyPassword { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyUser { get; set; }

        public string TempPath { get; set; }

        public bool UseProxy { get; set; }

        public bool UseProxyAutentification { get; set; }
    }
}
