/*
 * Exercises the error, rule and handling tables through db.Db, and calls the stored procedures
 * directly where the orchestrations do. Callers rely on these results: ids come back in upper
 * case, and errors come back in the order inserted here. GetAllErrors, GetOldErrors, GetAllActions
 * and GetEnabledActions return null when nothing matches, while the string lists return an object
 * with null Items. Database errors surface as DbException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using BririMex.FrameWork.SQLData;
using BririMex.SylaZo.ErrorHandler.Logic;
using Xunit;

namespace BTGErrorHandler.Tests.Logic
{
    public class DBManagerTests
    {
        [Fact]
        public void ErrorsAreInsertedListedMarkedDeletedAndCleared()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                // The apostrophe in the type and the spaces around the message type check what is
                // stored: the apostrophe is kept and the spaces are removed.
                string a = d.InsertError("O'Brien", "  http://x#Order  ", "/tmp/a.bad");
                string b = d.InsertError("Routing");
                Assert.Equal(2, d.Db.GetErrorsCount());

                DBErrorsDBError[] errors = d.Db.GetAllErrors().Items;
                // Ids come back upper-cased, in insertion order.
                Assert.Equal(new[] { a.ToUpperInvariant(), b.ToUpperInvariant() }, errors.Select(e => e.RoutingFailureReportID));
                Assert.Equal("O'Brien", errors[0].ErrorType);
                Assert.Equal("http://x#Order", errors[0].MessageType);
                Assert.Equal("/tmp/a.bad", errors[0].ArchivePath);
                // With no failure category inserted, FailureCategory reads back as an empty
                // string.
                Assert.Equal("", errors[0].FailureCategory);
                // The timestamp is an ISO 8601 local time with three fractional digits and no time
                // zone.
                Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d\.\d{3}$", errors[0].DateTimeStamp);
                Assert.False(errors[0].Handled);

                // Marking matches ids regardless of case: b is marked handled by its upper-case
                // form and unmarked by its original form.
                d.Db.MarkHandleError(a);
                d.Db.MarkHandleError(b.ToUpperInvariant());
                d.Db.MarkUnHandledError(b);
                Assert.Equal(new[] { true, false }, d.Db.GetAllErrors().Items.Select(e => e.Handled));

                d.Db.DeleteError(a);
                Assert.Equal(b.ToUpperInvariant(), d.Db.GetAllErrors().Items.Single().RoutingFailureReportID);
                d.Db.ClearErrors();
                // With no rows left, GetAllErrors returns null and the count is 0.
                Assert.Null(d.Db.GetAllErrors());
                Assert.Equal(0, d.Db.GetErrorsCount());
            }
        }

        [Fact]
        public void UnhandledErrorsComeAsTheSqlReceiveSchemaShowsThem()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                // With no unhandled rows, the procedure returns DBNull rather than an empty
                // string.
                Assert.Equal(DBNull.Value, SqlHelper.ExecuteScalar(d.ConnectionString, "BTGEH_GetUnhandledErrors"));
                string handled = d.InsertError("A");
                string open = d.InsertError("B");
                d.Db.MarkHandleError(handled);

                string xml = (string)SqlHelper.ExecuteScalar(d.ConnectionString, "BTGEH_GetUnhandledErrors");
                // Attribute names carry the DBError!1! prefix in XML-encoded form (! as _x0021_),
                // the shape the SQL receive schema describes.
                Assert.StartsWith("<BTG_ErrorHandler_ErrorsTable Tag=\"1\" DBError_x0021_1_x0021_DateTimeStamp=\"", xml);
                Assert.Contains(" DBError_x0021_1_x0021_RoutingFailureReportID=\"" + open.ToUpperInvariant() + "\"", xml);
                // Handled is written as 0, not false, and the handled row and any Parent column
                // are absent.
                Assert.Contains(" DBError_x0021_1_x0021_Handled=\"0\"", xml);
                Assert.DoesNotContain(handled.ToUpperInvariant(), xml);
                Assert.DoesNotContain("Parent", xml);
            }
        }

        [Fact]
        public void OldErrorsAreFoundAndDeletedWithTheirArchivedMessages()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                string archive = Path.GetTempFileName();
                string old = d.InsertError("Old", archivePath: archive);
                string fresh = d.InsertError("Fresh");
                // Backdates one error by 31 days, so it falls between the 30-day and 40-day
                // limits.
                d.Sql(string.Format("update BTG_ErrorHandler_ErrorsTable set DateTimeStamp = dateadd(day, -31, getdate()) where RoutingFailureReportID = '{0}'", old));

                // At 40 days nothing qualifies (31 < 40), so the result is null; at 30 days only
                // the backdated row is returned.
                Assert.Null(d.Db.GetOldErrors(40));
                Assert.Equal(old.ToUpperInvariant(), d.Db.GetOldErrors(30).Items.Single().RoutingFailureReportID);
                // DeleteOldErrors also deletes the archived message file named by the row's
                // ArchivePath.
                d.Db.DeleteOldErrors(30);
                Assert.False(File.Exists(archive));
                Assert.Equal(fresh.ToUpperInvariant(), d.Db.GetAllErrors().Items.Single().RoutingFailureReportID);
            }
        }

        [Fact]
        public void RulesAreAddedUpdatedEnabledDisabledAndDeleted()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                Assert.Null(d.Db.GetAllActions());
                // The last argument decides whether the rule is stored enabled.
                d.AddAction(actionEnum.SendToFolder, FieldEnum.ErrorType, "x", true);
                d.AddAction(actionEnum.SendEmail, FieldEnum.SendPortName, "sp", false);
                d.AddAction(actionEnum.SendToCustom, FieldEnum.MessageType, "mt", true);
                Assert.Equal(3, d.Db.GetActionsCount());

                DBActionsDBAction[] all = d.Db.GetAllActions().Items;
                // Rules come back sorted by ActionID under an ordinal comparison.
                Assert.Equal(all.Select(a => a.ActionID).OrderBy(id => id, StringComparer.Ordinal), all.Select(a => a.ActionID));
                DBActionsDBAction mail = all.Single(a => a.ActionEnum == (short)actionEnum.SendEmail);
                Assert.Equal((short)FieldEnum.SendPortName, mail.FieldID);
                // The helper stores <FileAction/> as the action class for every kind of action,
                // including this SendEmail rule.
                Assert.Equal("<FileAction/>", mail.ActionClass);
                Assert.False(mail.Enabled);

                mail.OperationEnum = (short)operationEnum.Match;
                mail.Value = "^sp";
                d.Db.UpdateAction(mail);
                // EnableAction accepts the id in lower case.
                d.Db.EnableAction(mail.ActionID.ToLowerInvariant());
                string custom = all.Single(a => a.ActionEnum == (short)actionEnum.SendToCustom).ActionID;
                d.Db.DisableAction(custom);
                // Two rules are now enabled, the folder rule and the mail rule; the custom rule
                // was disabled.
                DBActionsDBAction[] enabled = d.Db.GetEnabledActions().Items;
                Assert.Equal(2, enabled.Length);
                // The enabled mail rule carries the operation and value that UpdateAction wrote.
                DBActionsDBAction updated = enabled.Single(a => a.ActionID == mail.ActionID);
                Assert.Equal((short)operationEnum.Match, updated.OperationEnum);
                Assert.Equal("^sp", updated.Value);

                d.Db.DeleteAction(custom);
                Assert.Equal(2, d.Db.GetActionsCount());
                // With every rule deleted, the count is 0 and GetEnabledActions returns null.
                d.Db.DeleteAllActions();
                Assert.Equal(0, d.Db.GetActionsCount());
                Assert.Null(d.Db.GetEnabledActions());
            }
        }

        [Fact]
        public void StrListsAreDistinctTrimmedAndTopFirst()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                // Unlike the error and rule lists, an empty string list is an object whose Items
                // is null.
                Assert.Null(d.Db.GetAllErrorsTypes().Items);
                // The values make each ordering visible. Types come sorted (A before B, although B
                // occurs twice), and message types come trimmed and distinct. Descriptions are
                // ordered by how often they occur, so twice (two rows) comes before once.
                d.InsertError("B", " mt1 ", failureCode: "0x2", description: "once");
                d.InsertError("A", "mt1", failureCode: "0x1", description: "twice");
                d.InsertError("B", "mt2", failureCode: "0x1", description: "twice");

                Func<DBStrList, string> list = l => string.Join(",", l.Items.Select(s => s.Str));
                Assert.Equal("A,B", list(d.Db.GetAllErrorsTypes()));
                Assert.Equal("mt1,mt2", list(d.Db.GetAllMessageTypes()));
                // The only transport locations the inserted rows hold are in and out.
                Assert.Equal("in", list(d.Db.GetAllInboundTransportLocations()));
                Assert.Equal("out", list(d.Db.GetAllOutboundTransportLocations()));
                Assert.Equal("0x1,0x2", list(d.Db.GetTopFailureCodes()));
                Assert.Equal("twice,once", list(d.Db.GetTopDescriptions()));
                // No failure category was inserted, so Items is null.
                Assert.Null(d.Db.GetTopFailureCategories().Items);
            }
        }

        [Fact]
        public void ErrorHandlingsAreRecordedAndFillTheReportsTable()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                string error = d.InsertError("A");
                string other = d.InsertError("B");
                string action = Guid.NewGuid().ToString();
                // Each handling row links an error id to an action id, with a 1 or 0 value and the
                // action class name.
                d.Db.InsertErrorHandling(error, action, "1", "FileAction");
                d.Db.InsertErrorHandling(other, action, "0", "SMTPAction");

                // MainForm.LocalReport_SubreportProcessing's query through a data adapter, as its TableAdapter fills
                DataTable table = new DataTable();
                using (DbConnection cn = SqlHelper.Factory.CreateConnection())
                {
                    cn.ConnectionString = d.ConnectionString;
                    DbDataAdapter adapter = SqlHelper.Factory.CreateDataAdapter();
                    adapter.SelectCommand = cn.CreateCommand();
                    adapter.SelectCommand.CommandText = "SELECT     DateTimeStamp, ErrorRoutingFailureID, ActionID, ActionEnum, ActionClass FROM BTG_ErrorHandler_ErrorHandlings where ErrorRoutingFailureID = @ErrorRoutingFailureID";
                    IDbDataParameter prm = adapter.SelectCommand.CreateParameter();
                    prm.ParameterName = "@ErrorRoutingFailureID";
                    // The id is passed as a string; the column reads back as a Guid, as the
                    // comparisons below show.
                    prm.Value = error;
                    adapter.SelectCommand.Parameters.Add(prm);
                    adapter.Fill(table);
                }
                DataRow row = table.Rows.Cast<DataRow>().Single();
                // Both id columns come back as Guid values, so they are compared as Guids, not
                // strings.
                Assert.Equal(new Guid(error), row["ErrorRoutingFailureID"]);
                Assert.Equal(new Guid(action), row["ActionID"]);
                Assert.Equal("FileAction", row["ActionClass"]);
                // The database sets the timestamp when the row is inserted, so it lies within the
                // last minute.
                Assert.InRange((DateTime)row["DateTimeStamp"], DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
        }

        [Fact]
        public void DatabaseErrorsReachTheCaller()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                string id = d.InsertError("A");
                // Calling a procedure without its required parameters throws rather than
                // returning.
                Assert.ThrowsAny<DbException>(() => d.Sql(string.Format("exec BTGEH_InsertError @RoutingFailureReportID = '{0}'", id)));
                Assert.Contains("expects parameter '@PastDays'", Assert.ThrowsAny<DbException>(() => d.Sql("exec BTGEH_GetOldErrors")).Message);
                Assert.Contains("@Nope is not a parameter", Assert.ThrowsAny<DbException>(() => d.Sql("exec BTGEH_ClearErrors @Nope = 1")).Message);
                // An id that is not a Guid fails conversion in the database, and the error reaches
                // the caller.
                Assert.Contains("Conversion failed", Assert.ThrowsAny<DbException>(() => d.Db.InsertErrorHandling("not a guid", id, "1", "x")).Message);
                Assert.Contains("Could not find stored procedure", Assert.ThrowsAny<DbException>(() => d.Db.GetDBStrList("BTGEH_Missing")).Message);
                // None of the failed calls added or removed an error row.
                Assert.Equal(1, d.Db.GetErrorsCount());
            }
        }
    }
}
