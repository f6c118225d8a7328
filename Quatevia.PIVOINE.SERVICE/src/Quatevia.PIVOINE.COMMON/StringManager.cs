using System.IO;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Noms des fichiers produits par le découpage des RIM, à joindre au répertoire de sortie
    /// </summary>
    public static class StringManager
    {
        #region Découpage RPA

        public static readonly string str40application = Path.DirectorySeparatorChar + "fix_rpa.tmp.txt";
        public static readonly string str42application = Path.DirectorySeparatorChar + "var_rpa.tmp.txt";
        public static readonly string str44application = str40application;
        public static readonly string str46application = str42application;

        #endregion

        #region Découpage RPS

        public static readonly string str60application = Path.DirectorySeparatorChar + "fix_rps.tmp.txt";
        public static readonly string str62application = Path.DirectorySeparatorChar + "var_rps.tmp.txt";
        public static readonly string str64application = str60application;
        public static readonly string str66application = str62application;

        #endregion
    }
}
