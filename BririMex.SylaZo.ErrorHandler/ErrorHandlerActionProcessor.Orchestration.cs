/*
 * Runs as an XLANGs service whose root context, segment 0, receives an ErrorsDBError, its
 * DBActions and a DBManager as arguments. The root places them in a long-running transaction scope
 * and starts that scope's segment 1. Segment 1 walks the rules in order, runs and records the
 * action of every rule that matches, and marks the error handled once if any action ran. Both
 * segments are switch statements on their saved Progress, so a paused instance re-enters at its
 * last recorded step, and when segment 1 completes it signals segment 0, which cleans up and ends
 * the service.
 */
#define DEBUG

namespace BririMex.SylaZo.ErrorHandler {
    
    
    /// <summary>
    ///ErrorHandlerActionProcessor implementation class: runs the action of each rule that matches the error,
    ///records it and marks the error handled.
    ///</summary>
    [global::Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    [global::Microsoft.XLANGs.BaseTypes.Service(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, global::Microsoft.XLANGs.BaseTypes.EXLangSServiceInfo.eNone)]
    [global::System.SerializableAttribute()]
    internal sealed class ErrorHandlerActionProcessor : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        public static readonly bool __execable = true;
        
        /// <summary>
        /// Slot 0 of _stateMgrs is the root context; slot 1 stays empty until segment 0 creates the
        /// scope.
        /// </summary>
        private void ConstructorHelper() {
            this._segments = new Microsoft.XLANGs.Core.Segment[] {
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment0), 0, 0, 0),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment1), 1, 1, 1)};
            this._Locks = 0;
            this._rootContext = new __ErrorHandlerActionProcessor_root_0(this);
            this._stateMgrs = new Microsoft.XLANGs.Core.IStateManager[2];
            this._stateMgrs[0] = this._rootContext;
            this.FinalConstruct();
        }
        
        public ErrorHandlerActionProcessor(System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXSession session, Microsoft.BizTalk.XLANGs.BTXEngine.BTXEvents tracker) : 
                base(instanceId, session, "ErrorHandlerActionProcessor", tracker) {
            this.ConstructorHelper();
        }
        
        /// <summary>
        /// Drives the root: it creates and fills the scope, starts it, waits for it, then finishes
        /// the service.
        /// </summary>
        public global::Microsoft.XLANGs.Core.StopConditions segment0(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[0];
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[0]));
            // Null on a first run until case 0 creates the scope; after a pause it is the saved
            // scope taken from slot 1.
            __ErrorHandlerActionProcessor_1 __Orchestration = ((__ErrorHandlerActionProcessor_1)(this._stateMgrs[1]));
            __ErrorHandlerActionProcessor_root_0 __ctx_segment0 = ((__ErrorHandlerActionProcessor_root_0)(this._stateMgrs[0]));
            switch (segment.Progress) {
                case 0:
                    // Stored in slot 1 so that segment 1, and any later re-entry, can find it.
                    __Orchestration = new __ErrorHandlerActionProcessor_1(this);
                    this._stateMgrs[1] = __Orchestration;
                    // Args are read by position: 0 is the error, 1 its rules and 2 the database
                    // manager; a value of any other type fails the cast.
                    __Orchestration.__Error = ((BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError)(this.Args[0]));
                    __Orchestration.__Actns = ((BririMex.SylaZo.ErrorHandler.Logic.DBActions)(this.Args[1]));
                    __Orchestration.__db = ((BririMex.SylaZo.ErrorHandler.Logic.DBManager)(this.Args[2]));
                    __ctx.PrologueCompleted = true;
                    // A false from PostProgressInc stops the segment as Paused, and the switch
                    // later re-enters at the Progress just recorded, here 1.
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    // Starting the scope runs segment 1; the root then records Progress 2 and
                    // returns Blocked until segment 1 calls PredecessorDone on it.
                    __ctx_segment0.StartContext(segment, __Orchestration);
                    if ((this.PostProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 2:
                    // Returns Blocked again while the root isn't ready to commit, and re-enters at
                    // case 2 later.
                    if ((__ctx_segment0.CleanupAndPrepareToCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    // Finally on the scope, then ServiceDone, then OnCommit close the instance in
                    // that order.
                    __Orchestration.Finally();
                    this.ServiceDone(segment, (Microsoft.XLANGs.Core.Context)this._stateMgrs[0]);
                    __ctx_segment0.OnCommit();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        /// <summary>
        /// Loops over the rules with __iRule, a cursor kept in the scope, so a resumed instance
        /// continues from where it stopped instead of starting over.
        /// </summary>
        public global::Microsoft.XLANGs.Core.StopConditions segment1(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            bool temp;
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[1];
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[1]));
            __ErrorHandlerActionProcessor_1 __Orchestration = ((__ErrorHandlerActionProcessor_1)(this._stateMgrs[1]));
            switch (segment.Progress) {
                case 0:
                    // The cursor and the handled flag are reset once, before the first rule.
                    __Orchestration.__iRule = 0;
                    __Orchestration.__bHandled = false;
                    __ctx.PrologueCompleted = true;
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    // Null DBActions or null Items, as an empty query result gives, go straight to
                    // case 4 with nothing run.
                    temp = ((__Orchestration.__Actns != null) 
                                && ((__Orchestration.__Actns.Items != null) 
                                && (__Orchestration.__iRule < __Orchestration.__Actns.Items.Length)));
                    if ((temp == false)) {
                        goto case 4;
                    }
                    __Orchestration.__Rule = __Orchestration.__Actns.Items[__Orchestration.__iRule];
                    // The cursor advances before matching, so __Rule still holds the current rule
                    // at cases 2 and 3. With three rules where only the second matches, iRule goes
                    // 0 to 1 (no match), 1 to 2 (match, run, flag set), 2 to 3 (no match), and
                    // then 3 equals Length, so case 4 marks the error once.
                    __Orchestration.__iRule = (__Orchestration.__iRule + 1);
                    if ((this.PostProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 2;
                case 2:
                    // An unknown field or operation code in a rule throws here and leaves the
                    // loop.
                    temp = BririMex.SylaZo.ErrorHandler.Logic.RuleMatcher.Matches(__Orchestration.__Rule, __Orchestration.__Error);
                    if ((temp == false)) {
                        goto case 1;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 3) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 3;
                case 3:
                    // Every matching rule runs, not only the first. Each action runs before its
                    // handling row is inserted, so an action that throws leaves no row for its
                    // rule, and case 4 is never reached.
                    BririMex.SylaZo.ErrorHandler.Logic.RuleMatcher.CreateAction(__Orchestration.__Rule).Execute(__Orchestration.__Error);
                    // The row records the report ID, the rule's ID, the action enum's name and the
                    // serialised action text.
                    __Orchestration.__db.InsertErrorHandling(__Orchestration.__Error.RoutingFailureReportID, __Orchestration.__Rule.ActionID, ((BririMex.SylaZo.ErrorHandler.Logic.actionEnum)__Orchestration.__Rule.ActionEnum).ToString(), __Orchestration.__Rule.ActionClass);
                    __Orchestration.__bHandled = true;
                    // Progress is set back to 1 so the loop takes the next rule.
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 4:
                    // MarkHandleError is called at most once per error, and only when at least one
                    // action ran.
                    if (__Orchestration.__bHandled) {
                        __Orchestration.__db.MarkHandleError(__Orchestration.__Error.RoutingFailureReportID);
                    }
                    if ((__Orchestration.CleanupAndPrepareToCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    __Orchestration.OnCommit();
                    segment.SegmentDone();
                    // Committing the scope and calling PredecessorDone wakes segment 0, which
                    // resumes at its case 2.
                    this._segments[0].PredecessorDone(this);
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        /// <summary>
        /// The root context sits at index 0 of _stateMgrs; segment 0 is both its initial and final
        /// segment, and -1 means it has no compensation segment.
        /// </summary>
        [System.SerializableAttribute()]
        public class __ErrorHandlerActionProcessor_root_0 : global::Microsoft.XLANGs.Core.ServiceContext {
            
            public __ErrorHandlerActionProcessor_root_0(global::Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerActionProcessor") {
            }
            
            public override int Index {
                get {
                    return 0;
                }
            }
            
            public override global::Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return this._service._segments[0];
                }
            }
            
            public override global::Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return this._service._segments[0];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            /// <summary>
            /// Both contexts react to an error by running Finally and returning false; actions
            /// already run and their recorded rows are left as they are.
            /// </summary>
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
        
        /// <summary>
        /// The long-running transaction scope that holds the orchestration's variables; its index 1
        /// matches its slot in _stateMgrs, and its only segment is segment 1.
        /// </summary>
        [System.SerializableAttribute()]
        public class __ErrorHandlerActionProcessor_1 : global::Microsoft.XLANGs.Core.LongRunningTransaction {
            
            /// <summary>
            /// Error, Actns and db are filled from Args in segment 0; Rule, iRule and bHandled are
            /// loop state set in segment 1.
            /// </summary>
            [global::Microsoft.XLANGs.Core.UserVariable("Error")]
            internal BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError __Error;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Actns")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBActions __Actns;
            
            [global::Microsoft.XLANGs.Core.UserVariable("db")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBManager __db;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Rule")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBActionsDBAction __Rule;
            
            /// <summary>
            /// Index of the next rule to test, not of the rule held in __Rule.
            /// </summary>
            [global::Microsoft.XLANGs.Core.UserVariable("iRule")]
            internal int __iRule;
            
            /// <summary>
            /// Becomes true once any action has run for this error, and decides whether case 4
            /// marks it handled.
            /// </summary>
            [global::Microsoft.XLANGs.Core.UserVariable("bHandled")]
            internal bool __bHandled;
            
            public __ErrorHandlerActionProcessor_1(global::Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerActionProcessor") {
            }
            
            public override int Index {
                get {
                    return 1;
                }
            }
            
            public override global::Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return this._service._segments[1];
                }
            }
            
            public override global::Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return this._service._segments[1];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
    }
}
