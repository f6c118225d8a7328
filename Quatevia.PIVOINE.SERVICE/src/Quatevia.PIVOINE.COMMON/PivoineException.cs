using System;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Erreur d'un traitement PIVOINE, avec l'étape qui a échoué
    /// </summary>
    public class PivoineException : Exception
    {
        /// <summary>
        /// DecoupRIM nests these, so each wrapping level adds its own step name.
        /// </summary>
        public PivoineException(string message, Exception inner, string etape)
            : base(message, inner)
        {
            Etape = etape;
        }

        /// <summary>
        /// Etape du traitement qui a échoué
        /// </summary>
        public string Etape { get; }
    }
}
