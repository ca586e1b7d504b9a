/*
 * Tests one rule against one error and builds the action a rule names, casting the rule's short
 * codes to FieldEnum, operationEnum and actionEnum. Matches reads the chosen field and handles
 * Exists and a null field first. It then handles the two text operations, and finally the ordered
 * comparisons, which are numeric when both sides parse as numbers and ordinal otherwise.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// Applies a rule (DBActionsDBAction) to an error: does its field/operation/value match, and which action does it run.
    /// </summary>
    public static class RuleMatcher
    {
        /// <summary>
        /// True when the error's field named by the rule's FieldID satisfies the rule's OperationEnum against its Value.
        /// </summary>
        public static bool Matches(DBActionsDBAction rule, ErrorsDBError error)
        {
            // An unknown FieldID throws from FieldValue before the operation is looked at.
            string field = FieldValue(error, (FieldEnum)rule.FieldID);
            operationEnum op = (operationEnum)rule.OperationEnum;
            // A null rule value counts as empty, so Match and StartsWith with no value are true
            // for any non-null field.
            string value = rule.Value ?? string.Empty;
            if (op == operationEnum.Exists)
            {
                // Exists needs a non-empty field; it is the only operation that can be true for a
                // null field.
                return !string.IsNullOrEmpty(field);
            }
            if (field == null)
            {
                return false;
            }
            switch (op)
            {
                // The value is used as a regular expression and matches anywhere in the field
                // unless it is anchored.
                case operationEnum.Match: return Regex.IsMatch(field, value);
                case operationEnum.StartsWith: return field.StartsWith(value, StringComparison.Ordinal);
            }
            double a, b;
            // Numbers compare by value when both sides parse. For field "10" and value "9", a=10
            // and b=9, so cmp>0 and GreaterThan holds, whereas ordinal text would put "10" before
            // "9".
            int cmp = (double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                        && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                        ? a.CompareTo(b) : string.CompareOrdinal(field, value);
            switch (op)
            {
                case operationEnum.LessThan: return cmp < 0;
                case operationEnum.LessOrEqual: return cmp <= 0;
                case operationEnum.Equal: return cmp == 0;
                case operationEnum.GreaterOrEqual: return cmp >= 0;
                case operationEnum.GreaterThan: return cmp > 0;
            }
            // Any other operation code throws, after the comparison above has been computed.
            throw new ArgumentOutOfRangeException("rule", op, "Unknown operation");
        }

        /// <summary>
        /// Makes the rule's action from its ActionEnum and the action serialised in its ActionClass.
        /// </summary>
        public static IBTGEHAction CreateAction(DBActionsDBAction rule)
        {
            // An ActionEnum code with no case below throws.
            actionEnum kind = (actionEnum)rule.ActionEnum;
            switch (kind)
            {
                case actionEnum.SendEmail: return new SMTPAction().Deserialize(rule.ActionClass);
                case actionEnum.SendToFolder: return new FileAction().Deserialize(rule.ActionClass);
                case actionEnum.SendToCustom: return new CustomAction().Deserialize(rule.ActionClass);
            }
            throw new ArgumentOutOfRangeException("rule", kind, "Unknown action");
        }

        /// <summary>
        /// Only these ten fields can be tested; DateTimeStamp, ArchivePath and Handled have no case
        /// and throw.
        /// </summary>
        private static string FieldValue(ErrorsDBError error, FieldEnum field)
        {
            switch (field)
            {
                case FieldEnum.ErrorType: return error.ErrorType;
                case FieldEnum.RoutingFailureReportID: return error.RoutingFailureReportID;
                case FieldEnum.OutboundTransportLocation: return error.OutboundTransportLocation;
                case FieldEnum.SendPortName: return error.SendPortName;
                case FieldEnum.ReceivePortName: return error.ReceivePortName;
                case FieldEnum.InboundTransportLocation: return error.InboundTransportLocation;
                case FieldEnum.MessageType: return error.MessageType;
                case FieldEnum.FailureCategory: return error.FailureCategory;
                case FieldEnum.FailureCode: return error.FailureCode;
                case FieldEnum.Description: return error.Description;
            }
            throw new ArgumentOutOfRangeException("field", field, "Unknown field");
        }
    }
}
