/*
 * Runs the ErrorHandlerActionProcessor orchestration on one error against rules stored in a test
 * database, and checks what the run leaves behind. Each test first creates an ErrorsDatabase.
 * Error loads the error row as the ErrorsDBError message, and Rule stores one enabled rule per
 * call. Exec then hands the error, the enabled rules and the database to the orchestration. The
 * outcome is read from the copy folders, the mail pickup folder, RecordingAction's static list and
 * the row count in BTG_ErrorHandler_ErrorHandlings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BririMex.SylaZo.ErrorHandler.Logic;
using BTGErrorHandler.Tests.Logic;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.Core;
using Xunit;

namespace BTGErrorHandler.Tests.BizTalk
{
    /// <summary>
    /// ErrorHandlerActionProcessor exec'd on the XLANG engine stand-in, as ErrorHandlerProcessor execs it per error.
    /// </summary>
    public class ActionProcessorTests
    {
        [Fact]
        public void ActionProcessorRunsTheMatchingRulesRecordsThemAndMarksTheErrorHandled()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                string dir = BizTalkTests.Scratch();
                // The archived message file is what the SendToFolder rule is expected to copy, and
                // the copy keeps the name msg.bad.
                string archived = Path.Combine(dir, "msg.bad");
                File.WriteAllText(archived, "<Order/>");
                // A fresh Guid in the subject lets the assertion find this run's mail among any
                // others already in the shared pickup folder.
                string subject = "Failed " + Guid.NewGuid();
                // CreateDirectory returns the folder if it already exists and leaves its contents
                // in place, so mails from earlier runs may still be there.
                string pickup = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail")).FullName;
                // The row is inserted first so its RoutingFailureReportID is a real key for the
                // handling rows. The same id is then loaded as the message the orchestration
                // receives.
                ErrorsDBError error = Error(db.InsertError("FailedMessage", "http://example/orders#Order", archived, "No subscribers"), archived);

                FileAction file = new FileAction();
                file.Baseaction.Address = Directory.CreateDirectory(Path.Combine(dir, "copies")).FullName;
                // Three of the four rules match this error, each through a different operation:
                // Equal on ErrorType, StartsWith on Description, and Match with an end-anchored
                // pattern on MessageType.
                Rule(db, actionEnum.SendToFolder, FieldEnum.ErrorType, operationEnum.Equal, "FailedMessage", file.Serialize(file));
                SMTPAction mail = new SMTPAction();
                mail.Baseaction.Address = "ops@example.com";
                mail.Subject = subject;
                Rule(db, actionEnum.SendEmail, FieldEnum.Description, operationEnum.StartsWith, "No subscribers", mail.Serialize(mail));
                CustomAction custom = new CustomAction();
                // Qualifier holds the assembly name and Address holds the full type name, so the
                // rule names RecordingAction by both.
                custom.Baseaction.Qualifier = typeof(RecordingAction).Assembly.FullName;
                custom.Baseaction.Address = typeof(RecordingAction).FullName;
                Rule(db, actionEnum.SendToCustom, FieldEnum.MessageType, operationEnum.Match, "#Order$", custom.Serialize(custom));
                FileAction other = new FileAction();
                other.Baseaction.Address = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
                // This rule wants ErrorType Other, which the error does not have, so its folder
                // must stay empty.
                Rule(db, actionEnum.SendToFolder, FieldEnum.ErrorType, operationEnum.Equal, "Other", other.Serialize(other));

                Service processor = Exec(db, error);
                // If the run did not complete, the fault text becomes the assertion message.
                Assert.True(processor.Completed, Convert.ToString(processor.Fault));
                Assert.True(File.Exists(Path.Combine(dir, "copies", "msg.bad")));
                Assert.Empty(Directory.GetFiles(other.Baseaction.Address));
                Assert.Contains(Directory.GetFiles(pickup), eml => File.ReadAllText(eml).Contains(subject));
                Assert.Contains(error.RoutingFailureReportID, RecordingAction.Errors);
                // Three handling rows are expected, one for each matching rule; the rule that does
                // not match adds none.
                Assert.Equal(3, Handlings(db, error));
                // Items[0] is the only error row in this database.
                Assert.True(db.Db.GetAllErrors().Items[0].Handled);
            }
        }

        [Fact]
        public void ActionProcessorLeavesTheErrorUnhandledWhenNoRuleMatches()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                ErrorsDBError error = Error(db.InsertError("FailedMessage"), string.Empty);
                // The only rule wants ErrorType Other, so no action runs, no handling row is
                // written and Handled stays false.
                Rule(db, actionEnum.SendToFolder, FieldEnum.ErrorType, operationEnum.Equal, "Other", "<FileAction/>");
                Assert.True(Exec(db, error).Completed);
                Assert.Equal(0, Handlings(db, error));
                Assert.False(db.Db.GetAllErrors().Items[0].Handled);
            }
        }

        private static ErrorsDBError Error(string id, string archived)
        {
            // Builds the DBError element the processor consumes, using the given id and archive
            // path. The type, message type and description are fixed to the values the rules above
            // test.
            return ErrorsDBError.Load(string.Format(
                        "<DBError xmlns=\"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors\" RoutingFailureReportID=\"{0}\" ErrorType=\"FailedMessage\" MessageType=\"http://example/orders#Order\" Description=\"No subscribers\" ArchivePath=\"{1}\" Handled=\"false\" />",
                        id, archived));
        }

        private static void Rule(ErrorsDatabase db, actionEnum action, FieldEnum field, operationEnum operation, string value, string actionClass)
        {
            // Enum values are stored as shorts. Rules are stored enabled because Exec passes only
            // GetEnabledActions to the processor.
            DBActionsDBAction rule = new DBActionsDBAction();
            rule.ActionEnum = (short)action;
            rule.FieldID = (short)field;
            rule.OperationEnum = (short)operation;
            rule.Value = value;
            rule.ActionClass = actionClass;
            rule.Enabled = true;
            db.Db.AddAction(rule);
        }

        private static Service Exec(ErrorsDatabase db, ErrorsDBError error)
        {
            // The arguments follow the order the orchestration takes them: the error, the enabled
            // rules, then the database object.
            return new BTXSession().Exec(BizTalkTests.Orchestration("ErrorHandlerActionProcessor"), error, db.Db.GetEnabledActions(), db.Db);
        }

        private static int Handlings(ErrorsDatabase db, ErrorsDBError error)
        {
            // Counts the handling rows written for this error, keyed by ErrorRoutingFailureID.
            return Convert.ToInt32(db.Sql("select count(*) from BTG_ErrorHandler_ErrorHandlings where ErrorRoutingFailureID = '" + error.RoutingFailureReportID + "'"));
        }

        /// <summary>
        /// The custom class a SendToCustom rule names.
        /// </summary>
        public class RecordingAction : IBTGEHAction
        {
            /// <summary>
            /// The list is static because the test never holds the instance that runs. The lock
            /// keeps concurrent Execute calls from adding at the same time.
            /// </summary>
            public static readonly List<string> Errors = new List<string>();

            public BaseAction Baseaction { get; set; }

            public void Execute(ErrorsDBError err)
            {
                lock (Errors)
                {
                    Errors.Add(err.RoutingFailureReportID);
                }
            }
        }
    }
}
