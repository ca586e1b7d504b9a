// Stand-in for BizTalk Server's management database as ExplorerOM reads and writes it:
// CREATE TABLE Ports (Name nvarchar(256) NOT NULL, IsSend bit NOT NULL, RouteFailedMessage bit NOT NULL)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;

namespace Microsoft.BizTalk.ExplorerOM
{
    internal static class ManagementDatabase
    {
        internal static List<KeyValuePair<string, bool>> ReadPorts(string connectionString, bool isSend)
        {
            List<KeyValuePair<string, bool>> ports = new List<KeyValuePair<string, bool>>();
            using (DbConnection connection = Open(connectionString))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Name, RouteFailedMessage FROM Ports WHERE IsSend = @IsSend ORDER BY Name";
                AddParameter(command, "@IsSend", isSend);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ports.Add(new KeyValuePair<string, bool>(reader.GetString(0), Convert.ToBoolean(reader.GetValue(1))));
                    }
                }
            }
            return ports;
        }

        internal static void SetRouteFailedMessage(string connectionString, string name, bool isSend, bool route)
        {
            using (DbConnection connection = Open(connectionString))
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE Ports SET RouteFailedMessage = @Route WHERE Name = @Name AND IsSend = @IsSend";
                AddParameter(command, "@Route", route);
                AddParameter(command, "@Name", name);
                AddParameter(command, "@IsSend", isSend);
                if (command.ExecuteNonQuery() == 0)
                {
                    throw new InvalidOperationException("The port " + name + " is not in the management database");
                }
            }
        }

        private static DbConnection Open(string connectionString)
        {
            string invariantName = ConfigurationManager.AppSettings["SqlProviderInvariantName"];
            DbConnection connection = DbProviderFactories.GetFactory(string.IsNullOrEmpty(invariantName) ? "System.Data.SqlClient" : invariantName).CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
