/*
 * Helpers used when checking RIM data. CtlDatePsy validates an eight-character date string.
 * ExistDiag looks a code up in a reference file, which LoadDiags reads once into strDiags on first
 * use. NbToAlpha uses NbToLetter to turn a number into three pieces. ReadRcm and ReadMrhc step a
 * BinaryReader over fixed-size binary records. FreeRes closes the Fs and Br streams.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Fonction personnalisée
    /// </summary>
    public class CustomFunction
    {
        private string strDiags = string.Empty;
        /// <summary>
        /// Set only after LoadDiags has read the whole file, so a failed load is tried again on the
        /// next ExistDiag call.
        /// </summary>
        private bool isLoaded;
        private FileStream Fs;
        private BinaryReader Br;

        public CustomFunction()
        {
            isLoaded = false;
        }

        /// <summary>
        /// Libération des flux
        /// </summary>
        public void FreeRes()
        {
            // Each stream is closed and then set to null, so FreeRes can be called again without
            // closing anything twice.
            if (Fs != null)
            {
                Fs.Close();
                Fs = null;
            }
            if (Br != null)
            {
                Br.Close();
                Br = null;
            }
        }

        /// <summary>
        /// Conversion de nombre en lettre
        /// </summary>
        /// <param name="Nb"></param>
        /// <returns></returns>
        private static string NbToLetter(int Nb)
        {
            string strLettre = "";
            // Values 1 to 10 map to the digits 0 to 9, 11 maps to one decoded string, and every
            // other value, 0 included, maps to another.
            switch (Nb)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    {
                        strLettre = Convert.ToString(Nb - 1);
                        break;
                    }
                case 11:
                    {
                        strLettre = StringCodec.DecodeBase64("KwA=");
                        break;
                    }
                default:
                    {
                        strLettre = StringCodec.DecodeBase64("IAA=");
                        break;
                    }
            }
            return strLettre;
        }

        private string NbToAlpha(int Nb)
        {
            int i2 = Nb;
            string strLettre = "";

            // Splits Nb into its quotient by 132 and two base-11 digits of the remainder, each
            // passed through NbToLetter. Example: 150 gives 1, then 18 / 11 = 1 and 18 % 11 = 7,
            // so the result is 006. The middle value can reach 11, and the first falls into the
            // default case once Nb reaches 1584.
            strLettre = strLettre + NbToLetter(Nb / 132);
            i2 = Nb % 132;
            strLettre = strLettre + NbToLetter(i2 / 11);
            i2 = i2 % 11;
            strLettre = strLettre + NbToLetter(i2);

            return strLettre;
        }

        private int ReadRcm(BinaryReader br)
        {
            int SomDa = 0;
            // Skips 26 characters of fields and one byte, returns the next byte, then skips four
            // more bytes so the reader ends at the following record. ReadChars advances by
            // characters in the reader's encoding, not necessarily by bytes.
            br.ReadChars(8);
            br.ReadChars(2);
            br.ReadChars(2);
            br.ReadChars(2);
            br.ReadChars(2);
            br.ReadChars(2);
            br.ReadChars(8);
            br.ReadByte();
            SomDa = br.ReadByte();
            br.ReadByte();
            br.ReadByte();
            br.ReadByte();
            br.ReadByte();
            return SomDa;
        }

        private void ReadMrhc(BinaryReader br, int nbLigne)
        {
            // Skips nbLigne records of 18 characters and 14 bytes each. A count of 0 or less reads
            // nothing.
            for (int i = 1; i <= nbLigne; i++)
            {
                br.ReadChars(8);
                br.ReadChars(2);
                br.ReadChars(2);
                br.ReadChars(2);
                br.ReadChars(2);
                br.ReadChars(2);
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
            }
        }

        /// <summary>
        /// Cest méthode contrôle les dates de naissances des RIMs psy
        /// </summary>
        /// <param name="DateToControl">Americaine sans / par ex 27081974</param>
        /// <returns></returns>
        public bool CtlDatePsy(string DateToControl)
        {
            try
            {
                // Rebuilds the string as two-, two- and four-character parts joined by a decoded
                // separator, then lets DateTime.Parse check it under the current culture. A
                // successful parse still returns false unless the input is exactly 8 characters.
                // Shorter input throws in Substring and, like unparseable input, falls through to
                // the pattern check.
                DateTime.Parse(DateToControl.Substring(0, 2) + StringCodec.DecodeBase64("LwA=") + DateToControl.Substring(2, 2) + StringCodec.DecodeBase64("LwA=") + DateToControl.Substring(4, 4));
                return DateToControl.Length == 8;
            }
            catch
            {
                // Input the parse rejected is accepted only if it matches the decoded pattern.
                return Regex.IsMatch(DateToControl, StringCodec.DecodeBase64("XgAoAFsAIABdAHsANAB9AFwAZAB7ADQAfQB8ADAAMQAwADEAWwAgAF0AewA0AH0AKQAkAA=="));
            }
        }

        /// <summary>
        /// Cest méthode cherche un diagnostique dans une table de référence
        /// </summary>
        /// <param name="sCode"></param>
        /// <param name="table_ref"></param>
        /// <returns></returns>
        public bool ExistDiag(string sCode, string table_ref)
        {
            try
            {
                // The file is loaded on the first call only. Later calls search the same text even
                // if table_ref names another file.
                if (!isLoaded)
                {
                    LoadDiags(table_ref);
                }
                // The code is escaped and fenced by lookarounds, so it must stand as a whole
                // token. With F20 on its own line, F20 matches but F2 and F201 do not.
                return Regex.IsMatch(strDiags, @"(?<!\w)" + Regex.Escape(sCode) + @"(?!\w)");
            }
            catch
            {
                throw;
            }
        }

        private void LoadDiags(string filePath)
        {
            StreamReader sr = null;
            StringBuilder sb = new StringBuilder();
            try
            {
                string strLine = string.Empty;
                sr = new StreamReader(filePath, Encoding.Default);
                while ((strLine = sr.ReadLine()) != null)
                {
                    // AppendLine ends every line with Environment.NewLine, so strDiags uses one
                    // separator whatever line endings the file had.
                    sb.AppendLine(strLine);
                }
                strDiags = sb.ToString();
                isLoaded = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
        }
    }
}
