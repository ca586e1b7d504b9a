using System;
using System.Data;
using System.Data.SqlClient;

using BririMex.FrameWork.SQLData;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// Holds nothing but the connection string and two unchanging Deserialize receivers. Every
    /// method makes its own SqlHelper call.
    /// </summary>
    [Serializable]
    public class DBManager
    {
        #region StoredProcedureNames
        /// <summary>
        /// These names must match the database procedures character for character. A mismatch only
        /// shows up when the call runs.
        /// </summary>
        private static readonly string StdProcInsertError = "BTGEH_InsertError";
        private static readonly string StdProcGetAllError = "BTGEH_GetAllErrors";
        private static readonly string StdProcDeleteError = "BTGEH_DeleteError";
        private static readonly string StdProcGetOldError = "BTGEH_GetOldErrors";
        private static readonly string StdProcDeleteOldErrors = "BTGEH_DeletOldErrors";

        private static readonly string StdProcInsertAction = "BTGEH_InsertAction";
        private static readonly string StdProcUpdateAction = "BTGEH_UpdateAction";
        private static readonly string StdProcEnableAction = "BTGEH_EnableAction";
        private static readonly string StdProcDisableAction = "BTGEH_DisableAction";
        private static readonly string StdProcGetAllActions = "BTGEH_GetAllActions";
        private static readonly string StdProcGetEnabledActions = "BTGEH_GetAllEnabledActions";
        private static readonly string StdProcDeleteAction = "BTGEH_DeleteAction";

        private static readonly string StdProcGetAllErrorsTypes = "BTGEH_GetAllErrorsTypes";
        private static readonly string StdProcGetAllOutboundTransportLocations = "BTGEH_GetAllOutboundTransportLocations";
        private static readonly string StdProcGetAllInboundTransportLocations = "BTGEH_GetAllInboundTransportLocation";
        private static readonly string StdProcGetTopFailureCategories = "BTGEH_GetTopFailureCategories";
        private static readonly string StdProcGetTopFailureCodes = "BTGEH_GetTopFailureCodes";
        private static readonly string StdProcGetTopDescriptions = "BTGEH_GetTopDescriptions";
        private static readonly string StdProcGetAllMessageTypes = "BTGEH_GetAllMessageTypes";

        private static readonly string StdProcDeleteAllActions = "BTGEH_DeleteAllActions";
        
        private static readonly string StdProcMarkHandleError = "BTGEH_MarkHandledError";
        private static readonly string StdProcMarkUnHandledError = "BTGEH_MarkUnHandledError";

        private static readonly string StdProcClearErrors = "BTGEH_ClearErrors";
        private static readonly string StdProcInsertErrorHandling = "BTGEH_InsertErrorHandling";
        

        /// <summary>
        /// Plain text commands against fixed table names, run with CommandType.Text.
        /// </summary>
        private static string ErrorCountCommand = "select count(*) from BTG_ErrorHandler_ErrorsTable;";
        private static string ActionsCountCommand = "select count(*) from BTG_ErrorHandler_ActionsTable;";
        #endregion


        private string connectionString = string.Empty;
        /// <summary>
        /// These are never reassigned and are used only as receivers for Deserialize. Each reader
        /// returns Deserialize's result, not these fields.
        /// </summary>
        private DBErrors tmperrs = new DBErrors();
        private DBActions tempactions = new DBActions();

        /// <summary>
        /// Only stores the string. No connection is opened here.
        /// </summary>
        public DBManager(string constr)
        {
            connectionString = constr;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        #region Error Table Functions
        /// <summary>
        /// Get all errors in single DBErrors object.
        /// </summary>
        /// <returns>
        /// DBErrors
        /// </returns>
        public DBErrors GetAllErrors()
        {
            DBErrors tmp = null;
            // The procedure returns its XML as one scalar. "as string" gives null for no row or
            // DBNull, so the method then returns null rather than an empty DBErrors.
            string cont = SqlHelper.ExecuteScalar(connectionString, StdProcGetAllError) as string;
            if (cont != null)
            {
                tmp = tmperrs.Deserialize(cont);
            }
            return tmp;
        }

        public void MarkHandleError(string ErrorId)
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcMarkHandleError,
                    ErrorId);
        }


        public void MarkUnHandledError(string ErrorId)
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcMarkUnHandledError,
                    ErrorId);
        }

        public void ClearErrors()
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcClearErrors);
        }

        public void DeleteError(string ErrorId)
        {
            // new Guid throws for null or malformed text before any database call is made.
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcDeleteError,
                    new Guid(ErrorId));
        }

        /// <summary>
        /// Remove error reocrds that are not updated for "pastDays"
        /// Also remove the archived error messages for those errors from the disk.
        /// </summary>
        /// <param name="pastDays"></param>
        public void DeleteOldErrors(int pastDays)
        {
            // On the fly also remove messages from servers
            DBErrors errors = GetOldErrors(pastDays);

            // GetOldErrors returns null when the procedure gives no text. Items is null when the
            // XML holds no DBError.
            if (errors != null && errors.Items != null)
            {
                foreach (DBErrorsDBError error in errors.Items)
                {
                    // Exists returns false for null, empty or invalid paths and for paths it
                    // cannot check. Those entries are skipped without an exception.
                    if (System.IO.File.Exists(error.ArchivePath))
                    {
                        // Files go first because the rows deleted below hold the only record of
                        // these paths. If a delete throws, no rows are removed, and the next run
                        // finds the same errors again.
                        System.IO.File.Delete(error.ArchivePath);
                    }
                }
            }

            // Then delete from Db
            SqlHelper.ExecuteNonQuery( 
                        ConnectionString, 
                        StdProcDeleteOldErrors,
                        pastDays);
        }

        /// <summary>
        /// Get old errors that are still not modified for the last "pastDays" days
        /// </summary>
        /// <param name="pastDays"></param>
        /// <returns>Returen errros DBErrors.</returns>
        public DBErrors GetOldErrors(int pastDays)
        {
            DBErrors errors = null;
            string cont = SqlHelper.ExecuteScalar(
                                connectionString,
                                StdProcGetOldError,
                                pastDays) as string;
            if (cont != null)
            {
                errors = tmperrs.Deserialize(cont);
            }
            return errors;
        }

        /// <summary>
        /// Get count of all the error objects in the database.
        /// </summary>
        /// <returns>retuns the integer value indicating the number of errors affected</returns>
        public int GetErrorsCount()
        {
            // count(*) comes back as a boxed Int32, so the unboxing cast holds. A bigint result
            // would fail it.
            return (int)SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, ErrorCountCommand);
        }
        /// <summary>
        /// Executes the specified query as string, only "select *" are supported.
        /// </summary>
        /// <param name="sqlCommand"> specified query to be executed</param>
        /// <returns>Returns the DBErrors object holding the Strongly typed dataset.</returns>
        public DBErrors ExecuteErrorsQuery(string sqlCommand)
        {
            DBErrors tmp = null;
            // The first column of the first row must be the DBErrors XML text. A non-string value
            // yields null, and other XML fails in Deserialize.
            string cont = SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, sqlCommand) as string;
            if (cont != null)
            {
                tmp = tmperrs.Deserialize(cont);
            }
            return tmp;
        }

        /// <summary>
        /// Inserts an Error filtering handling record.
        /// </summary>
        /// <param name="routingFailureReportID">errors RoutingFailureReportID</param>
        /// <param name="actionID">A valid action ID</param>
        /// <param name="actionEnum">Action enum part of the action</param>
        /// <param name="actionClass">Action class name</param>
        public void InsertErrorHandling(
                            string routingFailureReportID,
                            string actionID,
                            string actionEnum,
                            string actionClass)
        {
            // The arguments carry no names, so their order must follow the procedure's parameter
            // order.
            SqlHelper.ExecuteNonQuery(
                                    connectionString,
                                    StdProcInsertErrorHandling,
                                    routingFailureReportID,
                                    actionID,
                                    actionEnum,
                                    actionClass);
        }
        #endregion

        #region Actions Table Functions

        public DBActions GetAllActions()
        {
            DBActions tmp = null;
            // Same contract as GetAllErrors: null, not an empty DBActions, when the procedure
            // returns no text.
            string cont = SqlHelper.ExecuteScalar(ConnectionString, StdProcGetAllActions ) as string;
            if (cont != null)
            {
                tmp = tempactions.Deserialize(cont);
            }
            return tmp;
        }
        
        public DBActions GetEnabledActions()
        {
            DBActions tmp = null;
            string cont = SqlHelper.ExecuteScalar(ConnectionString, StdProcGetEnabledActions) as string;
            if (cont != null)
            {
                tmp = tempactions.Deserialize(cont);
            }
            return tmp;
        }
        /// <summary>
        /// Adds the specific action records.
        /// </summary>
        /// <param name="act">the specified action object.</param>
        public void AddAction(DBActionsDBAction act )
        {
            // ActionID is not sent. The six remaining fields go in this order, which the
            // procedure's parameter list must follow.
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcInsertAction,
                    act.ActionEnum,
                    act.FieldID,
                    act.OperationEnum,
                    act.Value,
                    act.ActionClass,
                    act.Enabled);
        }

        public void UpdateAction(DBActionsDBAction act )
        {
            // A malformed or null ActionID throws here before the update reaches the database.
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcUpdateAction,
                    new Guid(act.ActionID),
                    act.ActionEnum,
                    act.FieldID,
                    act.OperationEnum,
                    act.Value,
                    act.ActionClass,
                    act.Enabled );
        }

        public void DeleteAction(string id)
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcDeleteAction,
                    new Guid(id));
        }

        /// <summary>
        /// Delets all the records from te database.
        /// </summary>
        public void DeleteAllActions()
        {
            SqlHelper.ExecuteNonQuery(
                ConnectionString,
                StdProcDeleteAllActions);
        }

        /// <summary>
        /// Modifies the Actions to Enable by setting the Enabled field to true.
        /// </summary>
        /// <param name="id">ActionID for the action to enable</param>
        public void EnableAction(string id)
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcEnableAction,
                    new Guid(id));
        }
        /// <summary>
        /// Modifies the Actions to Disable by setting the Enabled field to false.
        /// </summary>
        /// <param name="id">ActionID for the action to disable</param>
        public void DisableAction(string id)
        {
            SqlHelper.ExecuteNonQuery(
                    ConnectionString,
                    StdProcDisableAction,
                    new Guid(id));
        }
        /// <summary>
        /// Executes the specified query as string, only "Select *" queires are supported.
        /// </summary>
        /// <param name="sqlCommand">specified query to be executed</param>
        /// <returns>Returns the DBActions object holding the Strongly typed dataset.</returns>
        public DBActions ExecuteActionsQuery(string sqlCommand)
        {
            DBActions tmp = null;
            // The query must return DBActions XML as its single scalar. A non-string value yields
            // null.
            string cont = SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, sqlCommand ) as string;
            if (cont != null)
            {
                tmp = tempactions.Deserialize(cont);
            }
            return tmp;
        }
        /// <summary>
        ///  Get count of all the Actions records in the database.
        /// </summary>
        /// <returns>retuns the integer value indicating the number of actions</returns>
        public int GetActionsCount()
        {
            // Same Int32 unboxing rule as GetErrorsCount.
            return (int)SqlHelper.ExecuteScalar(connectionString, CommandType.Text, ActionsCountCommand);
        }


        #endregion

        #region Get StrList
        /// <summary>
        /// Generic method to execute the procedure with no parameters and return and array of string
        /// in the form of serialized DBStrList object.
        /// </summary>
        /// <param name="strdProcName"></param>
        /// <returns></returns>
        public DBStrList GetDBStrList(string strdProcName)
        {
            // Unlike the other readers, this returns an empty DBStrList (Items null) rather than
            // null when there is no text.
            DBStrList strlist = new DBStrList();

            // The procedure is called with no arguments.
            string cont = SqlHelper.ExecuteScalar(connectionString, strdProcName) as string;

            if (cont != null)
            {
                strlist = strlist.Deserialize(cont);
            }
            return strlist;
        }
        /// <summary>
        /// Get all the Error Types in Errors DB
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Error Types.
        /// </returns>
        public DBStrList GetAllErrorsTypes()
        {
            return GetDBStrList(StdProcGetAllErrorsTypes);
        }
        /// <summary>
        /// Get all the Ouput Transport Location in Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Ouput Transport Location.
        /// </returns>
        public DBStrList GetAllOutboundTransportLocations()
        {
            return GetDBStrList(StdProcGetAllOutboundTransportLocations);
        }
        /// <summary>
        /// Get all the Input Transport Location in Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Input Transport Location.
        /// </returns>
        public DBStrList GetAllInboundTransportLocations()
        {
            return GetDBStrList(StdProcGetAllInboundTransportLocations);
        }
        /// <summary>
        /// Get Top Failure Categories from the Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Top Failure Categories
        /// </returns>
        public DBStrList GetTopFailureCategories()
        {
            return GetDBStrList(StdProcGetTopFailureCategories);
        }
        /// <summary>
        /// Get Top Failure Codes from the Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Top Failure Codes
        /// </returns>
        public DBStrList GetTopFailureCodes()
        {
            return GetDBStrList(StdProcGetTopFailureCodes);
        }
        /// <summary>
        /// Get Top Descriptions from the Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Top Descriptions
        /// </returns>
        public DBStrList GetTopDescriptions()
        {
            return GetDBStrList(StdProcGetTopDescriptions);
        }

        /// <summary>
        /// Get all the message types from the Error DB.
        /// </summary>
        /// <returns>
        /// DBStrList object with all the Message Types.
        /// </returns>
        public DBStrList GetAllMessageTypes()
        {
            return GetDBStrList(StdProcGetAllMessageTypes);
        }
        #endregion
    }

}
