// Stand-in for the Jet/ACE OleDb provider, which no Linux machine has: the System.Data.OleDb
// classes and members that the program calls, handing the work on to SQLite through
// Mono.Data.Sqlite. The Data Source of the connection string names the database file; `?`
// parameters bind by position. Of Access SQL only what SQLite lacks is translated.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date = 7
    }

    public sealed class OleDbConnection
    {
        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("Bağlantı kapatılmadı; bağlantı zaten açık.");
            string file = null;
            foreach (string part in (ConnectionString ?? string.Empty).Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(equals + 1).Trim().Replace('\\', '/');
            }
            if (file == null)
                throw new InvalidOperationException("Bağlantı metninde Data Source yok: " + ConnectionString);
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, FailIfMissing = true }.ConnectionString);
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction { Inner = Inner.BeginTransaction() };
        }
    }

    /// <summary>A local transaction; closing its connection before Commit rolls it back.</summary>
    public sealed class OleDbTransaction
    {
        internal SqliteTransaction Inner;

        public void Commit()
        {
            Inner.Commit();
        }
    }

    public sealed class OleDbParameter
    {
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        /// <summary>
        /// The name is dropped here; the real collection keeps it as ParameterName, although OleDb
        /// also binds ? by position.
        /// </summary>
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter { Value = value };
            Items.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Here the type and name are ignored and the value starts as null, which is sent as
        /// DBNull. The real Add gives a parameter of the requested OleDbType.
        /// </summary>
        public OleDbParameter Add(string name, OleDbType type)
        {
            return AddWithValue(name, null);
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SqliteCommand Build()
        {
            string sql = CommandText.TrimStart();
            // Access accepts DELETE * FROM but SQLite does not, so this stub rewrites it to DELETE
            // FROM.
            if (sql.StartsWith("DELETE * FROM", StringComparison.OrdinalIgnoreCase))
                sql = "DELETE FROM" + sql.Substring(13);
            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            if (Transaction != null)
                command.Transaction = Transaction.Inner;
            foreach (OleDbParameter parameter in Parameters.Items)
            {
                object value = parameter.Value;
                // Dates go to SQLite as invariant year-month-day hour:minute:second text, where
                // the real provider binds a date value.
                if (value is DateTime)
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Build().ExecuteReader());
        }

        /// <summary>
        /// Empty in this stub, unlike the real command, whose Dispose releases its resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataReader
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[int index]
        {
            get { return inner[index]; }
        }

        public object this[string name]
        {
            get { return inner[name]; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public void Close()
        {
            inner.Close();
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(adapter => adapter.Fill(dataSet));
        }

        public int Fill(DataTable dataTable)
        {
            return Fill(adapter => adapter.Fill(dataTable));
        }

        private int Fill(Func<SqliteDataAdapter, int> fill)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
                connection.Open();
            try
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.Build()))
                    return fill(adapter);
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }

        public void Dispose()
        {
        }
    }
}
