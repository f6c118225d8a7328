using System;
using System.IO;
using System.Text;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Journal des erreurs de format trouvées au découpage des RIM
    /// </summary>
    public static class PivoineManager
    {
        /// <summary>
        /// Fichier du journal, nommé par l'appelant du découpage (DecoupRIM.LogFile)
        /// </summary>
        public static string FichierLog { get; set; }

        /// <summary>
        /// Enregistre une erreur de format d'un fichier RPA, un message par ligne
        /// </summary>
        /// <param name="message"></param>
        public static void EnregistrementErreurFormatRPA(string message)
        {
            // FichierLog must be set, through DecoupRIM.LogFile, before any call. The file is
            // created if absent and appended to otherwise.
            File.AppendAllText(FichierLog, message + Environment.NewLine, Encoding.Default);
        }

        /// <summary>
        /// Enregistre une erreur de format d'un fichier RPS, un message par ligne
        /// </summary>
        /// <param name="message"></param>
        public static void EnregistrementErreurFormatRPS(string message)
        {
            // Writes to the same file as the RPA journal, so both kinds end up in one log.
            File.AppendAllText(FichierLog, message + Environment.NewLine, Encoding.Default);
        }
    }
}
