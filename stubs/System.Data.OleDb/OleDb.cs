// Remplaçant de System.Data.OleDb pour PIVOINE : les fournisseurs OLE DB (Access/Jet, SQL Server)
// n'existent que sous Windows. Ces classes ne portent que les membres appelés par BDLib et
// transmettent le SQL à SQLite (Microsoft.Data.Sqlite) : la "Data Source" de la chaîne de
// connexion OLE DB (Provider=...;Data Source=...) y désigne le fichier de base SQLite.
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Connexion à la base désignée par la Data Source de la chaîne OLE DB
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Connexion;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Connexion = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)builder["Data Source"] }.ToString());
        }

        public void Open()
        {
            Connexion.Open();
        }

        public void Dispose()
        {
            Connexion.Dispose();
        }
    }

    /// <summary>
    /// Commande SQL exécutée sur une OleDbConnection
    /// </summary>
    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand commande;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commande = new SqliteCommand(cmdText, connection.Connexion);
        }

        public int CommandTimeout
        {
            get { return commande.CommandTimeout; }
            set { commande.CommandTimeout = value; }
        }

        public int ExecuteNonQuery()
        {
            return commande.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return commande.ExecuteScalar();
        }

        public void Dispose()
        {
            commande.Dispose();
        }
    }

    /// <summary>
    /// Remplit un DataSet avec le résultat d'une requête de sélection
    /// </summary>
    public class OleDbDataAdapter : IDisposable
    {
        private readonly string requete;
        private readonly OleDbConnection connexion;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            requete = selectCommandText;
            connexion = new OleDbConnection(selectConnectionString);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            connexion.Open();
            using (SqliteCommand commande = new SqliteCommand(requete, connexion.Connexion))
            using (SqliteDataReader lecteur = commande.ExecuteReader())
            {
                DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
                int avant = table.Rows.Count;
                table.Load(lecteur);
                return table.Rows.Count - avant;
            }
        }

        public void Dispose()
        {
            connexion.Dispose();
        }
    }
}
