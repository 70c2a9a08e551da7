// Stand-in for the host's connection library: opens a SqlConnection with the host user's SQL login.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Microsoft.Dexterity
{
    public class GPConnection
    {
        /// <summary>The host's data sources: data source name to SQL server address (e.g. "127.0.0.1,1433").</summary>
        public static readonly Dictionary<string, string> DataSources = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static int Startup() { return 0; }

        public int Init(string serviceName, string productKey) { return 0; }

        /// <summary>Bit 0 is set when the last Connect opened its connection.</summary>
        public int ReturnCode { get; private set; }

        /// <summary>Opens connection on the database its connection string names, on the server the data source
        /// name maps to, with the given SQL login.</summary>
        public void Connect(SqlConnection connection, string dataSource, string userId, string password)
        {
            ReturnCode = 0;
            string server;
            if (!DataSources.TryGetValue(dataSource ?? "", out server)) return;
            var named = new SqlConnectionStringBuilder(connection.ConnectionString);
            connection.ConnectionString = new SqlConnectionStringBuilder
            {
                DataSource = server, InitialCatalog = named.InitialCatalog, UserID = userId, Password = password
            }.ConnectionString;
            try
            {
                connection.Open();
                ReturnCode = 1;
            }
            catch (SqlException) { }
        }
    }
}
