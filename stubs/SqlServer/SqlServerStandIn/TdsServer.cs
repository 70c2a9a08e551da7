// Stand-in for SQL Server: a TDS server on 127.0.0.1 that keeps each database in a SQLite file under a data folder; also its console program.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>A recorded call of a stored procedure: its name and its parameters (names with '@'), in order.</summary>
    public class ProcedureCall
    {
        public string Name;
        public List<KeyValuePair<string, object>> Parameters;
    }

    public sealed class TdsServer : IDisposable
    {
        readonly string dataFolder;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        public TdsServer(string dataFolder) { this.dataFolder = Path.GetFullPath(dataFolder); }

        public int Port { get; private set; }

        /// <summary>Listens on 127.0.0.1; port 0 takes a free port (see <see cref="Port"/>).</summary>
        public void Start(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "TdsServer " + Port }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                client.NoDelay = true;
                lock (clients) clients.Add(client);
                new Thread(() =>
                {
                    new TdsConnection(client.GetStream(), dataFolder).Run();
                    lock (clients) clients.Remove(client);
                    client.Close();
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>A SqlClient connection string for a database of this server (SQL login; any user and password are accepted).</summary>
        public string ConnectionString(string database)
        {
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=standin";
        }

        /// <summary>Runs T-SQL statements (';' or GO between them, USE [db] to switch) in a database.</summary>
        public void Execute(string database, string sql) { Run(database, sql); }

        /// <summary>Runs statements and returns the last result set.</summary>
        public DataTable Query(string database, string sql)
        {
            var table = new DataTable();
            ResultSet rows = Run(database, sql);
            if (rows == null) return table;
            foreach (var c in rows.Columns) table.Columns.Add(table.Columns.Contains(c.Name) ? c.Name + table.Columns.Count : c.Name, c.ClrType);
            foreach (var r in rows.Rows) table.Rows.Add(r);
            return table;
        }

        ResultSet Run(string database, string sql)
        {
            ResultSet last = null;
            using (var session = new SqlSession(dataFolder, database))
            {
                try { session.RunBatch(sql, null, r => { if (r.Rows != null) last = r.Rows; }); }
                catch (SqlServerError e) { throw new InvalidOperationException("Msg " + e.Number + ": " + e.Message, e); }
            }
            return last;
        }

        /// <summary>The procedure calls recorded in a database, oldest first.</summary>
        public IList<ProcedureCall> Calls(string database)
        {
            using (var session = new SqlSession(dataFolder, database)) return session.Calls();
        }

        public void Dispose()
        {
            if (listener != null) listener.Stop();
            lock (clients) foreach (var c in clients.ToList()) c.Close();
        }

        /// <summary>SqlServerStandIn.exe port data-folder [script.sql [database]]: runs until killed.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe <port> <data folder> [<script.sql> [<database>]]");
                return 2;
            }
            var server = new TdsServer(args[1]);
            if (args.Length > 2) server.Execute(args.Length > 3 ? args[3] : "master", File.ReadAllText(args[2]));
            server.Start(int.Parse(args[0]));
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port + ", databases in " + server.dataFolder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
