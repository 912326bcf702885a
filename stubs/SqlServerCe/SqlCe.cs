// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which can't be had here: only the
// members FootScanner calls, handing the SQL on to SQLite through Mono.Data.Sqlite. Columns come
// back typed as SQL CE types them, and date text in a datetime column comes back as a DateTime.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        private string _connectionString = "";
        private SqliteConnection Inner;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State == ConnectionState.Open)
                    throw new InvalidOperationException("The connection is open.");
                _connectionString = value ?? "";
            }
        }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Opens the Data Source file; Encrypt Database, Password and File Mode are ignored. A
        /// backslash in the path is taken as the folder separator. A missing file throws, as in SQL CE.
        /// </summary>
        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            var builder = new DbConnectionStringBuilderLite(_connectionString);
            string path = builder.DataSource.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found. [ Data Source = " + path + " ]");
            Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True;");
            Inner.Open();
            using (var busy = Inner.CreateCommand())
            {
                busy.CommandText = "PRAGMA busy_timeout = 5000";
                busy.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Only the "tables" collection: one row per user table, in TABLE_NAME.
        /// </summary>
        public DataTable GetSchema(string collectionName)
        {
            if (!string.Equals(collectionName, "tables", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The collection " + collectionName + " is not supported.");
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            using (var reader = new SqlCeCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", this).ExecuteReader())
                while (reader.Read())
                    table.Rows.Add(reader.GetValue(0), "TABLE");
            return table;
        }

        internal SqliteConnection OpenInner()
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            return Inner;
        }
    }

    /// <summary>
    /// Reads the Data Source out of a SQL CE connection string.
    /// </summary>
    internal class DbConnectionStringBuilderLite
    {
        public string DataSource = "";

        public DbConnectionStringBuilderLite(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    DataSource = part.Substring(eq + 1).Trim();
            }
        }
    }

    public class SqlCeCommand
    {
        private readonly SqliteCommand _inner;
        private readonly SqlCeConnection _connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            _connection = connection;
            _inner = new SqliteCommand(commandText);
            Parameters = new SqlCeParameterCollection(_inner);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        private SqliteCommand Ready()
        {
            _inner.Connection = _connection.OpenInner();
            return _inner;
        }

        /// <summary>
        /// Failed SQL comes up as Mono.Data.Sqlite's SqliteException, thrown by the inner command,
        /// where SQL Server Compact throws SqlCeException; the same goes for ExecuteReader,
        /// ExecuteScalar and Fill.
        /// </summary>
        public int ExecuteNonQuery()
        {
            return Ready().ExecuteNonQuery();
        }

        public SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// With CommandBehavior.CloseConnection, closing the reader closes the connection.
        /// </summary>
        public SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(Ready().ExecuteReader(), (behavior & CommandBehavior.CloseConnection) != 0 ? _connection : null);
        }

        public object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteCommand _command;

        internal SqlCeParameterCollection(SqliteCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// This returns nothing, where SQL Server Compact's AddWithValue returns the new
        /// SqlCeParameter; a null value is bound as DBNull here.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            _command.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }

    /// <summary>
    /// This stub implements only IDisposable and these few members, where SQL Server Compact's
    /// SqlCeDataReader is a DbDataReader, so code typed against IDataReader cannot take it.
    /// </summary>
    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader _inner;
        private readonly SqlCeConnection _closeWith;

        internal SqlCeDataReader(SqliteDataReader inner, SqlCeConnection closeWith)
        {
            _inner = inner;
            _closeWith = closeWith;
        }

        public int FieldCount
        {
            get { return _inner.FieldCount; }
        }

        public bool Read()
        {
            return _inner.Read();
        }

        public string GetName(int ordinal)
        {
            return _inner.GetName(ordinal);
        }

        /// <summary>
        /// By the declared type: bigint Int64, int Int32, float Double, real Single, nvarchar String,
        /// datetime DateTime. An integer with no declared type, such as COUNT(*), is an Int32.
        /// </summary>
        public Type GetFieldType(int ordinal)
        {
            Type type = _inner.GetFieldType(ordinal);
            if (type == typeof(long) && string.IsNullOrEmpty(_inner.GetDataTypeName(ordinal)))
                return typeof(int);
            return type;
        }

        public object GetValue(int ordinal)
        {
            if (_inner.IsDBNull(ordinal))
                return DBNull.Value;
            Type type = GetFieldType(ordinal);
            if (type == typeof(DateTime))
                return ReadDate(_inner.GetString(ordinal));
            object value = _inner.GetValue(ordinal);
            return type == typeof(object) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static DateTime ReadDate(string text)
        {
            DateTime date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            throw new FormatException("The date text " + text + " is not a date.");
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public object this[string name]
        {
            get { return GetValue(_inner.GetOrdinal(name)); }
        }

        public void Close()
        {
            _inner.Close();
            if (_closeWith != null)
                _closeWith.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqlCeCommand _select;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            _select = new SqlCeCommand(selectCommandText, connection);
        }

        /// <summary>
        /// Fills the table named srcTable in dataSet with the typed columns and rows of the query.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            int rows = 0;
            using (var reader = _select.ExecuteReader())
            {
                // A repeated column name is filled into the column already there, where a
                // DataAdapter would add a renamed second column for it.
                for (int i = 0; i < reader.FieldCount; i++)
                    if (!table.Columns.Contains(reader.GetName(i)))
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.GetValue(i);
                    table.Rows.Add(row);
                    rows++;
                }
            }
            return rows;
        }
    }

    /// <summary>
    /// This derives straight from Exception and holds only a message, where SQL Server Compact's
    /// SqlCeException derives from DbException and carries an Errors collection, so a catch for
    /// DbException misses this one.
    /// </summary>
    public class SqlCeException : Exception
    {
        public SqlCeException(string message) : base(message) { }
    }
}
