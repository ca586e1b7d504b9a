/*
 * Checks RuleMatcher, which decides whether a stored rule (a DBActionsDBAction holding a field, an
 * operation and a value) applies to an error, and which rebuilds a FileAction, SMTPAction or
 * CustomAction from a rule's serialized ActionClass. Error and Rule are shared builders that
 * ActionsTests also uses. The round-trip test passes a rule with its action through DBActions' XML
 * export and import and expects the copy still to match the same error and to yield the same
 * action.
 */
using BririMex.SylaZo.ErrorHandler.Logic;
using Xunit;

namespace BTGErrorHandler.Tests.Actions
{
    public class RuleMatcherTests
    {
        /// <summary>
        /// Fixed values that the theory cases compare against; FailureCode and FailureCategory are
        /// left unset so that the cases on them show how a field without a value behaves. Only the
        /// archive path varies between callers.
        /// </summary>
        internal static ErrorsDBError Error(string archivePath)
        {
            return new ErrorsDBError
            {
                RoutingFailureReportID = "9",
                SendPortName = "SP_Orders",
                ReceivePortName = "RP_B",
                MessageType = "http://orders#Order",
                OutboundTransportLocation = "ftp://out/orders",
                InboundTransportLocation = "C:\\in\\*.xml",
                Description = "The published message could not be routed",
                ArchivePath = archivePath
            };
        }

        /// <summary>
        /// The rule is enabled but has no field, operation or value; only ActionEnum and
        /// ActionClass are needed by CreateAction.
        /// </summary>
        internal static DBActionsDBAction Rule(actionEnum action, string actionClass)
        {
            return new DBActionsDBAction { ActionEnum = (short)action, ActionClass = actionClass, Enabled = true };
        }

        [Theory]
        [InlineData(FieldEnum.RoutingFailureReportID, operationEnum.LessThan, "10", true)]      // numbers: 9 < 10 (as strings "9" > "10")
        [InlineData(FieldEnum.RoutingFailureReportID, operationEnum.LessOrEqual, "8", false)]
        [InlineData(FieldEnum.SendPortName, operationEnum.Equal, "SP_Orders", true)]
        [InlineData(FieldEnum.ReceivePortName, operationEnum.GreaterOrEqual, "RP_C", false)]   // ordinal strings
        [InlineData(FieldEnum.RoutingFailureReportID, operationEnum.GreaterThan, "1e0", true)]
        [InlineData(FieldEnum.MessageType, operationEnum.Match, "#Order$", true)]
        [InlineData(FieldEnum.Description, operationEnum.Match, "^routed", false)]
        [InlineData(FieldEnum.OutboundTransportLocation, operationEnum.StartsWith, "ftp://", true)]
        [InlineData(FieldEnum.InboundTransportLocation, operationEnum.Exists, "", true)]
        [InlineData(FieldEnum.FailureCategory, operationEnum.Exists, "", false)]
        [InlineData(FieldEnum.FailureCode, operationEnum.Equal, "", false)]                     // a field without value matches no comparison
        public void MatchesComparesTheRulesFieldWithItsValue(FieldEnum field, operationEnum op, string value, bool expected)
        {
            // The rule stores its field and operation as shorts, so the enums are cast; the
            // archive path is not among the compared fields and is left null.
            DBActionsDBAction rule = new DBActionsDBAction { FieldID = (short)field, OperationEnum = (short)op, Value = value };
            Assert.Equal(expected, RuleMatcher.Matches(rule, Error(null)));
        }

        [Fact]
        public void CreateActionMakesEachKindFromItsActionClass()
        {
            FileAction file = new FileAction();
            file.Baseaction.Address = "out";
            SMTPAction smtp = new SMTPAction();
            smtp.Baseaction.Address = "ops@example.com";
            smtp.Subject = "Failed";
            smtp.CC = "lead@example.com";
            CustomAction custom = new CustomAction();
            custom.Baseaction.Qualifier = "Custom.Assembly";
            custom.Baseaction.Address = "Custom.Type";

            // Each action serializes itself to the XML string stored as ActionClass, and each rule
            // pairs that string with its matching ActionEnum.
            FileAction f = Assert.IsType<FileAction>(RuleMatcher.CreateAction(Rule(actionEnum.SendToFolder, file.Serialize(file))));
            SMTPAction s = Assert.IsType<SMTPAction>(RuleMatcher.CreateAction(Rule(actionEnum.SendEmail, smtp.Serialize(smtp))));
            CustomAction c = Assert.IsType<CustomAction>(RuleMatcher.CreateAction(Rule(actionEnum.SendToCustom, custom.Serialize(custom))));
            Assert.Equal("file://out", f.ToString());
            Assert.Equal(new[] { "ops@example.com", "Failed", "lead@example.com" }, new[] { s.Baseaction.Address, s.Subject, s.CC });
            Assert.Equal("Custom.AssemblyCustom.Type", c.Baseaction.ToString());
        }

        /// <summary>
        /// A rule with its action, exported and imported as the Administrator does (DBActions through BaseSerilaizbleObject).
        /// </summary>
        [Fact]
        public void RuleActionRoundTripsThroughXml()
        {
            SMTPAction smtp = new SMTPAction();
            smtp.Baseaction.Address = "ops@example.com";
            // The subject holds <, > and &, so escaping must survive twice: in the action's XML
            // and again once that XML is nested as a string inside the rules' XML.
            smtp.Subject = "Failed <orders> & more";
            DBActionsDBAction rule = Rule(actionEnum.SendEmail, smtp.Serialize(smtp));
            rule.FieldID = (short)FieldEnum.SendPortName;
            rule.OperationEnum = (short)operationEnum.Equal;
            rule.Value = "SP_Orders";
            DBActions rules = new DBActions { Items = new[] { rule } };

            // Serialize turns the whole DBActions into a string and Deserialize reads it back;
            // Items[0] is the only rule.
            DBActionsDBAction back = rules.Deserialize(rules.Serialize(rules)).Items[0];

            Assert.Equal(rule.ActionClass, back.ActionClass);
            // Matching the same error as the original shows that FieldID, OperationEnum and Value
            // also came back intact.
            Assert.True(RuleMatcher.Matches(back, Error(null)));
            Assert.Equal(smtp.Subject, ((SMTPAction)RuleMatcher.CreateAction(back)).Subject);
        }
    }
}
