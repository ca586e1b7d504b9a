/*
 * Runs the paging SQL of the error and rule grids through DBManager and checks which rows each
 * page returns. In each template, {0} is the page size and {1} and {2} are the key bounds. Each
 * test inserts five rows, then walks the start, next, previous, last and current pages with a page
 * size of 2. Errors are paged by DateTimeStamp and rules by ActionID.
 */
using System;
using System.Linq;
using BririMex.SylaZo.ErrorHandler.Logic;
using Xunit;

namespace BTGErrorHandler.Tests.Logic
{
    /// <summary>
    /// The paging queries of ErrorGridDataProvider and RulesGridDataProvider (Admin), same text, through DBManager.
    /// </summary>
    public class GridQueryTests
    {
        /// <summary>
        /// FOR XML EXPLICIT needs Tag and Parent first. Each [DBError!1!X] alias makes the value
        /// attribute X of a DBError element at tag 1. The isnull and trim wrapping turns missing
        /// MessageType or FailureCategory into an empty string.
        /// </summary>
        private const string ErrorColumns = "1 As Tag,NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],[Handled] as [DBError!1!Handled]";
        private const string ErrorsTail = " order by [DBError!1!DateTimeStamp] for XML Explicit,type;";
        private const string ErrorsStart = "select  top {0} " + ErrorColumns + " from BTG_ErrorHandler_ErrorsTable" + ErrorsTail;
        private const string ErrorsNext = "select  top {0} " + ErrorColumns + " from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp > '{1}'" + ErrorsTail;
        /// <summary>
        /// The inner query takes the {0} rows just before the key, newest first, and the outer
        /// query sorts them back into ascending order. Example: with T4's stamp and size 2, the
        /// inner query gives T3,T2 and the outer query gives T2,T3.
        /// </summary>
        private const string ErrorsPrev = "select  " + ErrorColumns + " from (select  top {0} DateTimeStamp,ErrorType ,RoutingFailureReportID,[MessageType],[FailureCategory],[Handled] from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp < '{1}' order by DateTimeStamp desc) as t " + ErrorsTail;
        /// <summary>
        /// Unlike the other error queries, this one keeps descending order, so the last page comes
        /// back newest first (T4,T3).
        /// </summary>
        private const string ErrorsLast = "select  top {0} " + ErrorColumns + " from BTG_ErrorHandler_ErrorsTable order by [DBError!1!DateTimeStamp] desc for XML Explicit,type;";
        /// <summary>
        /// Both bounds are inclusive, and top {0} still caps the count.
        /// </summary>
        private const string ErrorsCurrent = "select  top {0} " + ErrorColumns + " from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp >= '{1}' and DateTimeStamp <= '{2}'order by [DBError!1!DateTimeStamp] for XML Explicit,type;";

        private const string RuleColumns = "1 As Tag,NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],[Enabled] as [DBAction!1!Enabled]";
        private const string RulesTail = " order by [DBAction!1!ActionID] for XML Explicit,type;";
        private const string RulesStart = "select  top {0} " + RuleColumns + " from BTG_ErrorHandler_ActionsTable" + RulesTail;
        private const string RulesNext = "select  top {0} " + RuleColumns + " from BTG_ErrorHandler_ActionsTable WHERE ActionID > '{1}'" + RulesTail;
        private const string RulesPrev = "select  " + RuleColumns + " from (select  top {0} ActionID,ActionEnum ,FieldID,OperationEnum,[Value],[Enabled] from BTG_ErrorHandler_ActionsTable WHERE ActionID < '{1}' order by ActionID desc) as t " + RulesTail;
        /// <summary>
        /// Unlike ErrorsLast, this query re-sorts the last rows ascending, so with five rules the
        /// last page is 3,4.
        /// </summary>
        private const string RulesLast = "select  top {0} " + RuleColumns + " from (select  top {0} ActionID,ActionEnum ,FieldID,OperationEnum,[Value],[Enabled] from BTG_ErrorHandler_ActionsTable order by ActionID desc) as t " + RulesTail;
        private const string RulesCurrent = "select  top {0} " + RuleColumns + " from BTG_ErrorHandler_ActionsTable WHERE ActionID >= '{1}' and ActionID <= '{2}'order by [DBAction!1!ActionID] for XML Explicit,type;";

