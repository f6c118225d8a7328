/*
 * Runs SQL text through OLE DB against a single stored connection string. Select queries are
 * loaded into a DataSet or DataTable by a data adapter, while action and scalar queries open a
 * fresh connection per call. No connection is shared between calls, so the connection string is
 * the only state the methods share. Failures are rethrown as BDLibException with the original
 * error kept as the inner exception. ImporterFichier builds an import statement from decoded text
 * fragments, the file path and the table name, then sends two action queries through doREQ_ACT in
 * a fixed order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;

using QUATEVIA.API.PP.UTILS;

namespace QUATEVIA.API.PP.UTILS.BD
{
    public class BDLib
    {
        private string sConnectionString;

        public BDLib(string sCnxString)
        {
            ConnectionString = sCnxString;

        }

        public string ConnectionString
        {
            get { return sConnectionString; }
            set { sConnectionString = value; }
        }

        #region Requetes

        /// <summary>
        /// Exécution de la requête et retourne un DataSet.
        /// </summary>
        /// <param name="sRequete"></param>
        /// <param name="sNomTable"></param>
        /// <returns></returns>
        public DataSet doREQ_SEL_DS(string sRequete, string sNomTable)
        {
            try
            {
                // Fill opens and closes the adapter's connection itself, so no explicit Open is
                // needed; sNomTable becomes the name of the DataTable created in the DataSet.
                OleDbDataAdapter oDataAdapter = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet dsDonnees = new DataSet();
                oDataAdapter.Fill(dsDonnees, sNomTable);

                oDataAdapter.Dispose();
                return dsDonnees;
            }
            catch (Exception oEx)
            {
                throw new BDLibException(oEx.Message, oEx);
            }
        }

        /// <summary>
        /// Exécution de la requête et retourne un objet DataTable.
        /// </summary>
        /// <param name="sRequete"></param>
        /// <param name="sNomTable"></param>
        /// <returns></returns>
        public DataTable doREQ_SEL_DT(string sRequete, string sNomTable)
        {
            try
            {
                OleDbDataAdapter oDataAdapter = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet dsDonnees = new DataSet();
                oDataAdapter.Fill(dsDonnees, sNomTable);
                // Looks the table up by the same name Fill used, so it is the filled result; the
                // table remains part of dsDonnees.
                DataTable tb = dsDonnees.Tables[sNomTable];

                oDataAdapter.Dispose();
                return tb;
            }
            catch (Exception oEx)
            {
                throw new BDLibException(oEx.Message, oEx);
            }
        }

        /// <summary>
        /// Exécution de la requête d'action
        /// </summary>
        /// <param name="sRequete"></param>
        public void doREQ_ACT(string sRequete)
        {
            // A new connection is made on each call; the finally block disposes it whether the
            // command succeeds or fails.
            OleDbConnection oCnx = new OleDbConnection(ConnectionString);
            try
            {
                //ouverture de la connection
                oCnx.Open();

                OleDbCommand command = new OleDbCommand(sRequete, oCnx);
                command.CommandTimeout = 0; //période illimitée
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception oEx)
            {
                // A failure is swallowed when the query text starts with this decoded prefix; any
                // other failure is rethrown with the query text placed before the error message.
                if (!sRequete.StartsWith(StringCodec.DecodeBase64("RABSAE8AUAA=")))
                {
                    throw new BDLibException(sRequete + Environment.NewLine + oEx.Message, oEx);
                }
            }
            finally
            {
                oCnx.Dispose();
            }
        }

        /// <summary>
        /// Exécution de la requête sur une seule valeur.
        /// </summary>
        /// <param name="sRequete">La réquête </param>
        /// <returns></returns>
        public virtual object doREQ_SEL(string sRequete)
        {

            OleDbConnection oCnx = new OleDbConnection(ConnectionString);
            // Starts as null so the finally block can tell whether the command was created before
            // a failure in Open.
            OleDbCommand command = null;
            try
            {
                oCnx.Open();

                command = new OleDbCommand(sRequete, oCnx);
                command.CommandTimeout = 0; //période illimitée
                // ExecuteScalar returns the first column of the first row, or null when no rows
                // come back; the finally block still runs after this return.
                return command.ExecuteScalar();

            }
            catch (Exception oEx)
            {
                throw new BDLibException(oEx.Message, oEx);
            }
            finally
            {
                if (command != null) command.Dispose();
                oCnx.Dispose();
            }
        }
        #endregion requetes

        #region commande DOS

        public void ImporterFichier(string sNomFichier, string sNomTable, int iTypBD)
        {
            string sproc = "";
            try
            {
                FileInfo fileInfo = new FileInfo(sNomFichier);
                // Only the two cases below set sproc; any other iTypBD leaves it as an empty
                // string, and that empty text is still passed to doREQ_ACT.
                switch (iTypBD)
                {
                    case (int)DAL.BaseDataBaseType.ACCESS:
                        // This case uses the file's directory and its bare name, while the MSSQL
                        // case uses the directory together with the full path as given.
                        sproc = StringCodec.DecodeBase64("UwBFAEwARQBDAFQAIAAqACAASQBOAFQATwAgAA==") + sNomTable + StringCodec.DecodeBase64("IABGAFIATwBNACAAWwBUAGUAeAB0ADsARABhAHQAYQBiAGEAcwBlAD0A") + fileInfo.DirectoryName + StringCodec.DecodeBase64("") + fileInfo.Name + StringCodec.DecodeBase64("XQA=");
                        break;
                    case (int)DAL.BaseDataBaseType.MSSQL:
                        sproc = StringCodec.DecodeBase64("UwBFAEwARQBDAFQAIAAqACAASQBOAFQATwAgAA==") + sNomTable + StringCodec.DecodeBase64("IABGAFIATwBNACAATwBQAEUATgBSAE8AVwBTAEUAVAAoACcATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwACcALAAnAFQAZQB4AHQAOwBEAGEAdABhAGIAYQBzAGUAPQA=") + fileInfo.DirectoryName + StringCodec.DecodeBase64("OwAnACwAJwBTAEUATABFAEMAVAAgACoAIABGAFIATwBNACAA") + sNomFichier + StringCodec.DecodeBase64("JwApAA==");
                        break;
                }

                // The two action queries run in this order, each on its own connection: first one
                // built from the table name, then the import statement.
                doREQ_ACT(StringCodec.DecodeBase64("RABSAE8AUAAgAFQAQQBCAEwARQAgAA==") + sNomTable);
                doREQ_ACT(sproc);
            }
            catch (Exception oEx)
            {
                // Errors from doREQ_ACT arrive already wrapped, so they end up nested inside a
                // second BDLibException.
                throw new BDLibException(oEx.Message, oEx);
            }
        }

        #endregion

    }

    /// <summary>
    /// Thrown by the query and import methods of BDLib, wrapping the underlying error as the inner
    /// exception.
    /// </summary>
    public class BDLibException : Exception
    {
        public BDLibException()
            : base()
        {
        }
        public BDLibException(string message)
            : base(message)
        {
        }

        public BDLibException(string message, Exception inner) : base(message, inner)
        {
        }

    }
}
