// Stand-in for SQL Server: the TDS 7.4 side of one client connection (prelogin, login, batches, RPC, transactions, results).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>A TDS type as it travels: nullable types only (INTN, BITN, FLTN, MONEYN, DATETIMN, DECIMALN, strings...).</summary>
    internal sealed class TdsType
    {
        public byte Type;
        public int Length;
        public byte Precision, Scale;
        public byte[] Collation;
        public bool Plp { get { return Length == 0xFFFF && (Type == 0xE7 || Type == 0xA7 || Type == 0xA5); } }

        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public static TdsType For(ResultColumn c, IEnumerable<object> values)
        {
            switch (c.Kind)
            {
                case Kind.TinyInt: return new TdsType { Type = 0x26, Length = 1 };
                case Kind.SmallInt: return new TdsType { Type = 0x26, Length = 2 };
                case Kind.Int: return new TdsType { Type = 0x26, Length = 4 };
                case Kind.BigInt: return new TdsType { Type = 0x26, Length = 8 };
                case Kind.Bit: return new TdsType { Type = 0x68, Length = 1 };
                case Kind.Float: return new TdsType { Type = 0x6D, Length = 8 };
                case Kind.Money: return new TdsType { Type = 0x6E, Length = 8 };
                case Kind.DateTime: return new TdsType { Type = 0x6F, Length = 8 };
                case Kind.Decimal: return new TdsType { Type = 0x6A, Length = DecimalLength(c.Precision), Precision = c.Precision, Scale = c.Scale };
                case Kind.Binary: return new TdsType { Type = 0xA5, Length = values.Any(v => v is byte[] && ((byte[])v).Length > 8000) ? 0xFFFF : 8000 };
                default: return new TdsType { Type = 0xE7, Length = values.Any(v => v is string && ((string)v).Length > 4000) ? 0xFFFF : 8000, Collation = DefaultCollation };
            }
        }

        public static int DecimalLength(byte precision) { return precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17; }
    }

    internal sealed class TdsConnection
    {
        static long lastTransactionId;
        static readonly Encoding Ansi = GetAnsi();
        readonly Stream stream;
        readonly string folder;
        SqlSession session;
        int packetSize = 4096, negotiatedPacketSize = 4096;
        long transactionId;

        public TdsConnection(Stream stream, string folder) { this.stream = stream; this.folder = folder; }

        static Encoding GetAnsi()
        {
            try { return Encoding.GetEncoding(1252); } catch (Exception) { return Encoding.GetEncoding(28591); }
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = ReadMessage(out type, out status)) != null)
                {
                    var w = new TdsWriter();
                    // A reset here only returns to the login database and ends the transaction,
                    // whereas SQL Server's connection reset also clears other session state such
                    // as temporary tables and SET options.
                    if (session != null && (status & 0x18) != 0)
                    {
                        // A pooled connection is reused: back to the login state.
                        session.Reset((status & 0x10) != 0);
                        if (session.InTransaction == false) transactionId = 0;
                        w.Byte(0xE3); w.UShort(3); w.Byte(18); w.Byte(0); w.Byte(0);
                    }
                    try
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: Login(message, w); break;
                            case 0x01: Batch(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message)), w); break;
                            case 0x03: Rpc(message, w); break;
                            case 0x0E: TransactionRequest(message, w); break;
                            case 0x06: Done(w, 0xFD, 0x20, 0, 0); break;
                            default: throw new SqlServerError(50000, "Unsupported TDS message type " + type + ".");
                        }
                    }
                    catch (Exception e) when (!(e is IOException || e is SocketException || e is ObjectDisposedException))
                    {
                        // A request the stand-in cannot read is answered with an error, not a dropped connection.
                        w = new TdsWriter();
                        Error(w, e is SqlServerError ? ((SqlServerError)e).Number : 50000, e.Message);
                        Done(w, 0xFD, 0x02, 0, 0);
                    }
                    var payload = w.ToArray();
                    if (payload.Length > 0) Send(payload);
                    packetSize = negotiatedPacketSize;
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                if (session != null) session.Dispose();
                stream.Dispose();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var body = new MemoryStream();
            type = status = 0;
            var header = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadExactly(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; }
                int length = (header[2] << 8) | header[3];
                var data = new byte[length - 8];
                if (!ReadExactly(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int chunk = packetSize - 8, offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                var packet = new byte[n + 8];
                packet[0] = 0x04; packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
                packet[6] = id++;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < payload.Length);
            stream.Flush();
        }

        /// <summary>Where the request proper starts, after the ALL_HEADERS block (which carries the transaction descriptor).</summary>
        static int Headers(byte[] m) { return m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0; }

        void PreLogin(TdsWriter w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the data.
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Byte((byte)i); w.Byte((byte)(offset >> 8)); w.Byte((byte)offset); w.Byte(0); w.Byte((byte)data[i].Length);
                offset += data[i].Length;
            }
            w.Byte(0xFF);
            foreach (var d in data) w.Bytes(d);
        }

        void Login(byte[] m, TdsWriter w)
        {
            // Login accepts any user name and password without checking them, and opens any
            // database name. SQL Server refuses bad credentials with error 18456 and a database it
            // cannot open with error 4060.
            int requested = BitConverter.ToInt32(m, 8);
            string database = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            session = new SqlSession(folder, database);
            EnvChange(w, 1, session.Database, "master");
            EnvChange(w, 2, "us_english", "");
            w.Byte(0xE3); w.UShort(8); w.Byte(7); w.Byte(5); w.Bytes(TdsType.DefaultCollation); w.Byte(0);
            string size = (requested >= 512 && requested <= 32767 ? requested : 4096).ToString(CultureInfo.InvariantCulture);
            EnvChange(w, 4, size, "4096");
            var ack = new TdsWriter();
            ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0, 0, 0x04 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            var body = ack.ToArray();
            w.Byte(0xAD); w.UShort(body.Length); w.Bytes(body);
            Done(w, 0xFD, 0, 0, 0);
            negotiatedPacketSize = int.Parse(size, CultureInfo.InvariantCulture);
        }

        static void EnvChange(TdsWriter w, byte type, string newValue, string oldValue)
        {
            w.Byte(0xE3); w.UShort(3 + 2 * (newValue.Length + oldValue.Length)); w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue);
        }

        void Batch(string sql, TdsWriter w)
        {
            var results = new List<StatementResult>();
            // The results of the whole batch are gathered and sent in one reply after its last
            // statement has run. SQL Server instead starts sending rows while the batch is still
            // running, so a client here sees its first result only once every statement has
            // finished.
            try { session.RunBatch(sql, null, results.Add); }
            catch (SqlServerError e) { WriteResults(w, results, 0xFD, true); Error(w, e.Number, e.Message); Done(w, 0xFD, 0x02, 0, 0); return; }
            catch (Exception e) { WriteResults(w, results, 0xFD, true); Error(w, 50000, e.Message); Done(w, 0xFD, 0x02, 0, 0); return; }
            if (results.Count == 0) Done(w, 0xFD, 0, 0, 0);
            WriteResults(w, results, 0xFD, false);
        }

        /// <summary>Each statement's rows and DONE (DONEINPROC inside an RPC); the last DONE ends the reply unless more follows.</summary>
        static void WriteResults(TdsWriter w, List<StatementResult> results, byte doneToken, bool more)
        {
            for (int i = 0; i < results.Count; i++)
            {
                var r = results[i];
                if (r.NewDatabase != null) EnvChange(w, 1, r.NewDatabase, r.OldDatabase);
                if (r.Rows != null) WriteRows(w, r.Rows);
                ushort status = (ushort)((more || i < results.Count - 1 ? 0x01 : 0) | (r.Count >= 0 ? 0x10 : 0));
                Done(w, doneToken, status, (ushort)(r.Rows != null ? 0xC1 : 0), r.Count < 0 ? 0 : r.Count);
            }
        }

        static void WriteRows(TdsWriter w, ResultSet rs)
        {
            var types = rs.Columns.Select((c, i) => TdsType.For(c, rs.Rows.Select(r => r[i]))).ToList();
            w.Byte(0x81); w.UShort(rs.Columns.Count);
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                w.UInt(0); w.UShort(0x0001); // nullable
                WriteTypeInfo(w, types[i]);
                string name = rs.Columns[i].Name ?? "";
                w.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (var row in rs.Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < row.Length; i++) WriteValue(w, types[i], row[i]);
            }
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            int pos = Headers(m);
            while (pos < m.Length)
            {
                string name;
                int nameLength = BitConverter.ToUInt16(m, pos); pos += 2;
                // Among procedures sent by number, only sp_executesql is recognised; any other
                // number ends in error 2812. SQL Server runs its other numbered system procedures,
                // such as those for prepared statements and cursors.
                if (nameLength == 0xFFFF) { int id = BitConverter.ToUInt16(m, pos); pos += 2; name = id == 10 ? "sp_executesql" : "sp_procid" + id; }
                else { name = Encoding.Unicode.GetString(m, pos, nameLength * 2); pos += nameLength * 2; }
                pos += 2; // option flags
                var parameters = new List<Parameter>();
                var types = new List<TdsType>();
                while (pos < m.Length && m[pos] != 0x80 && m[pos] != 0xFF && m[pos] != 0xFE)
                {
                    int n = m[pos++];
                    var p = new Parameter { Name = Encoding.Unicode.GetString(m, pos, n * 2) };
                    pos += n * 2;
                    byte status = m[pos++];
                    p.Output = (status & 0x01) != 0;
                    var type = ReadTypeInfo(m, ref pos);
                    p.Value = ReadValue(m, ref pos, type);
                    if ((status & 0x02) != 0 && p.Value is DBNull) p.Value = null;
                    parameters.Add(p);
                    types.Add(type);
                }
                bool more = pos < m.Length;
                if (more) pos++;
                Call(w, name, parameters, types, more);
            }
        }

        void Call(TdsWriter w, string name, List<Parameter> parameters, List<TdsType> types, bool more)
        {
            var results = new List<StatementResult>();
            try
            {
                // The declaration string in the second argument is skipped, so each value keeps
                // the type the client sent and is matched to the statement by name only. SQL
                // Server converts each value to the type its declaration gives.
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    session.RunBatch(Convert.ToString(parameters[0].Value), parameters.Skip(2).ToList(), results.Add);
                else if (name.StartsWith("sp_procid"))
                    throw new SqlServerError(2812, "Could not find stored procedure '" + name + "'.");
                else
                {
                    string proc = name.Split('.').Last().Trim('[', ']');
                    results.Add(new StatementResult { Rows = session.CallProcedure(proc, parameters) });
                    if (results[0].Rows == null) results.Clear();
                    else results[0].Count = results[0].Rows.Rows.Count;
                }
            }
            catch (SqlServerError e)
            {
                WriteResults(w, results, 0xFF, true); Error(w, e.Number, e.Message); Done(w, 0xFE, (ushort)(0x02 | (more ? 1 : 0)), 0, 0); return;
            }
            WriteResults(w, results, 0xFF, true);
            // The return status is always 0, whereas SQL Server sends the value the procedure
            // returned. The procedure itself is never run; it is answered from the table of the
            // same name.
            w.Byte(0x79); w.Int(0);
            for (int i = 0; i < parameters.Count; i++)
            {
                if (!parameters[i].Output) continue;
                w.Byte(0xAC); w.UShort(i); w.BVarChar(parameters[i].Name); w.Byte(0x01); w.UInt(0); w.UShort(0x0001);
                WriteTypeInfo(w, types[i]);
                WriteValue(w, types[i], parameters[i].Value);
            }
            Done(w, 0xFE, (ushort)(more ? 1 : 0), 0, 0);
        }

        void TransactionRequest(byte[] m, TdsWriter w)
        {
            int pos = Headers(m);
            int request = BitConverter.ToUInt16(m, pos);
            try
            {
                // Requests other than begin, commit and rollback get a plain DONE and change
                // nothing, while SQL Server acts on each kind of transaction request it supports.
                if (request == 5) Begin(w);
                else if (request == 7 || request == 8)
                {
                    int nameLength = m[pos + 2];
                    bool beginAgain = m.Length > pos + 3 + nameLength * 2 && m[pos + 3 + nameLength * 2] != 0;
                    if (request == 7) session.Commit(); else session.Rollback();
                    w.Byte(0xE3); w.UShort(11); w.Byte((byte)(request == 7 ? 9 : 10)); w.Byte(0); w.Byte(8); w.Long(transactionId);
                    transactionId = 0;
                    if (beginAgain) Begin(w);
                }
                Done(w, 0xFD, 0, 0, 0);
            }
            catch (SqlServerError e) { Error(w, e.Number, e.Message); Done(w, 0xFD, 0x02, 0, 0); }
        }

        void Begin(TdsWriter w)
        {
            session.Begin();
            transactionId = Interlocked.Increment(ref lastTransactionId);
            w.Byte(0xE3); w.UShort(11); w.Byte(8); w.Byte(8); w.Long(transactionId); w.Byte(0);
        }

        static void Error(TdsWriter w, int number, string message)
        {
            var e = new TdsWriter();
            e.Int(number); e.Byte(1); e.Byte(16); e.UShort(message.Length); e.Bytes(Encoding.Unicode.GetBytes(message));
            e.BVarChar("STANDIN"); e.BVarChar(""); e.Int(1);
            var body = e.ToArray();
            w.Byte(0xAA); w.UShort(body.Length); w.Bytes(body);
        }

        static void Done(TdsWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Byte(token); w.UShort(status); w.UShort(command); w.Long(count);
        }

        // ---- types and values ----

        static readonly Dictionary<byte, byte[]> FixedTypes = new Dictionary<byte, byte[]>
        {
            // fixed-length type: { nullable type, length }
            { 0x30, new byte[] { 0x26, 1 } }, { 0x34, new byte[] { 0x26, 2 } }, { 0x38, new byte[] { 0x26, 4 } }, { 0x7F, new byte[] { 0x26, 8 } },
            { 0x32, new byte[] { 0x68, 1 } }, { 0x3B, new byte[] { 0x6D, 4 } }, { 0x3E, new byte[] { 0x6D, 8 } },
            { 0x7A, new byte[] { 0x6E, 4 } }, { 0x3C, new byte[] { 0x6E, 8 } }, { 0x3A, new byte[] { 0x6F, 4 } }, { 0x3D, new byte[] { 0x6F, 8 } },
        };

        static TdsType ReadTypeInfo(byte[] m, ref int pos)
        {
            var t = new TdsType { Type = m[pos++] };
            byte[] fixedType;
            if (FixedTypes.TryGetValue(t.Type, out fixedType)) { t.Type = fixedType[0]; t.Length = -fixedType[1]; return t; }
            switch (t.Type)
            {
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: t.Length = m[pos++]; break;
                case 0x6A: case 0x6C: t.Length = m[pos++]; t.Precision = m[pos++]; t.Scale = m[pos++]; t.Type = 0x6A; break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = m[pos++]; break;
                case 0xA5: case 0xAD: t.Length = BitConverter.ToUInt16(m, pos); pos += 2; break;
                case 0x22: case 0x23: case 0x63:
                    t.Length = BitConverter.ToInt32(m, pos); pos += 4;
                    if (t.Type != 0x22) { t.Collation = new byte[5]; Buffer.BlockCopy(m, pos, t.Collation, 0, 5); pos += 5; }
                    break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    t.Length = BitConverter.ToUInt16(m, pos); pos += 2;
                    t.Collation = new byte[5]; Buffer.BlockCopy(m, pos, t.Collation, 0, 5); pos += 5;
                    break;
                default: throw new SqlServerError(8016, "The stand-in does not read TDS type 0x" + t.Type.ToString("X2") + ".");
            }
            return t;
        }

        static object ReadValue(byte[] m, ref int pos, TdsType t)
        {
            byte[] data;
            if (t.Length < 0) { data = Slice(m, ref pos, -t.Length); t.Length = -t.Length; }
            else if (t.Plp)
            {
                ulong total = BitConverter.ToUInt64(m, pos); pos += 8;
                if (total == ulong.MaxValue) return DBNull.Value;
                var all = new MemoryStream();
                for (int chunk; (chunk = BitConverter.ToInt32(m, pos)) != 0;) { pos += 4; all.Write(m, pos, chunk); pos += chunk; }
                pos += 4;
                data = all.ToArray();
            }
            else if (t.Type == 0x22 || t.Type == 0x23 || t.Type == 0x63)
            {
                int n = BitConverter.ToInt32(m, pos); pos += 4;
                if (n == -1) return DBNull.Value;
                data = Slice(m, ref pos, n);
            }
            else if (t.Type >= 0x80)
            {
                int n = BitConverter.ToUInt16(m, pos); pos += 2;
                if (n == 0xFFFF) return DBNull.Value;
                data = Slice(m, ref pos, n);
            }
            else
            {
                int n = m[pos++];
                if (n == 0) return DBNull.Value;
                data = Slice(m, ref pos, n);
            }
            switch (t.Type)
            {
                case 0x26:
                    if (data.Length == 1) return data[0];
                    if (data.Length == 2) return BitConverter.ToInt16(data, 0);
                    if (data.Length == 4) return BitConverter.ToInt32(data, 0);
                    return BitConverter.ToInt64(data, 0);
                case 0x68: return data[0] != 0;
                case 0x6D: return data.Length == 4 ? (object)BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                case 0x6E:
                    if (data.Length == 4) return BitConverter.ToInt32(data, 0) / 10000m;
                    return (((long)BitConverter.ToInt32(data, 0) << 32) | BitConverter.ToUInt32(data, 4)) / 10000m;
                case 0x6F:
                    if (data.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(data, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(data, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x6A:
                    var bits = new int[4];
                    for (int i = 1; i < data.Length; i++) bits[(i - 1) / 4] |= data[i] << (8 * ((i - 1) % 4));
                    return new decimal(bits[0], bits[1], bits[2], data[0] == 0, t.Scale);
                case 0x24: return new Guid(data);
                case 0x28: return Date(data, 0);
                case 0x2A:
                    {
                        long units = 0;
                        for (int i = data.Length - 4; i >= 0; i--) units = (units << 8) | data[i];
                        return Date(data, data.Length - 3).AddTicks(units * (long)Math.Pow(10, 7 - t.Scale));
                    }
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(data);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(data);
                case 0xA5: case 0xAD: case 0x22: return data;
                default: throw new SqlServerError(8016, "The stand-in does not read TDS type 0x" + t.Type.ToString("X2") + ".");
            }
        }

        static DateTime Date(byte[] d, int at) { return new DateTime(1, 1, 1).AddDays(d[at] | (d[at + 1] << 8) | (d[at + 2] << 16)); }

        static byte[] Slice(byte[] m, ref int pos, int n)
        {
            var d = new byte[n];
            Buffer.BlockCopy(m, pos, d, 0, n);
            pos += n;
            return d;
        }

        static void WriteTypeInfo(TdsWriter w, TdsType t)
        {
            w.Byte(t.Type);
            switch (t.Type)
            {
                case 0x6A: w.Byte((byte)t.Length); w.Byte(t.Precision); w.Byte(t.Scale); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: w.Byte(t.Scale); break;
                default:
                    if (t.Type >= 0x80) w.UShort(t.Length); else w.Byte((byte)t.Length);
                    if (t.Collation != null) w.Bytes(t.Collation);
                    break;
            }
        }

        static void WriteValue(TdsWriter w, TdsType t, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            if (v == null || v is DBNull)
            {
                if (t.Plp) w.Long(-1);
                else if (t.Type >= 0x80) w.UShort(0xFFFF);
                else w.Byte(0);
                return;
            }
            switch (t.Type)
            {
                case 0x26:
                    {
                        long n = Convert.ToInt64(v is bool ? ((bool)v ? 1 : 0) : v, inv);
                        w.Byte((byte)t.Length);
                        for (int i = 0; i < t.Length; i++) w.Byte((byte)(n >> (8 * i)));
                        break;
                    }
                case 0x68: w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v is string && ((string)v == "1" || (string)v == "0") ? (object)((string)v == "1") : v, inv) ? 1 : 0)); break;
                case 0x6D:
                    w.Byte((byte)t.Length);
                    w.Bytes(t.Length == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, inv)) : BitConverter.GetBytes(Convert.ToDouble(v, inv)));
                    break;
                case 0x6E:
                    {
                        long n = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m, MidpointRounding.AwayFromZero);
                        w.Byte((byte)t.Length);
                        if (t.Length == 4) w.Int((int)n); else { w.Int((int)(n >> 32)); w.UInt((uint)n); }
                        break;
                    }
                case 0x6F:
                    {
                        DateTime d = v is string ? DateTime.Parse((string)v, inv) : Convert.ToDateTime(v, inv);
                        var day = d.Date - new DateTime(1900, 1, 1);
                        w.Byte((byte)t.Length);
                        if (t.Length == 4) { w.UShort(day.Days); w.UShort((int)d.TimeOfDay.TotalMinutes); }
                        else { w.Int(day.Days); w.UInt((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)); }
                        break;
                    }
                case 0x6A:
                    {
                        decimal d = Math.Round(Convert.ToDecimal(v, inv), t.Scale, MidpointRounding.AwayFromZero);
                        decimal scaled = decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, t.Scale));
                        int[] bits = decimal.GetBits(scaled);
                        w.Byte((byte)t.Length); w.Byte((byte)(d < 0 ? 0 : 1));
                        for (int i = 0; i < t.Length - 1; i++) w.Byte(i < 12 ? (byte)(bits[i / 4] >> (8 * (i % 4))) : (byte)0);
                        break;
                    }
                case 0x24: w.Byte(16); w.Bytes((v is Guid ? (Guid)v : new Guid(v.ToString())).ToByteArray()); break;
                case 0x28: w.Byte(3); WriteDate(w, Convert.ToDateTime(v, inv)); break;
                case 0x2A:
                    {
                        DateTime d = v is string ? DateTime.Parse((string)v, inv) : Convert.ToDateTime(v, inv);
                        int timeLength = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                        long units = d.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - t.Scale);
                        w.Byte((byte)(timeLength + 3));
                        for (int i = 0; i < timeLength; i++) w.Byte((byte)(units >> (8 * i)));
                        WriteDate(w, d);
                        break;
                    }
                default:
                    {
                        byte[] data = t.Type == 0xA5 || t.Type == 0xAD ? (v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()))
                            : (t.Type == 0xE7 || t.Type == 0xEF ? Encoding.Unicode : Ansi).GetBytes(v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : Convert.ToString(v, inv));
                        if (t.Plp)
                        {
                            w.Long(data.Length);
                            if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
                            w.Int(0);
                        }
                        else
                        {
                            if (data.Length > t.Length) Array.Resize(ref data, t.Length);
                            w.UShort(data.Length); w.Bytes(data);
                        }
                        break;
                    }
            }
        }

        static void WriteDate(TdsWriter w, DateTime d)
        {
            int days = (d.Date - new DateTime(1, 1, 1)).Days;
            w.Byte((byte)days); w.Byte((byte)(days >> 8)); w.Byte((byte)(days >> 16));
        }
    }

    /// <summary>Little-endian token writer.</summary>
    internal sealed class TdsWriter
    {
        readonly MemoryStream s = new MemoryStream();
        public void Byte(byte b) { s.WriteByte(b); }
        public void Bytes(byte[] b) { s.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public byte[] ToArray() { return s.ToArray(); }
    }
}