        [Fact]
        public void ErrorPagesFollowTheTimeStamps()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                // Inserts error types T0 to T4 in that order.
                string[] e = Enumerable.Range(0, 5).Select(i => d.InsertError("T" + i)).ToArray();
                // Puts page size 2 in front of the bound arguments. It returns null when
                // ExecuteErrorsQuery does, which the final assertion relies on.
                Func<string, object[], string> page = (query, args) =>
                {
                    DBErrors errs = d.Db.ExecuteErrorsQuery(string.Format(query, new object[] { 2 }.Concat(args).ToArray()));
                    return errs == null ? null : string.Join(",", errs.Items.Select(x => x.ErrorType));
                };
                DBErrorsDBError[] first = d.Db.ExecuteErrorsQuery(string.Format(ErrorsStart, 2)).Items;
                Assert.Equal("T0,T1", string.Join(",", first.Select(x => x.ErrorType)));
                Assert.Equal("T2,T3", page(ErrorsNext, new object[] { first[1].DateTimeStamp }));
                // Takes the key of the fourth row from GetAllErrors, so the next page holds only
                // T4.
                DBErrorsDBError[] third = d.Db.ExecuteErrorsQuery(string.Format(ErrorsNext, 2, d.Db.GetAllErrors().Items[3].DateTimeStamp)).Items;
                Assert.Equal("T4", third.Single().ErrorType);
                Assert.Equal("T2,T3", page(ErrorsPrev, new object[] { third[0].DateTimeStamp }));
                Assert.Equal("T4,T3", page(ErrorsLast, new object[0]));
                Assert.Equal("T0,T1", page(ErrorsCurrent, new object[] { first[0].DateTimeStamp, first[1].DateTimeStamp }));
                // Asking for the page after the last row gives null rather than an empty list.
                Assert.Null(page(ErrorsNext, new object[] { third[0].DateTimeStamp }));
            }
        }

        [Fact]
        public void RulePagesFollowTheActionIds()
        {
            using (ErrorsDatabase d = new ErrorsDatabase())
            {
                for (int i = 0; i < 5; i++)
                {
                    // Rules 0, 2 and 4 are enabled and rules 1 and 3 disabled, so the pages
                    // include disabled rules too.
                    d.AddAction(actionEnum.SendToFolder, FieldEnum.ErrorType, "v" + i, i % 2 == 0);
                }
                // The ids are kept in GetAllActions order. The page helper maps each returned
                // ActionID to its index there, so "0,1" means the first two rules.
                string[] ids = d.Db.GetAllActions().Items.Select(a => a.ActionID).ToArray();
                Func<string, object[], string> page = (query, args) =>
                    string.Join(",", d.Db.ExecuteActionsQuery(string.Format(query, new object[] { 2 }.Concat(args).ToArray())).Items.Select(a => Array.IndexOf(ids, a.ActionID)));
                Assert.Equal("0,1", page(RulesStart, new object[0]));
                Assert.Equal("2,3", page(RulesNext, new object[] { ids[1] }));
                Assert.Equal("0,1", page(RulesPrev, new object[] { ids[2] }));
                Assert.Equal("3,4", page(RulesLast, new object[0]));
                // The lower bound is passed in lower case and rule 1 is still expected. The
                // ActionID comparison must therefore not depend on letter case.
                Assert.Equal("1,2", page(RulesCurrent, new object[] { ids[1].ToLowerInvariant(), ids[2] }));
            }
        }
    }
}
