/*
 * Splits a RIM file, RPS or RPA, line by line into two output files in OutputDir. One file gets a
 * fixed-part line per record, the other one line per 8-character variable item. Each line is
 * prefixed with the record's 8-digit line number so the two files can be joined. DecoupRPS and
 * DecoupRPA read the 3-character record code at offset 18, check it against an accepted list, and
 * invoke by reflection the public method named by a decoded prefix plus that code. The record
 * methods check the declared item count against the line length and update the shared counters,
 * which only the constructor zeroes.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Resources;

namespace Quatevia.PIVOINE.SERVICE
{
    public class DecoupRIM
    {
        #region Constantes


        /// <summary>
        /// The record code occupies characters 18 to 20, and the file loops read it only from lines
        /// longer than 21 characters.
        /// </summary>
        private const int DEBUT_CODE_ENREG = 18;
        private const int LONGUEUR_CODE_ENREG = 3;
        /// <summary>
        /// Output file names are fixed, so each run replaces the earlier output of the same kind.
        /// </summary>
        private const string P05_P06_OUT_FILE_FIX_RPS = "fix_rps.tmp.txt";
        private const string P05_P06_OUT_FILE_FIX_RPA = "fix_rpa.tmp.txt";
        private const string P05_P06_OUT_FILE_VAR_RPS = "var_rps.tmp.txt";
        private const string P05_P06_OUT_FILE_VAR_RPA = "var_rpa.tmp.txt";

        #endregion

        #region Membres prives

        /// <summary>
        /// The file loops and the record methods share these counters. Each non-empty line ends up
        /// in LinesOk or LinesRejected, and each empty line in NbIgnore, unless an exception stops
        /// the run.
        /// </summary>
        private int m_iNbLu;
        private int m_iNbOk;
        private int m_iNbIgnore;
        private int m_iNbKo;

        private string strFileToProcess;
        private string strOutputDir;
        private string strLogFile;
        /// <summary>
        /// Each array holds one decoded record code. A line whose code is not listed is rejected
        /// without any reflection call.
        /// </summary>
        private string[] aP05 = { StringCodec.DecodeBase64("UAAwADUA") };
        private string[] aP07 = { StringCodec.DecodeBase64("UAAwADcA") };

        #endregion

        /// <summary>
        /// Constructeur vide
        /// </summary>
        public DecoupRIM()
        {
            FileToProcess = string.Empty;
            LinesRead = LinesOk = LinesRejected = NbIgnore = 0;
        }

        #region Getter / Setter

        public int LinesRead
        {
            get { return m_iNbLu; }
            set { m_iNbLu = value; }
        }

        public int LinesOk
        {
            get { return m_iNbOk; }
            set { m_iNbOk = value; }
        }

        public int NbIgnore
        {
            get { return m_iNbIgnore; }
            set { m_iNbIgnore = value; }
        }

        public int LinesRejected
        {
            get { return m_iNbKo; }
            set { m_iNbKo = value; }
        }

        public string FileToProcess
        {
            get { return strFileToProcess; }
            set { strFileToProcess = value; }
        }

        public string OutputDir
        {
            get { return strOutputDir; }
            set { strOutputDir = value; }
        }

        public string LogFile
        {
            get { return strLogFile; }
            // The setter also assigns the static PivoineManager.FichierLog, so it changes the log
            // path for every PivoineManager caller, not just this instance.
            set { strLogFile = PivoineManager.FichierLog = value; }
        }

        #endregion

        /// <summary>
        /// Decoupe un fichier rpa (.fix et .var)
        /// </summary>
        private void Decoup_fichierRPA()
        {
            // Contrôle du fichier rpa
            if (!File.Exists(FileToProcess))
                throw new FileNotFoundException();
            // Contrôle du répertoire
            if (!Directory.Exists(OutputDir))
                throw new DirectoryNotFoundException();

            // File.Delete does not throw when the file is absent. These calls sit before the try,
            // so an error here reaches the caller without the PivoineException wrapping that
            // Decoup_fichierRPS applies to its deletes.
            File.Delete(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_FIX_RPA);
            File.Delete(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_VAR_RPA);

            StreamWriter swfix = null;
            StreamWriter swvar = null;
            StreamReader sr = null;

            try
            {
                swfix = new StreamWriter(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_FIX_RPA, false, Encoding.Default); //Pas d'append car l'on reparti de 0
                swvar = new StreamWriter(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_VAR_RPA, false, Encoding.Default);
                sr = new StreamReader(FileToProcess, Encoding.Default);

                string strRim = string.Empty;
                string codeEnreg = string.Empty;

                while ((strRim = sr.ReadLine()) != null)
                {
                    // Counted before dispatch, so the record method sees the current 1-based line
                    // number and writes it as the 8-digit key.
                    LinesRead++;

                    if (strRim.Length == 0)
                    {
                        // Ligne vide, on s'en moque...
                        NbIgnore++;
                    }
                    else if (strRim.Length > 21)
                    {
                        // Récupère le code enregistrement
                        codeEnreg = strRim.Substring(DEBUT_CODE_ENREG, LONGUEUR_CODE_ENREG).ToUpper();

                        if (Array.IndexOf(aP07, codeEnreg) != -1)
                        {
                            // An exception raised inside the invoked method arrives wrapped in a
                            // TargetInvocationException, and a name with no matching public method
                            // raises MissingMethodException. The catch below takes both.
                            this.GetType().InvokeMember(StringCodec.DecodeBase64("RABlAGMAbwB1AHAAZQByAFIAUABBAF8A") + codeEnreg, BindingFlags.InvokeMethod, null, this, new object[] { strRim, swfix, swvar });

                        }
                        else
                        {
                            // Code enreg inconnu
                            LinesRejected++;
                            // Two log entries per rejected line: first the reason, then the line
                            // number and the raw text.
                            PivoineManager.EnregistrementErreurFormatRPA(LocalizedMessages.CodeInconnuRPA());
                            PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), strRim));
                        }
                    }
                    else
                    {
                        // Ligne trop courte
                        LinesRejected++;
                        PivoineManager.EnregistrementErreurFormatRPA(LocalizedMessages.LigneTropCourteRPA());
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), strRim));
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure ends the whole file. Lines already written stay in the output files,
                // and the counters keep their values.
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("UwBwAGwAaQB0ACAAUgBQAEEA"));
            }
            finally
            {
                // Closed here even on failure, which also flushes whatever the writers had
                // buffered.
                if (sr != null)
                {
                    sr.Close();
                }
                if (swvar != null)
                {
                    swvar.Close();
                }
                if (swfix != null)
                {
                    swfix.Close();
                }
            }
        }

        /// <summary>
        /// Découpe un fichier rps (.fix et .var)
        /// </summary>
        private void Decoup_fichierRPS()
        {
            string codeEnreg = string.Empty;
            string strRim = string.Empty;
            StreamWriter swfix = null;
            StreamWriter swvar = null;
            StreamReader sr = null;

            // Contrôle du fichier rps
            if (!File.Exists(FileToProcess))
                throw new FileNotFoundException();
            // Contrôle du répertoire
            if (!Directory.Exists(OutputDir))
                throw new DirectoryNotFoundException();

            try
            {
                // These deletes sit inside the try, so an error here is wrapped with the RPS
                // context.
                File.Delete(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_FIX_RPS);
                File.Delete(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_VAR_RPS);

                swfix = new StreamWriter(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_FIX_RPS, false, Encoding.Default); //Pas d'append car l'on reparti de 0
                swvar = new StreamWriter(OutputDir + Path.DirectorySeparatorChar + P05_P06_OUT_FILE_VAR_RPS, false, Encoding.Default);
                sr = new StreamReader(FileToProcess, Encoding.Default);

                while ((strRim = sr.ReadLine()) != null)
                {
                    LinesRead++;

                    if (strRim.Length == 0)
                    {
                        // Ligne vide, on s'en moque...
                        NbIgnore++;
                    }
                    else if (strRim.Length > 21)
                    {
                        // Récupère le code enregistrement
                        codeEnreg = strRim.Substring(DEBUT_CODE_ENREG, LONGUEUR_CODE_ENREG).ToUpper();

                        // Only codes listed in aP05 are dispatched. The method name is a decoded
                        // prefix plus the upper-cased code, so each listed code needs a matching
                        // public method.
                        if (Array.IndexOf(aP05, codeEnreg) != -1)
                        {
                            this.GetType().InvokeMember(StringCodec.DecodeBase64("RABlAGMAbwB1AHAAZQByAFIAUABTAF8A") + codeEnreg, BindingFlags.InvokeMethod, null, this, new object[] { strRim, swfix, swvar });
                        }
                        else
                        {
                            // Code enreg inconnu
                            LinesRejected++;
                            PivoineManager.EnregistrementErreurFormatRPS(LocalizedMessages.CodeInconnuRPS());
                            PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LigneRPS(), LinesRead.ToString().PadLeft(8, '0'), strRim));
                        }

                    }
                    else
                    {
                        // Ligne trop courte
                        LinesRejected++;
                        PivoineManager.EnregistrementErreurFormatRPS(LocalizedMessages.LigneTropCourteRPS());
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LigneRPS(), LinesRead.ToString().PadLeft(8, '0'), strRim));
                    }
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("UwBwAGwAaQB0ACAAUgBQAFMA"));
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if (swvar != null)
                {
                    swvar.Close();
                }
                if (swfix != null)
                {
                    swfix.Close();
                }
            }
        }

        /// <summary>
        /// Splits one RPS line: a 150-character fixed part whose characters 148 and 149 hold the
        /// count of 8-character variable items that follow it.
        /// </summary>
        public void DecouperRPS_P05(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            int NbVar;
            try
            {
                if (rim.Length >= 150)
                {
                    try
                    {
                        // A count that Convert.ToInt32 cannot parse becomes 0, so the line is then
                        // accepted only at exactly 150 characters. A negative count can never
                        // match, because the line already has at least 150 characters.
                        NbVar = Convert.ToInt32(rim.Substring(148, 2));
                    }
                    catch
                    {
                        NbVar = 0;
                    }
                    // Example: a count of 3 requires 150 + 3 * 8 = 174 characters, with items at
                    // offsets 150, 158 and 166.
                    if (rim.Length == (150 + NbVar * 8))
                    {
                        // Enregistrement de la partie fixe du RPS
                        LinesOk++;
                        // The fixed part is written in upper case after the 8-digit line number,
                        // through a decoded format pattern.
                        swFix.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0A"), LinesRead.ToString().PadLeft(8, '0'), rim.Substring(0, 150).ToUpper());
                        int i;
                        // Enregistrement des parties variables du RPS
                        for (i = 0; i < NbVar; i++)
                        {
                            // Each item carries the line number and a 2-digit index, so it can be
                            // tied back to its fixed part.
                            swVar.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0AewAyAH0A"), LinesRead.ToString().PadLeft(8, '0'), i.ToString().PadLeft(2, '0'), rim.Substring(150 + i * 8, 8).ToUpper());
                        }
                    }
                    else
                    {
                        // Ligne de longueur inconsistante
                        LinesRejected++;
                        // Logs the expected and actual lengths, then the line itself.
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LongueurIncoherenteRPS(), 150 + NbVar * 8, rim.Length));
                        PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LigneRPS(), LinesRead.ToString().PadLeft(8, '0'), rim));
                    }
                }
                else
                {
                    // Ligne trop courte
                    LinesRejected++;
                    PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LongueurMinimaleRPS(), 150));
                    PivoineManager.EnregistrementErreurFormatRPS(string.Format(LocalizedMessages.LigneRPS(), LinesRead.ToString().PadLeft(8, '0'), rim));
                }
            }
            catch (Exception e)
            {
                // Wraps the error with a decoded context label. The file loop then wraps it again
                // around the reflection wrapper.
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("RADpAGMAbwB1AHAAYQBnAGUAIABSAFAAUwAgAFAAMAA1AA=="));
            }
        }

        /// <summary>
        /// Routes this code to the same layout and counting as DecouperRPS_P05.
        /// </summary>
        public void DecouperRPS_PA5(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            DecouperRPS_P05(rim, swFix, swVar);
        }

        /// <summary>
        /// RPA layout: a 90-character fixed part whose last character, at offset 89, is a one-digit
        /// item count from 0 to 9.
        /// </summary>
        public void DecouperRPA_P06(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            int NbVar;
            try
            {
                if (rim.Length >= 90)
                {
                    try
                    {
                        NbVar = Convert.ToInt32(rim.Substring(89, 1));
                    }
                    catch
                    {
                        NbVar = 0;
                    }
                    // Example: a count of 2 requires 90 + 2 * 8 = 106 characters, with items at
                    // offsets 90 and 98.
                    if (rim.Length == (90 + NbVar * 8))
                    {
                        // Enregistrement de la partie fixe du RPA
                        LinesOk++;
                        swFix.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0A"), LinesRead.ToString().PadLeft(8, '0'), rim.Substring(0, 90).ToUpper());
                        int i;
                        // Enregistrement des parties variables du RPA
                        for (i = 0; i < NbVar; i++)
                        {
                            // A one-digit index is enough here because the count never exceeds 9.
                            swVar.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0AewAyAH0A"), LinesRead.ToString().PadLeft(8, '0'), i.ToString().PadLeft(1, '0'), rim.Substring(90 + i * 8, 8).ToUpper());
                        }
                    }
                    else
                    {
                        // Ligne de longueur inconsistante
                        LinesRejected++;
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LongueurIncoherenteRPA(), 90 + NbVar * 8, rim.Length));
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), rim));
                    }
                }
                else
                {
                    // Ligne trop courte
                    LinesRejected++;
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LongueurMinimaleRPA(), 90));
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), rim));
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("RADpAGMAbwB1AHAAYQBnAGUAIABSAFAAQQAgAFAAMAA2AA=="));
            }
        }

        /// <summary>
        /// Same scheme as DecouperRPA_P06 with a 91-character fixed part and the count at offset
        /// 90. For example, a count of 4 requires 123 characters.
        /// </summary>
        public void DecouperRPA_P07(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            int NbVar;
            try
            {
                if (rim.Length >= 91)
                {
                    try
                    {
                        NbVar = Convert.ToInt32(rim.Substring(90, 1));
                    }
                    catch
                    {
                        NbVar = 0;
                    }
                    // A count that cannot be parsed becomes 0, so the line must then be exactly 91
                    // characters long.
                    if (rim.Length == (91 + NbVar * 8))
                    {
                        // Enregistrement de la partie fixe du RPA
                        LinesOk++;
                        swFix.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0A"), LinesRead.ToString().PadLeft(8, '0'), rim.Substring(0, 91).ToUpper());
                        int i;
                        // Enregistrement des parties variables du RPA
                        for (i = 0; i < NbVar; i++)
                        {
                            swVar.WriteLine(StringCodec.DecodeBase64("ewAwAH0AewAxAH0AewAyAH0A"), LinesRead.ToString().PadLeft(8, '0'), i.ToString().PadLeft(1, '0'), rim.Substring(91 + i * 8, 8).ToUpper());
                        }
                    }
                    else
                    {
                        // Ligne de longueur inconsistante
                        LinesRejected++;
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LongueurIncoherenteRPA(), 91 + NbVar * 8, rim.Length));
                        PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), rim));
                    }
                }
                else
                {
                    // Ligne trop courte
                    LinesRejected++;
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LongueurMinimaleRPA(), 91));
                    PivoineManager.EnregistrementErreurFormatRPA(string.Format(LocalizedMessages.LigneRPA(), LinesRead.ToString().PadLeft(8, '0'), rim));
                }
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("RADpAGMAbwB1AHAAYQBnAGUAIABSAFAAQQAgAFAAMAA3AA=="));
            }
        }

        /// <summary>
        /// Routes this code to the same layout and counting as DecouperRPA_P06.
        /// </summary>
        public void DecouperRPA_PA6(string rim, StreamWriter swFix, StreamWriter swVar)
        {
            DecouperRPA_P06(rim, swFix, swVar);
        }

        /// <summary>
        /// Entry point for RPA files. FileToProcess and OutputDir must be set first. With the
        /// constructor's empty FileToProcess, the existence check fails with FileNotFoundException,
        /// which is wrapped here.
        /// </summary>
        public void DecoupRPA()
        {
            try
            {
                Decoup_fichierRPA();
            }
            catch (Exception e)
            {
                // Outer wrapping layer, so the caller sees a PivoineException whose inner
                // exception is the file-level one.
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("RADpAGMAbwB1AHAAYQBnAGUAIABkAGUAcwAgAFIAQQBBAA=="));
            }
        }

        /// <summary>
        /// Entry point for RPS files, with the same preconditions and double wrapping as DecoupRPA.
        /// </summary>
        public void DecoupRPS()
        {
            try
            {
                Decoup_fichierRPS();
            }
            catch (Exception e)
            {
                throw new PivoineException(e.Message, e, StringCodec.DecodeBase64("RADpAGMAbwB1AHAAYQBnAGUAIABkAGUAcwAgAFIAUABTAA=="));
            }
        }
    }
}
