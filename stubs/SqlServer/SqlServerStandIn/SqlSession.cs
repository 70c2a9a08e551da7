// Stand-in for SQL Server: one client session that runs statements on one SQLite file per database and records procedure calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>A server error; it reaches the client as an ERROR token, so as a SqlException.</summary>
    internal sealed class SqlServerError : Exception
    {
        public readonly int Number;
        public SqlServerError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>The wire type of a result column.</summary>
    internal enum Kind { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Money, Float, DateTime, String, Binary }

    internal sealed class ResultColumn
    {
        public string Name;
        public Kind Kind;
        public byte Precision = 38, Scale;
        public Type ClrType
        {
            get
            {
                switch (Kind)
                {
                    case Kind.TinyInt: return typeof(byte);
                    case Kind.SmallInt: return typeof(short);
                    case Kind.Int: return typeof(int);
                    case Kind.BigInt: return typeof(long);
                    case Kind.Bit: return typeof(bool);
                    case Kind.Decimal: case Kind.Money: return typeof(decimal);
                    case Kind.Float: return typeof(double);
                    case Kind.DateTime: return typeof(DateTime);
                    case Kind.Binary: return typeof(byte[]);
                    default: return typeof(string);
                }
            }
        }
    }

    internal sealed class ResultSet
    {
        public List<ResultColumn> Columns = new List<ResultColumn>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>A parameter as the client sent it: name with '@', CLR value (DBNull for NULL, null when sent as "default").</summary>
    internal sealed class Parameter
    {
        public string Name;
        public object Value;
        public bool Output;
    }

    /// <summary>What one statement gave: rows, a row count (-1 = none), and a database switch.</summary>
    internal sealed class StatementResult
    {
        public ResultSet Rows;
        public int Count = -1;
        public string NewDatabase, OldDatabase;
    }

    internal sealed class SqlSession : IDisposable
    {
        const string CallsTable = "PROCEDURE_CALLS", CallParametersTable = "PROCEDURE_CALL_PARAMETERS";
        readonly string folder;
        readonly Dictionary<string, SqliteConnection> open = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        SqliteConnection transaction;
        readonly List<ProcedureCall> callsInTransaction = new List<ProcedureCall>();
        public string Database;
        public readonly string LoginDatabase;

        public SqlSession(string folder, string database)
        {
            this.folder = folder;
            Database = LoginDatabase = string.IsNullOrEmpty(database) ? "master" : database;
        }

        SqliteConnection Connection(string database)
        {
            SqliteConnection c;
            if (open.TryGetValue(database, out c)) return c;
            Directory.CreateDirectory(folder);
            c = new SqliteConnection("Data Source=" + Path.Combine(folder, database.ToUpperInvariant() + ".sqlite") + ";Journal Mode=Wal");
            c.Open();
            Run(c, "PRAGMA busy_timeout=10000");
            open[database] = c;
            return c;
        }

        static void Run(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        public bool InTransaction { get { return transaction != null; } }

        public void Begin()
        {
            // A BEGIN while a transaction is already open is ignored here, so the first COMMIT
            // ends all of it. SQL Server nests instead: each BEGIN raises @@TRANCOUNT, and only
            // the COMMIT that brings the count back to zero commits.
            if (transaction != null) return;
            // The transaction lives on the SQLite file of the current database only. Statements
            // run after a USE against another database are not part of it, unlike a SQL Server
            // transaction, which covers every database the session touches.
            transaction = Connection(Database);
            Guard(() => Run(transaction, "BEGIN IMMEDIATE"));
        }

        public void Commit()
        {
            if (transaction == null) throw new SqlServerError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var c = transaction; transaction = null;
            callsInTransaction.Clear();
            Guard(() => Run(c, "COMMIT"));
        }

        /// <summary>Rolls back; the procedure calls made in the transaction stay recorded.</summary>
        public void Rollback()
        {
            if (transaction == null) throw new SqlServerError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var c = transaction; transaction = null;
            Guard(() => Run(c, "ROLLBACK"));
            var calls = callsInTransaction.ToList();
            callsInTransaction.Clear();
            foreach (var call in calls) Record(call);
        }

        /// <summary>The reset a pooled connection asks for: back to the login database, transaction rolled back unless kept.</summary>
        public void Reset(bool keepTransaction)
        {
            if (!keepTransaction && transaction != null) Rollback();
            Database = LoginDatabase;
        }

        /// <summary>Runs the statements of a batch, handing each result on as it comes; stops at the first error.</summary>
        public void RunBatch(string sql, List<Parameter> parameters, Action<StatementResult> onResult)
        {
            foreach (var statement in SqlRewriter.Split(sql))
                onResult(RunStatement(statement, parameters ?? new List<Parameter>()));
        }

        StatementResult RunStatement(List<Tok> toks, List<Parameter> parameters)
        {
            var sig = toks.Where(t => t.Kind != ' ').ToList();
            var result = new StatementResult();
            if (sig[0].Is("use"))
            {
                result.OldDatabase = Database;
                // USE accepts any name, and the file is created on first access. SQL Server raises
                // error 911 for a database that does not exist.
                Database = result.NewDatabase = sig[1].Name;
                return result;
            }
            // SET statements are accepted and discarded, so options such as NOCOUNT or DATEFORMAT
            // have no effect here, whereas SQL Server applies them to the session.
            if (sig[0].Is("set")) return result;
            if (sig[0].Is("exec") || sig[0].Is("execute"))
            {
                result.Rows = CallProcedure(IsDbo(sig) ? sig[3].Name : sig[1].Name, ExecArguments(sig, parameters));
                return result;
            }
            var c = Connection(Database);
            string text = SqlRewriter.Rewrite(toks, Database, name => ColumnsOf(c, name),
                name => { var p = Find(parameters, name); return p != null && p.Value is string; });
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = text;
                foreach (var tok in SqlRewriter.Tokenize(text).Where(t => t.Kind == 'w' && t.Text.StartsWith("@") && !t.Text.StartsWith("@@")))
                {
                    if (cmd.Parameters.Contains(tok.Text)) continue;
                    var p = Find(parameters, tok.Text);
                    if (p == null) throw new SqlServerError(137, "Must declare the scalar variable \"" + tok.Text + "\".");
                    cmd.Parameters.Add(new SqliteParameter(tok.Text, ToSqlite(p.Value)));
                }
                Guard(() =>
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount > 0) result.Rows = Read(reader);
                        else if (sig[0].Is("insert") || sig[0].Is("update") || sig[0].Is("delete")) result.Count = reader.RecordsAffected;
                    }
                });
            }
            if (result.Rows != null) result.Count = result.Rows.Rows.Count;
            return result;
        }

        static Parameter Find(List<Parameter> parameters, string name)
        {
            return parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        static bool IsDbo(List<Tok> sig) { return sig.Count > 3 && sig[2].Text == "." && sig[1].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase); }

        /// <summary>The arguments of EXEC name @a = @b, @c = 'text', 5, ...</summary>
        List<Parameter> ExecArguments(List<Tok> sig, List<Parameter> parameters)
        {
            var args = new List<Parameter>();
            int i = IsDbo(sig) ? 4 : 2;
            while (i < sig.Count)
            {
                var p = new Parameter { Name = "" };
                if (i + 1 < sig.Count && sig[i].Text.StartsWith("@") && sig[i + 1].Text == "=") { p.Name = sig[i].Text; i += 2; }
                bool negative = sig[i].Text == "-";
                if (negative) i++;
                Tok v = sig[i++];
                if (v.Kind == 's') p.Value = v.Text.Substring(1, v.Text.Length - 2).Replace("''", "'");
                else if (v.Kind == 'n') p.Value = v.Text.Contains(".") ? (object)decimal.Parse((negative ? "-" : "") + v.Text, CultureInfo.InvariantCulture) : int.Parse((negative ? "-" : "") + v.Text, CultureInfo.InvariantCulture);
                else if (v.Is("null")) p.Value = DBNull.Value;
                else if (v.Text.StartsWith("@"))
                {
                    var source = Find(parameters, v.Text);
                    if (source == null) throw new SqlServerError(137, "Must declare the scalar variable \"" + v.Text + "\".");
                    p.Value = source.Value;
                }
                else p.Value = v.Text;
                if (i < sig.Count && (sig[i].Is("output") || sig[i].Is("out"))) { p.Output = true; i++; }
                args.Add(p);
                if (i < sig.Count && sig[i].Text == ",") i++;
            }
            return args;
        }

        /// <summary>
        /// A stored procedure: the call is recorded, and answered with the rows of the table of the same name
        /// if there is one; output parameters take the first row's column of the same name, else keep their value.
        /// </summary>
        public ResultSet CallProcedure(string name, List<Parameter> parameters)
        {
            Record(new ProcedureCall { Name = name, Parameters = parameters.Select(p => new KeyValuePair<string, object>(p.Name, p.Value)).ToList() });
            var c = Connection(Database);
            if (ColumnsOf(c, name) == null) return null;
            ResultSet rows = null;
            Guard(() =>
            {
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM [" + name + "]";
                    using (var reader = cmd.ExecuteReader()) rows = Read(reader);
                }
            });
            if (rows.Rows.Count > 0)
                foreach (var p in parameters.Where(p => p.Output))
                {
                    int col = rows.Columns.FindIndex(x => x.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase) || x.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                    if (col >= 0) p.Value = rows.Rows[0][col];
                }
            return rows;
        }

        void Record(ProcedureCall call)
        {
            var c = Connection(Database);
            Guard(() =>
            {
                Run(c, "CREATE TABLE IF NOT EXISTS " + CallsTable + " (CALL_ID INTEGER PRIMARY KEY AUTOINCREMENT, PROCEDURE_NAME TEXT)");
                Run(c, "CREATE TABLE IF NOT EXISTS " + CallParametersTable + " (CALL_ID INTEGER, POSITION INTEGER, PARAMETER_NAME TEXT, PARAMETER_TYPE TEXT, PARAMETER_VALUE TEXT)");
                long id;
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + CallsTable + " (PROCEDURE_NAME) VALUES (@name); SELECT last_insert_rowid()";
                    cmd.Parameters.Add(new SqliteParameter("@name", call.Name));
                    id = Convert.ToInt64(cmd.ExecuteScalar());
                }
                for (int i = 0; i < call.Parameters.Count; i++)
                    using (var cmd = c.CreateCommand())
                    {
                        object v = call.Parameters[i].Value;
                        cmd.CommandText = "INSERT INTO " + CallParametersTable + " VALUES (@id, @pos, @name, @type, @value)";
                        cmd.Parameters.Add(new SqliteParameter("@id", id));
                        cmd.Parameters.Add(new SqliteParameter("@pos", i));
                        cmd.Parameters.Add(new SqliteParameter("@name", call.Parameters[i].Key));
                        cmd.Parameters.Add(new SqliteParameter("@type", v == null ? null : v.GetType().FullName));
                        cmd.Parameters.Add(new SqliteParameter("@value", v == null || v is DBNull ? null : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) : v is byte[] ? Convert.ToBase64String((byte[])v) : Convert.ToString(v, CultureInfo.InvariantCulture)));
                        cmd.ExecuteNonQuery();
                    }
            });
            if (transaction == c) callsInTransaction.Add(call);
        }

        public List<ProcedureCall> Calls()
        {
            var calls = new List<ProcedureCall>();
            var c = Connection(Database);
            if (ColumnsOf(c, CallsTable) == null) return calls;
            var byId = new Dictionary<long, ProcedureCall>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT CALL_ID, PROCEDURE_NAME FROM " + CallsTable + " ORDER BY CALL_ID";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var call = new ProcedureCall { Name = r.GetString(1), Parameters = new List<KeyValuePair<string, object>>() };
                        byId[r.GetInt64(0)] = call;
                        calls.Add(call);
                    }
                cmd.CommandText = "SELECT CALL_ID, PARAMETER_NAME, PARAMETER_TYPE, PARAMETER_VALUE FROM " + CallParametersTable + " ORDER BY CALL_ID, POSITION";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string type = r.IsDBNull(2) ? null : r.GetString(2), text = r.IsDBNull(3) ? null : r.GetString(3);
                        object value = type == null ? null : text == null ? DBNull.Value
                            : type == typeof(Guid).FullName ? new Guid(text)
                            : type == typeof(byte[]).FullName ? Convert.FromBase64String(text)
                            : Convert.ChangeType(text, Type.GetType(type), CultureInfo.InvariantCulture);
                        byId[r.GetInt64(0)].Parameters.Add(new KeyValuePair<string, object>(r.GetString(1), value));
                    }
            }
            return calls;
        }

        /// <summary>The columns of a table, or null when the database has no such table.</summary>
        static List<string> ColumnsOf(SqliteConnection c, string table)
        {
            var columns = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info([" + table.Replace("]", "") + "])";
                using (var r = cmd.ExecuteReader()) while (r.Read()) columns.Add(r.GetString(1));
            }
            return columns.Count == 0 ? null : columns;
        }

        /// <summary>Values as SQLite keeps them: numbers, text, and dates as 'yyyy-MM-dd' (midnight) or 'yyyy-MM-dd HH:mm:ss.fff'.</summary>
        internal static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            // Decimals are stored as doubles, so values beyond about 15 significant digits lose
            // precision. SQL Server's decimal type keeps them exactly up to 38 digits.
            if (v is decimal || v is float) return Convert.ToDouble(v);
            if (v is DateTime)
            {
                var d = (DateTime)v;
                // Fractions below a millisecond are dropped, while SQL Server's datetime2 keeps
                // 100-nanosecond units.
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            if (v is byte || v is short || v is int) return Convert.ToInt64(v);
            if (v is Guid) return v.ToString();
            return v;
        }

        /// <summary>Reads a result set; a column's declared type decides its wire type, else its values do.</summary>
        static ResultSet Read(SqliteDataReader reader)
        {
            var rs = new ResultSet();
            var declared = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                declared[i] = (reader.GetDataTypeName(i) ?? "").ToLowerInvariant();
                rs.Columns.Add(new ResultColumn { Name = reader.GetName(i) });
            }
            var raw = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    try { row[i] = reader.GetValue(i); }
                    catch (FormatException) { throw new SqlServerError(241, "Conversion failed when converting date and/or time from character string."); }
                }
                raw.Add(row);
            }
            for (int i = 0; i < rs.Columns.Count; i++) Decide(rs.Columns[i], declared[i], raw.Select(r => r[i]));
            foreach (var row in raw)
            {
                for (int i = 0; i < row.Length; i++) row[i] = ConvertTo(row[i], rs.Columns[i]);
                rs.Rows.Add(row);
            }
            return rs;
        }

        static void Decide(ResultColumn col, string d, IEnumerable<object> values)
        {
            if (d == "")
            {
                var v = values.FirstOrDefault(x => x != null && !(x is DBNull));
                if (v is long || v is int) col.Kind = values.All(x => !(x is long) || ((long)x >= int.MinValue && (long)x <= int.MaxValue)) ? Kind.Int : Kind.BigInt;
                else if (v is double || v is float) col.Kind = Kind.Float;
                else if (v is decimal) col.Kind = Kind.Decimal;
                else if (v is bool) col.Kind = Kind.Bit;
                else if (v is DateTime) col.Kind = Kind.DateTime;
                else if (v is byte[]) col.Kind = Kind.Binary;
                else col.Kind = Kind.String;
            }
            else if (d.StartsWith("bigint")) col.Kind = Kind.BigInt;
            else if (d.StartsWith("smallint")) col.Kind = Kind.SmallInt;
            else if (d.StartsWith("tinyint")) col.Kind = Kind.TinyInt;
            else if (d.Contains("int")) col.Kind = Kind.Int;
            else if (d.StartsWith("bit") || d.StartsWith("bool")) col.Kind = Kind.Bit;
            else if (d.Contains("money")) { col.Kind = Kind.Money; col.Precision = 19; col.Scale = 4; }
            else if (d.StartsWith("decimal") || d.StartsWith("numeric"))
            {
                col.Kind = Kind.Decimal;
                var args = d.Contains("(") ? d.Substring(d.IndexOf('(') + 1).TrimEnd(')').Split(',') : new string[0];
                if (args.Length > 0) col.Precision = byte.Parse(args[0].Trim(), CultureInfo.InvariantCulture);
                if (args.Length > 1) col.Scale = byte.Parse(args[1].Trim(), CultureInfo.InvariantCulture);
                if (args.Length > 0) return;
            }
            else if (d.Contains("float") || d.Contains("real") || d.Contains("double")) col.Kind = Kind.Float;
            else if (d.Contains("date") || d.Contains("time")) col.Kind = Kind.DateTime;
            else if (d.Contains("binary") || d.Contains("blob") || d.Contains("image")) col.Kind = Kind.Binary;
            else col.Kind = Kind.String;
            if (col.Kind == Kind.Decimal)
                col.Scale = (byte)Math.Min(10, values.Where(x => x is decimal).Select(x => (decimal.GetBits((decimal)x)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
        }

        static object ConvertTo(object v, ResultColumn col)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                switch (col.Kind)
                {
                    case Kind.String: return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : Convert.ToString(v, inv);
                    case Kind.Bit:
                        if (v is string) { long n; return long.TryParse((string)v, out n) ? n != 0 : bool.Parse((string)v); }
                        return Convert.ToBoolean(v, inv);
                    case Kind.DateTime: return v is string ? DateTime.Parse((string)v, inv) : Convert.ToDateTime(v, inv);
                    case Kind.Binary: return v is byte[] ? v : System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
                    case Kind.Decimal: case Kind.Money: return Math.Round(Convert.ToDecimal(v, inv), col.Scale, MidpointRounding.AwayFromZero);
                    default: return Convert.ChangeType(v is bool ? ((bool)v ? 1 : 0) : v, col.ClrType, inv);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlServerError(245, "Conversion failed when converting the value '" + v + "' to data type " + col.Kind.ToString().ToLowerInvariant() + ".");
            }
        }

        /// <summary>Runs SQLite work, turning its errors into the errors SQL Server gives.</summary>
        static void Guard(Action work)
        {
            try { work(); }
            catch (SqliteException e)
            {
                string m = e.Message;
                int at = m.IndexOf("no such table: ", StringComparison.Ordinal);
                if (at >= 0) throw new SqlServerError(208, "Invalid object name '" + m.Substring(at + 15).Split('\r', '\n')[0].Trim() + "'.");
                at = m.IndexOf("no such column: ", StringComparison.Ordinal);
                if (at >= 0) throw new SqlServerError(207, "Invalid column name '" + m.Substring(at + 16).Split('\r', '\n')[0].Trim() + "'.");
                // The number 102 matches SQL Server's, but the text stays SQLite's rather than SQL
                // Server's "Incorrect syntax near ...". Any other SQLite error takes number 50000,
                // which SQL Server uses for messages raised with RAISERROR, not for its own
                // errors.
                if (m.Contains("syntax error")) throw new SqlServerError(102, m.Replace("\r", " ").Replace("\n", " "));
                throw new SqlServerError(50000, m.Replace("\r", " ").Replace("\n", " "));
            }
        }

        public void Dispose()
        {
            if (transaction != null) try { Rollback(); } catch (SqlServerError) { }
            foreach (var c in open.Values) c.Dispose();
            open.Clear();
        }
    }
}
