using System.IO;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Noms des fichiers produits par le découpage des RIM, à joindre au répertoire de sortie
    /// </summary>
    public static class StringManager
    {
        #region Découpage RPA

        public static readonly string FichierFixRPA = Path.DirectorySeparatorChar + "fix_rpa.tmp.txt";
        public static readonly string FichierVarRPA = Path.DirectorySeparatorChar + "var_rpa.tmp.txt";

        #endregion

        #region Découpage RPS

        public static readonly string FichierFixRPS = Path.DirectorySeparatorChar + "fix_rps.tmp.txt";
        public static readonly string FichierVarRPS = Path.DirectorySeparatorChar + "var_rps.tmp.txt";

        #endregion
    }
}
