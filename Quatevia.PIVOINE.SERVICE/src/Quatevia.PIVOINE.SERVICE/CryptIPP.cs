/*
 * Derives a 16-character code from an IPP string. The value is written to a temporary file and the
 * file's MD5 hash is computed. Each hash byte becomes two characters from a 36-character alphabet,
 * and every second character is kept. GetIPPCrypt runs these steps and ComputeFileMD5 does the
 * hashing. Inside it, GetBinaire turns each byte into bits, EncodeBinaire cuts the bits into 5-bit
 * groups, and SommePoids turns each group into an alphabet index.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.CodeDom.Compiler;
using System.Text;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Cette classe assure le cryptage d'une IPP
    /// </summary>
    public class CryptIPP
    {
        /// <summary>
        /// Alphabet indexed by 5-bit group values, so EncodeBinaire can only reach positions 0 to
        /// 31.
        /// </summary>
        private char[] dico ={
                                 'A', 'Z', 'E', 'R', 'T', 'Y', '0', '1', '2',
                                 '3', '4', '5', '6', '7', '8', '9', 'Q', 'S',
                                 'D', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'W',
                                 'X', 'C', 'V', 'B', 'N', 'P', 'U', 'I', 'O'
                             };

        public CryptIPP()
        {

        }

        /// <summary>
        /// Cette fonction assure le cryptage d'une IPP pour le format IPPcrypt
        /// </summary>
        /// <param name="IPP">String</param>
        /// <returns>string</returns>
        public string GetIPPCrypt(string IPP)
        {
            TempFileCollection tempFiles = new TempFileCollection();
            try
            {
                // Registered with keepFile false, so tempFiles.Delete in the finally block removes
                // the file whether hashing succeeds or throws.
                tempFiles.AddFile(tempFiles.BasePath + StringCodec.DecodeBase64("UwBpAG4AcAA="), false);
                // WriteLine appends a line terminator, and Encoding.Default uses the system code
                // page. The hash therefore covers those bytes as well, and non-ASCII input can
                // hash differently from one machine to another.
                StreamWriter stWrite = new StreamWriter(tempFiles.BasePath + StringCodec.DecodeBase64("UwBpAG4AcAA="), false, Encoding.Default);
                stWrite.WriteLine(IPP);
                stWrite.Close();
                string strMD5 = string.Empty;
                string strOut = string.Empty;

                strMD5 = ComputeFileMD5(tempFiles.BasePath + StringCodec.DecodeBase64("UwBpAG4AcAA="));
                // ComputeFileMD5 returns two characters per byte, 32 in all. Taking index i+1
                // keeps the second character of each pair, which comes from the byte's low 5 bits.
                // Example: byte 171 gives groups 00101 and 01011, that is 5 and 11, so characters
                // Y and 5, and 5 is kept.
                for (int i = 0; i < 32; i += 2)
                    strOut += strMD5.Substring(i + 1, 1);
                return strOut;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                tempFiles.Delete();
            }
        }

        private string ComputeFileMD5(string filename)
        {
            string result = "";
            byte[] byteTemp;
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byteTemp = md5.ComputeHash(fs);
            }

            for (int i = 0; i < byteTemp.Length; i++)
                result += EncodeBinaire(GetBinaire(byteTemp[i], 10));

            return result;
        }

        private string EncodeBinaire(string binaire)
        {
            int iLength;
            string strCode = "";
            string strBinaire = "";
            iLength = binaire.Length;
            if (iLength % 5 != 0)
                iLength = ((iLength / 5) + 1) * 5;
            strBinaire = binaire.PadLeft(iLength, '0');
            for (int i = 0; i < (iLength / 5); i++)
                strCode += dico[SommePoids(strBinaire.Substring(5 * i, 5))];
            return strCode;
        }

        private int SommePoids(string bits)
        {
            int iSomme = 0;
            for (int i = 0; i < bits.Length; i++)
                iSomme = Convert.ToInt32(bits.Substring(i, 1)) + 2 * iSomme;
            return iSomme;
        }

        /// <summary>
        /// Builds the bits by recursion, most significant first, lowering iLength at each level so
        /// that the leading 0 or 1 is left-padded to the full width. For example, 5 with width 3
        /// gives 101, and 171 with width 10 gives 0010101011.
        /// </summary>
        private string GetBinaire(int i, int iLength)
        {
            if ((i / 2) == 0)
                return (Convert.ToString(i % 2).PadLeft(iLength, '0'));
            return (GetBinaire((i / 2), iLength - 1) + Convert.ToString(i % 2));
        }
    }
}
