// Stand-in for the central SQL Server, which can't be had here: a small TDS 7.4 server that
// listens on the address and port of its own settings (CentralServer.exe.config), takes the login
// those settings name, and hands SQL batches and sp_executesql calls on to SQLite. Result columns
// are typed by the table's declared types, as SQL Server would send them. It speaks only what
// Mono's SqlClient needs: pre-login without encryption, login, batches, RPC and attention.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace CentralServer
{
    static class Program
    {
        static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string database = Path.Combine(folder, ConfigurationManager.AppSettings["Database"]);
            if (!File.Exists(database))
            {
                using (var con = new SqliteConnection("Data Source=" + database))
                {
                    con.Open();
                    using (var cmd = new SqliteCommand(File.ReadAllText(Path.Combine(folder, "central.sql")), con))
                        cmd.ExecuteNonQuery();
                }
            }
            var listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["Address"]), int.Parse(ConfigurationManager.AppSettings["Port"]));
            listener.Start();
            Console.WriteLine("Central server stand-in listening on " + listener.LocalEndpoint + ", database " + database);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, database, ConfigurationManager.AppSettings["User"], ConfigurationManager.AppSettings["Password"]);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads TDS messages and answers each.
    /// </summary>
    class TdsSession
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        const int PacketSize = 4096;
        /// <summary>
        /// This one lock is shared by every session, so statements from different connections run
        /// one at a time in this stub, while SQL Server runs sessions concurrently.
        /// </summary>
        static readonly object DatabaseLock = new object();
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MMM-dd", "yyyy-MM-dd", "dd-MMM-yyyy", "yyyy-MM-dd HH:mm:ss.fff" };

        readonly TcpClient _client;
        readonly NetworkStream _stream;
        readonly string _database, _user, _password;
        SqliteConnection _sqlite;

        public TdsSession(TcpClient client, string database, string user, string password)
        {
            _client = client;
            _stream = client.GetStream();
            _database = database;
            _user = user;
            _password = password;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while (ReadMessage(out type, out message))
                {
                    // Only pre-login, login, batch, RPC and attention messages are handled here,
                    // and any other type gets an error token. Each request is answered in full
                    // before the next message is read, so an attention cancels nothing in this
                    // stub and only gets its acknowledging DONE.
                    if (type == PreLogin) Send(PreLoginResponse());
                    else if (type == Login7) { if (!Login(message)) break; }
                    else if (_sqlite == null) break;
                    else if (type == SqlBatch) Send(Execute(Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)), null, false));
                    else if (type == Rpc) Send(ExecuteRpc(message));
                    else if (type == Attention) Send(Done(0xFD, DoneAttention, 0, 0));
                    else Send(Error("The stand-in does not take TDS message type " + type + ".", 0xFD));
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally
            {
                if (_sqlite != null) _sqlite.Close();
                _client.Close();
            }
        }

        bool ReadMessage(out byte type, out byte[] message)
        {
            var body = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8)) { message = null; return false; }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadExactly(data, data.Length)) { message = null; return false; }
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message = body.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int offset = 0, packet = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + size >= payload.Length;
                byte[] header = { TabularResult, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, (byte)packet++, 0 };
                _stream.Write(header, 0, 8);
                _stream.Write(payload, offset, size);
                offset += size;
            } while (offset < payload.Length);
            _stream.Flush();
        }

        /// <summary>
        /// Version, no encryption (not supported), default instance, no thread ID, no MARS.
        /// </summary>
        static byte[] PreLoginResponse()
        {
            // Option 2 in the encryption slot means encryption is not supported, so this stub
            // cannot serve a client that requires encryption, unlike SQL Server.
            byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var w = new BinaryWriter(new MemoryStream());
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)(options[i].Length >> 8), (byte)options[i].Length });
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] option in options) w.Write(option);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>
        /// Checks the user and password of a LOGIN7 message against the settings and answers with
        /// the database, collation and packet size, then LOGINACK.
        /// </summary>
        bool Login(byte[] m)
        {
            string user = LoginText(m, 40);
            byte[] password = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < password.Length; i++)
            {
                int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                password[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            // Only the single user and password from the settings are accepted, not SQL Server's
            // own logins.
            if (user != _user || Encoding.Unicode.GetString(password) != _password)
            {
                Send(Error("Login failed for user '" + user + "'.", 0xFD, 18456, 14));
                return false;
            }
            _sqlite = new SqliteConnection("Data Source=" + _database);
            _sqlite.Open();

            var w = new BinaryWriter(new MemoryStream());
            string database = LoginText(m, 68);
            // The requested database name is echoed back without any check, and every name opens
            // the same SQLite file, whereas SQL Server rejects a database it does not have.
            EnvChange(w, 1, VarChar(database == "" ? "central" : database), VarChar("master"));
            EnvChange(w, 7, Prefixed(Collation), new byte[] { 0 });
            // The packet size is fixed at 4096 whatever the client asked for in LOGIN7.
            EnvChange(w, 4, VarChar(PacketSize.ToString()), VarChar(PacketSize.ToString()));
            byte[] program = VarChar("Central Server Stand-in");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + program.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(program);
            w.Write(new byte[] { 11, 0, 0, 0 });
            w.Write(Done(0xFD, 0, 0, 0));
            Send(((MemoryStream)w.BaseStream).ToArray());
            return true;
        }

        static string LoginText(byte[] m, int at)
        {
            return Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        static byte[] VarChar(string text)
        {
            return Prefixed(Encoding.Unicode.GetBytes(text), text.Length);
        }

        static byte[] Prefixed(byte[] data, int length = -1)
        {
            byte[] result = new byte[data.Length + 1];
            result[0] = (byte)(length < 0 ? data.Length : length);
            data.CopyTo(result, 1);
            return result;
        }

        static int HeadersLength(byte[] m)
        {
            return m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;
        }

        /// <summary>
        /// An RPC call of sp_executesql: its statement, its parameter list, then the values.
        /// </summary>
        byte[] ExecuteRpc(byte[] m)
        {
            int at = HeadersLength(m);
            ushort nameLength = BitConverter.ToUInt16(m, at);
            at += 2;
            string procedure;
            if (nameLength == 0xFFFF)
            {
                procedure = BitConverter.ToUInt16(m, at) == 10 ? "sp_executesql" : "procedure " + BitConverter.ToUInt16(m, at);
                at += 2;
            }
            else
            {
                procedure = Encoding.Unicode.GetString(m, at, nameLength * 2);
                at += nameLength * 2;
            }
            at += 2;
            // Only sp_executesql is run, whether given as procedure ID 10 or by name; any other
            // procedure gets error 2812, even one SQL Server would have.
            if (!procedure.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                return Error("Could not find stored procedure '" + procedure + "'.", 0xFE, 2812);
            var names = new List<string>();
            var values = new List<object>();
            try
            {
                while (at < m.Length)
                {
                    string name = Encoding.Unicode.GetString(m, at + 1, m[at] * 2);
                    at += 1 + m[at] * 2 + 1;
                    names.Add(name);
                    values.Add(ReadParameter(m, ref at));
                }
            }
            catch (Exception ex)
            {
                return Error(ex.Message, 0xFE);
            }
            if (values.Count == 0 || !(values[0] is string))
                return Error("sp_executesql needs a statement.", 0xFE);
            var parameters = new Dictionary<string, object>();
            // The first two values, the statement and the declared parameter list, are taken by
            // position, and the list itself is never parsed, so values are bound with their wire
            // types only.
            for (int i = 2; i < values.Count; i++)
                parameters[names[i]] = values[i];
            return Execute((string)values[0], parameters, true);
        }

        /// <summary>
        /// Reads one parameter's TYPE_INFO and value: character, integer, float, bit and datetime types.
        /// </summary>
        static object ReadParameter(byte[] m, ref int at)
        {
            byte type = m[at++];
            switch (type)
            {
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        bool unicode = type == 0xE7 || type == 0xEF;
                        ushort max = BitConverter.ToUInt16(m, at);
                        at += 2 + 5;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, at);
                            at += 8;
                            if (total == ulong.MaxValue) return null;
                            var chunks = new MemoryStream();
                            for (int chunk; (chunk = BitConverter.ToInt32(m, at)) != 0; at += chunk)
                            {
                                at += 4;
                                chunks.Write(m, at, chunk);
                            }
                            at += 4;
                            data = chunks.ToArray();
                        }
                        else
                        {
                            ushort length = BitConverter.ToUInt16(m, at);
                            at += 2;
                            if (length == 0xFFFF) return null;
                            data = new byte[length];
                            Array.Copy(m, at, data, 0, length);
                            at += length;
                        }
                        // Non-Unicode text is decoded as UTF-8 rather than by the collation's code
                        // page, as SQL Server would.
                        return unicode ? Encoding.Unicode.GetString(data) : Encoding.UTF8.GetString(data);
                    }
                case 0x63:
                    {
                        at += 4 + 5;
                        int length = BitConverter.ToInt32(m, at);
                        at += 4;
                        if (length < 0) return null;
                        at += length;
                        return Encoding.Unicode.GetString(m, at - length, length);
                    }
                case 0x26: case 0x6D: case 0x68: case 0x6F:
                    {
                        at++;
                        int length = m[at++];
                        at += length;
                        int v = at - length;
                        if (length == 0) return null;
                        if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(m, v) : BitConverter.ToDouble(m, v);
                        if (type == 0x6F) return ToDate(BitConverter.ToInt32(m, v), BitConverter.ToUInt32(m, v + 4)).ToString("yyyy-MM-dd HH:mm:ss");
                        return length == 1 ? m[v] : length == 2 ? BitConverter.ToInt16(m, v) : length == 4 ? BitConverter.ToInt32(m, v) : BitConverter.ToInt64(m, v);
                    }
                default:
                    // Any other type, such as decimal, money or binary, is refused here with a
                    // message that ends up in an error token.
                    throw new NotSupportedException("The stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        /// <summary>
        /// Runs the SQL through SQLite and answers with each result set, then DONE (or, for an
        /// RPC, DONEINPROC, RETURNSTATUS and DONEPROC). A failure answers with an ERROR token.
        /// </summary>
        byte[] Execute(string sql, Dictionary<string, object> parameters, bool rpc)
        {
            var w = new BinaryWriter(new MemoryStream());
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                // The text goes to SQLite unchanged, so T-SQL that SQLite lacks, such as TOP or
                // GETDATE(), fails with SQLite's own message.
                lock (DatabaseLock)
                using (var cmd = new SqliteCommand(sql, _sqlite))
                {
                    if (parameters != null)
                        foreach (var p in parameters)
                            cmd.Parameters.AddWithValue(p.Key.StartsWith("@") ? p.Key : "@" + p.Key, p.Value ?? DBNull.Value);
                    int affected;
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                                WriteResultSet(w, reader, done);
                        } while (reader.NextResult());
                        reader.Close();
                        affected = reader.RecordsAffected;
                    }
                    if (affected >= 0) w.Write(Done(done, DoneCount, 0, affected));
                    else w.Write(Done(done, 0, 0, 0));
                }
            }
            catch (Exception ex)
            {
                return Error(ex.Message, rpc ? (byte)0xFE : (byte)0xFD);
            }
            if (rpc)
            {
                w.Write((byte)0x79);
                w.Write(0);
                w.Write(Done(0xFE, 0, 0, 0));
            }
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>
        /// COLMETADATA, the rows and a DONE with the row count. A column's type is its declared
        /// type (bigint and integer as bigint, int, real, float, nvarchar, datetime); a column
        /// with no declared type takes the type of its first value.
        /// </summary>
        static void WriteResultSet(BinaryWriter w, SqliteDataReader reader, byte done)
        {
            int count = reader.FieldCount;
            Type[] types = new Type[count];
            for (int i = 0; i < count; i++)
                types[i] = string.IsNullOrEmpty(reader.GetDataTypeName(i)) ? null : reader.GetFieldType(i);
            var rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    if (types[i] == typeof(DateTime)) row[i] = ReadDate(reader.GetString(i));
                    else row[i] = reader.GetValue(i);
                    if (types[i] == null) types[i] = row[i].GetType();
                }
                rows.Add(row);
            }
            w.Write((byte)0x81);
            w.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                Type t = types[i];
                w.Write(0);
                w.Write((ushort)0x0009);
                // Only integer, floating and datetime columns keep a typed form; any other
                // declared type is sent as nvarchar(max) text.
                if (t == typeof(long) || t == typeof(int)) { w.Write((byte)0x26); w.Write((byte)(t == typeof(long) ? 8 : 4)); }
                else if (t == typeof(double) || t == typeof(float)) { w.Write((byte)0x6D); w.Write((byte)(t == typeof(double) ? 8 : 4)); }
                else if (t == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
                else { types[i] = typeof(string); w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); }
                w.Write(VarChar(reader.GetName(i)));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < count; i++)
                {
                    object v = row[i];
                    Type t = types[i];
                    if (t == typeof(string))
                    {
                        if (v == null) { w.Write(ulong.MaxValue); continue; }
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ulong)text.Length);
                        if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                        w.Write(0);
                    }
                    else if (v == null) w.Write((byte)0);
                    else if (t == typeof(long)) { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                    else if (t == typeof(int)) { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
                    else if (t == typeof(double)) { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                    else if (t == typeof(float)) { w.Write((byte)4); w.Write(Convert.ToSingle(v)); }
                    else
                    {
                        DateTime d = (DateTime)v;
                        w.Write((byte)8);
                        w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                        w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    }
                }
            }
            w.Write(Done(done, DoneMore | DoneCount, 0xC1, rows.Count));
        }

        static DateTime ReadDate(string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            throw new FormatException("Conversion failed when converting date and/or time from character string.");
        }

        static DateTime ToDate(int days, uint ticks)
        {
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
        }

        static byte[] Done(byte token, ushort status, ushort command, long rows)
        {
            var w = new BinaryWriter(new MemoryStream());
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(rows);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>
        /// An ERROR token, which the client raises as SqlException, then a DONE with the error bit.
        /// </summary>
        static byte[] Error(string message, byte doneToken, int number = 50000, byte severity = 16)
        {
            var w = new BinaryWriter(new MemoryStream());
            byte[] text = Encoding.Unicode.GetBytes(message);
            byte[] server = VarChar("central"), procedure = VarChar("");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + procedure.Length + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)message.Length);
            w.Write(text);
            w.Write(server);
            w.Write(procedure);
            w.Write(1);
            w.Write(Done(doneToken, DoneError, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }
    }
}
