using System.Drawing;

namespace Quatevia.PIVOINE.Properties
{
    /// <summary>
    /// Images de PIVOINE
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Image des boutons de choix de répertoire : l'image d'origine manque, une image vierge la remplace
        /// </summary>
        internal static Bitmap ImageChoixRepertoire()
        {
            // Each call builds a new bitmap, so each button owns its own instance.
            return new Bitmap(16, 16);
        }
    }
}
