// Stands in for Microsoft SQL Server and its ADO.NET provider (System.Data.SqlClient): a DbProviderFactory whose
// connections keep one SQLite database file per DATABASE / Initial Catalog and run the project's T-SQL (TSql.cs).
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;

using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Registered in app.config under system.data/DbProviderFactories with invariant="SqlServerStandIn".
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlServerCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new SqlServerDataAdapter();
        }
    }

    /// <summary>
    /// Fills DataTables from a SqlServerCommand (the Administrator's TableAdapters).
    /// </summary>
    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
    }

    public sealed class SqlServerConnection : DbConnection
    {
        /// <summary>
        /// appSettings key: folder of the database files (relative to the application base); without it, one folder of
        /// the user's local application data that every program on the machine shares, as they share one server.
        /// </summary>
        public static readonly string DataDirectorySetting = "SqlServerStandInDataDirectory";

        private string connectionString = string.Empty;
        private string database = string.Empty;
        private string dataSource = string.Empty;
        private SqliteConnection inner;

        public SqlServerConnection()
        {
        }

        public SqlServerConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                // With neither key, the file named master is used, where SQL Server would open the
                // login's default database.
                database = Setting(builder, "Database", "Initial Catalog") ?? "master";
                // The server name only feeds DataSource. Every server maps to the same folder, so
                // the file depends on the database name alone.
                dataSource = Setting(builder, "Server", "Data Source") ?? string.Empty;
            }
        }

        public override string Database
        {
            get { return database; }
        }

        public override string DataSource
        {
            get { return dataSource; }
        }

        public override string ServerVersion
        {
            // A fixed string, where SqlConnection reports the connected server's own version.
            get { return "10.50.1600"; }
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal SqliteConnection Inner
        {
            get
            {
                if (inner == null)
                {
                    throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
                }
                return inner;
            }
        }

        /// <summary>
        /// The file that holds the database of the connection string (names compare without case, as SQL Server's do).
        /// </summary>
        public string DatabaseFile
        {
            get
            {
                string dir = ConfigurationManager.AppSettings[DataDirectorySetting];
                dir = string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn")
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir);
                string name = database.ToLowerInvariant();
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    name = name.Replace(c, '_');
                }
                return Path.GetFullPath(Path.Combine(dir, name + ".db"));
            }
        }

        public override void Open()
        {
            if (inner != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            // A database that does not exist yet is created empty here, where SQL Server refuses a
            // login to an unknown database.
            string file = DatabaseFile;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            SqliteConnection cn = new SqliteConnection("Data Source=" + file + ";Version=3");
            cn.Open();
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 30000; " + TSql.ProceduresTableDdl;
                cmd.ExecuteNonQuery();
            }
            inner = cn;
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlConnection.ChangeDatabase throws on a closed connection. Here a closed connection
            // just takes the new name for its next Open.
            bool open = inner != null;
            Close();
            database = databaseName;
            if (open)
            {
                Open();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("The SQL Server stand-in has no transactions.");
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlServerCommand command = new SqlServerCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        private static string Setting(DbConnectionStringBuilder builder, params string[] keys)
        {
            foreach (string key in keys)
            {
                object value;
                if (builder.TryGetValue(key, out value) && !string.IsNullOrEmpty(value as string))
                {
                    return (string)value;
                }
            }
            return null;
        }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        private readonly SqliteCommand parameterHolder = new SqliteCommand();
        private string commandText = string.Empty;
        /// <summary>
        /// Stored for callers only: no timeout is applied to the work, unlike SqlCommand.
        /// </summary>
        private int commandTimeout = 30;
        private CommandType commandType = CommandType.Text;

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return commandTimeout; }
            set { commandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameterHolder.Parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqliteParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Run().RecordsAffected;
        }

        public override object ExecuteScalar()
        {
            DataSet results = Run().Results;
            if (results.Tables.Count == 0 || results.Tables[0].Rows.Count == 0 || results.Tables[0].Columns.Count == 0)
            {
                return null;
            }
            return results.Tables[0].Rows[0][0];
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior is ignored, so CloseConnection leaves the connection open when the
            // reader closes. All statements have already run, and their rows have been read,
            // before the reader is returned.
            DataSet results = Run().Results;
            if (results.Tables.Count == 0)
            {
                results.Tables.Add(new DataTable());
            }
            return results.CreateDataReader();
        }

        private TSql.Result Run()
        {
            SqlServerConnection connection = DbConnection as SqlServerConnection;
            if (connection == null)
            {
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            }
            return TSql.Execute(connection.Inner, commandText, commandType, Parameters);
        }
    }

    /// <summary>
    /// An error SQL Server would raise.
    /// </summary>
    [Serializable]
    public sealed class SqlServerException : DbException
    {
        public SqlServerException(string message)
            : base(message)
        {
        }
    }
}
