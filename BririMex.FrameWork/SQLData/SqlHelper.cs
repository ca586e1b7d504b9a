/*
 * Runs single SQL commands, each on its own connection, which is created from a provider factory
 * chosen in configuration and disposed before the call returns. The procedure overloads build a
 * positional exec statement from the values, while the other ExecuteScalar runs caller-supplied
 * text of a given command type. Open and ProcedureCommand serve all public calls, and the
 * connection is always opened before any command is built on it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BririMex.FrameWork.SQLData
{
    /// <summary>
    /// Runs commands and stored procedures through the ADO.NET provider named by
    /// appSettings[ProviderSetting] (System.Data.SqlClient when not set).
    /// </summary>
    public static class SqlHelper
    {
        public static readonly string ProviderSetting = "SqlProviderInvariantName";

        public static DbProviderFactory Factory
        {
            get
            {
                string invariantName = ConfigurationManager.AppSettings[ProviderSetting];
                // The setting is read anew on each access, so a change applies to the next call. A
                // missing or empty setting falls back to System.Data.SqlClient, and a name with no
                // registered provider makes GetFactory throw.
                return DbProviderFactories.GetFactory(string.IsNullOrEmpty(invariantName) ? "System.Data.SqlClient" : invariantName);
            }
        }

        public static object ExecuteScalar(string connectionString, string spName, params object[] values)
        {
            // The command is disposed first, then the connection.
            using (DbConnection connection = Open(connectionString))
            using (DbCommand command = ProcedureCommand(connection, spName, values))
            {
                // Returns the first column of the first row, or null when there are no rows.
                return command.ExecuteScalar();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            using (DbConnection connection = Open(connectionString))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandType = commandType;
                command.CommandText = commandText;
                // The caller's text runs unchanged and without parameters.
                return command.ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] values)
        {
            using (DbConnection connection = Open(connectionString))
            using (DbCommand command = ProcedureCommand(connection, spName, values))
            {
                // Returns the count of affected rows that the provider reports.
                return command.ExecuteNonQuery();
            }
        }

        private static DbConnection Open(string connectionString)
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = connectionString;
            // The connection is opened here and returned live; the caller's using block owns it
            // and disposes it.
            connection.Open();
            return connection;
        }

        /// <summary>
        /// exec spName @p0, @p1, ... with the values in the procedure's parameter order.
        /// </summary>
        private static DbCommand ProcedureCommand(DbConnection connection, string spName, object[] values)
        {
            // The command is created on the already open connection, so it runs on that
            // connection.
            DbCommand command = connection.CreateCommand();
            StringBuilder text = new StringBuilder("exec ").Append(spName);
            // Values bind by position, not by name. For spName usp_X and values {5, null}, the
            // text is "exec usp_X @p0, @p1" with @p0=5 and @p1=DBNull. A null or empty array gives
            // "exec usp_X".
            for (int i = 0; values != null && i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                // Null becomes DBNull.Value so the parameter is sent as SQL NULL.
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
                text.Append(i == 0 ? " " : ", ").Append(parameter.ParameterName);
            }
            // Text rather than StoredProcedure, because the exec statement above maps @p0, @p1 and
            // so on to the procedure's parameters by position.
            command.CommandType = CommandType.Text;
            command.CommandText = text.ToString();
            return command;
        }
    }
}
