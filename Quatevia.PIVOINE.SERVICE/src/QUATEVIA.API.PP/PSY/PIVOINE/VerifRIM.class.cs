/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using QUATEVIA.API.PP.UTILS.BD;

namespace QUATEVIA.API.PP.PSY.PIVOINE
{
    public class VerifRIM
    {

        #region Constructeur
        public VerifRIM()
        {
        }
        #endregion Constructeur

    }
}
