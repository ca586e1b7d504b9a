/*
 * Creates a database under a new unique name, runs the logic library's SQL script against it, and
 * deletes its data file on Dispose. ConnectionString and Db are set once, when the object is
 * built. The tests insert error rows through the BTGEH_InsertError stored procedure and add action
 * rules through DBManager. Each test wraps one instance in a using block, so no rows are shared
 * between tests.
 */
using System;
using System.Data;
using System.IO;
using BririMex.FrameWork.SQLData;
using BririMex.SylaZo.ErrorHandler.Logic;
using SqlServerStandIn;

namespace BTGErrorHandler.Tests.Logic
{
    /// <summary>
    /// A new database made from the logic library's script through SqlHelper (App.config points it at the SQL Server stand-in).
    /// </summary>
    internal sealed class ErrorsDatabase : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. Each instance therefore names a
        /// database no other instance uses.
        /// </summary>
        public readonly string ConnectionString = "SERVER=localhost;DATABASE=BTGTests_" + Guid.NewGuid().ToString("N") + ";Integrated Security=SSPI";
        public readonly DBManager Db;

        public ErrorsDatabase()
        {
            // The script is read from the test output directory, so BTGErrorHandler.sql has to be
            // copied there for the constructor to succeed.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BTGErrorHandler.sql")));
            Db = new DBManager(ConnectionString);
        }

        /// <summary>
        /// Runs any SQL text as one command against this database and returns the scalar SqlHelper
        /// produces.
        /// </summary>
        public object Sql(string text)
        {
            return SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, text);
        }

        /// <summary>
        /// BTGEH_InsertError as the SQL send adapter sends SQLService_InsertErrors_1: named arguments; returns the routing failure id.
        /// </summary>
        public string InsertError(string errorType, string messageType = "mt", string archivePath = "", string description = "d", string failureCode = "0xC0C01680")
        {
            // The id is generated here and returned, so callers can find their row again.
            string id = Guid.NewGuid().ToString();
            // Only errorType has its single quotes doubled. The other arguments go into the N''
            // literals exactly as given.
            Sql(string.Format(
                "exec [BTGEH_InsertError] @ArchivePath=N'{0}', @Description=N'{1}', @ErrorType=N'{2}', @FailureCode=N'{3}', @InboundTransportLocation=N'in', @MessageType=N'{4}', @OutboundTransportLocation=N'out', @ReceivePortName=N'rp', @RoutingFailureReportID=N'{5}', @SendPortName=N'sp'",
                archivePath, description, errorType.Replace("'", "''"), failureCode, messageType, id));
            // Spaces consecutive inserts apart in time. GridQueryTests expects ordering by
            // DateTimeStamp to match insertion order.
            System.Threading.Thread.Sleep(3);
            return id;
        }

        /// <summary>
        /// Stores an Equal rule with a fixed FileAction class and returns the object handed to
        /// Db.AddAction. Both enums are narrowed to short to fit the record's fields.
        /// </summary>
        public DBActionsDBAction AddAction(actionEnum action, FieldEnum field, string value, bool enabled)
        {
            DBActionsDBAction act = new DBActionsDBAction();
            act.ActionEnum = (short)action;
            act.FieldID = (short)field;
            act.OperationEnum = (short)operationEnum.Equal;
            act.Value = value;
            act.ActionClass = "<FileAction/>";
            act.Enabled = enabled;
            Db.AddAction(act);
            return act;
        }

        public void Dispose()
        {
            // Removes the file behind the database named in ConnectionString.
            File.Delete(new SqlServerConnection(ConnectionString).DatabaseFile);
        }
    }
}
