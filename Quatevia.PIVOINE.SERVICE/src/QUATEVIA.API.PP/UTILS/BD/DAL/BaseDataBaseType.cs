namespace QUATEVIA.API.PP.UTILS.BD.DAL
{
    /// <summary>
    /// Types de base de données traités par BDLib.ImporterFichier
    /// </summary>
    public enum BaseDataBaseType
    {
        /// <summary>
        /// Compared with ImporterFichier's int iTypBD: ACCESS is 0 and MSSQL is 1.
        /// </summary>
        ACCESS,
        MSSQL
    }
}
