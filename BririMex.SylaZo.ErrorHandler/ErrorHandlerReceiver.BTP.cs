/*
 * Runs one error-handling instance for each message that arrives on the errors port with an
 * ErrorReport.ErrorType property. Each instance copies the message's ErrorReport properties into
 * an ErrorMessage object, archives the raw message to a file through a dynamic port, then turns
 * the collected data into an insert request, sends it on a request-response port and waits for the
 * reply. The work is split into segment methods; each is a switch over seg.Progress that the
 * engine calls again at the stored step after a pause, block or breakpoint. Segments share state
 * only through the context objects kept in _stateMgrs, and a parent segment blocks after starting
 * a child scope until the child calls PredecessorDone on it. The TRACE and DEBUG symbols defined
 * here keep this file's Trace.WriteLine and Debug.WriteLine calls compiled in, because those
 * methods are conditional on these symbols.
 */
#define TRACE
#define DEBUG

namespace BririMex.SylaZo.ErrorHandler {
    
    
    // These attributes register the service with the runtime. StaticSubscriptionAttribute ties
    // activation to operation Operation_RecieveError on BTGErrorHandler_ErrorsPort.
    // ServicePortsAttribute lists the three ports in the same order as _portInfo and as the port
    // numbers 0, 1 and 2 that segment0 passes to the port constructors.
    // ActivationPredicateAttribute admits only messages in which the ErrorReport.ErrorType
    // property exists. Reordering one of these port lists without the others would pair a port
    // name with the wrong port type, so all of them must change together.
    [System.Serializable()]
    [Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    [Microsoft.XLANGs.BaseTypes.ServiceAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, Microsoft.XLANGs.BaseTypes.EXLangSServiceInfo.eNone)]
    [Microsoft.XLANGs.BaseTypes.StaticSubscriptionAttribute(0, @"BTGErrorHandler_ErrorsPort", @"Operation_RecieveError", 0, -1, true)]
    [Microsoft.XLANGs.BaseTypes.ServicePortsAttribute(
        new Microsoft.XLANGs.BaseTypes.EXLangSParameter[] {
                    Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements,
                    Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eDynamic,
                    Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses}, 
        new System.Type[] {
                    typeof(BririMex.SylaZo.ErrorHandler.ErrorsPortType), 
                    typeof(BririMex.SylaZo.ErrorHandler.PortType_DynamixSend), 
                    typeof(BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors)}, 
        new string[] {
                    @"BTGErrorHandler_ErrorsPort", 
                    @"BTGErrorHandler_ArchiveDynmicPort", 
                    @"BTGErrorHandler_DBInsertErrorPort"}, 
        new System.Type[] {
                    null, 
                    null, 
                    null}
        )]
    [Microsoft.XLANGs.BaseTypes.ServiceCallTreeAttribute(
        new System.Type[] {}, 
        new System.Type[] {},
        new System.Type[] {}
        )]
    [Microsoft.XLANGs.BaseTypes.ActivationPredicateAttribute(
        0, 
        new bool[] {
                    true}, 
        new System.Type[] {
                    typeof(ErrorReport.ErrorType)}, 
        new Microsoft.XLANGs.BaseTypes.EXLangPredicateOperator[] {
                    Microsoft.XLANGs.BaseTypes.EXLangPredicateOperator.eExists}, 
        new object[] {
                    ((int)(0))}
        )]
    internal sealed class ErrorHandlerReceiver : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        // Symbol data in XML. A ProcessFlow tree nests every shape (scopes, receives, expressions,
        // catches, constructs, transforms and sends) under its parent by ShapeID. TrkMetadata
        // entries after the tree attach an action name or a message list to a shape ID. The shape
        // IDs are the same GUID strings used in __eventLocations, so a shape added to or removed
        // from the flow needs matching entries in both places. The message lists record, for
        // example, that the construct for ErrorReportMsg writes that message and that the
        // transform reads it while writing InsertErrorRequestMsg.
        private const string _symInfo = "\n<XsymFile>\n" +
            "<ProcessFlow xmlns:om='http://schemas.microsoft.com/BizTalk/2003/DesignerData'>      <shapeType>RootShape</shapeType>      <ShapeID>50fe447b-f5bd-4159-b889-2a8157dff756</ShapeID>      \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>ScopeShape</shapeType>      <ShapeID>1faf0c64-57cd-4a3f-bd4a-42e3a79a96fa</ShapeID>      <ParentLink>ServiceBody_Statement</ParentLink>                <shapeText>Scope_Main Scope</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>ReceiveShape</shapeType>      <ShapeID>ca6a9015-ac86-4081-a849-cf18b163a680</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Receive_ErrorMessage</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>DNFPredicateShape</shapeType>      <ShapeID>2594645d-d308-405e-b6b6-00ce16676c74</ShapeID>      <ParentLink>Receive_DNFPredicate</ParentLink>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>b753edac-a087-49f2-bcde-4a55bad23ceb</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_SetTheErrors</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ScopeShape</shapeType>      <ShapeID>dd29a6e6-6cd3-4336-923f-3bea5ec6a865</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Scope_MessageType</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>a75a30b1-8651-4cf8-84be-86dc18342a9f</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_MessageType</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>CatchShape</shapeType>      <ShapeID>8db7a76a-111c-4ccb-be6c-6992f4550c70</ShapeID>      <ParentLink>Scope_Catch</ParentLink>                <shapeText>CatchException_MessageTypeNotSet</shapeText>                      <ExceptionType>Microsoft.XLANGs.BaseTypes.MissingPropertyException</ExceptionType>            \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>0aa8d45a-7fd3-4f01-a444-2d732fc387ad</ShapeID>      <ParentLink>Catch_Statement</ParentLink>                <shapeText>Expression_UndefinedMessageType</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ScopeShape</shapeType>      <ShapeID>841ed7dd-b9c2-42c9-be9b-b3aa87e88e02</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Scope_Receiver</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>72c7552f-99f5-484f-9434-a887fa225dac</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_ReceiverInfo</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>CatchShape</shapeType>      <ShapeID>7178b8b3-80d3-4377-be98-0359f4cd80b6</ShapeID>      <ParentLink>Scope_Catch</ParentLink>                <shapeText>CatchException_Receiver</shapeText>                      <ExceptionType>General Exception</ExceptionType>            \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>9c6e0e16-aac5-47cb-94e7-29c088251fe4</ShapeID>      <ParentLink>Catch_Statement</ParentLink>                <shapeText>Expression_NoReceiver</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ScopeShape</shapeType>      <ShapeID>7ffc3a6a-dc15-4ecd-a1ad-7ade80c33ecc</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Scope_SendPort</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>0281cfe6-9ddd-417b-807f-598d9876b014</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_SendPort</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>CatchShape</shapeType>      <ShapeID>743418cf-6a24-4615-9cca-50c9177f8772</ShapeID>      <ParentLink>Scope_Catch</ParentLink>                <shapeText>CatchException_NoSendPort</shapeText>                      <ExceptionType>General Exception</ExceptionType>            \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>49c93231-7e9d-4a54-9399-4f2e93a6ef41</ShapeID>      <ParentLink>Catch_Statement</ParentLink>                <shapeText>Expression_NoSendPort</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>5fbb41b4-1963-4897-be10-5cde1dfbc835</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_SetDynamicPort</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>SendShape</shapeType>      <ShapeID>307fd43c-f5c3-4daa-9448-d4cb004af4d2</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Send_Archive</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ScopeShape</shapeType>      <ShapeID>68f1f996-7940-444d-bdd2-817b11489515</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Scope_SetMessageData</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>8dfa8d8c-3cc3-44e6-b959-73bc931b8357</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Expression_SetMessgae</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>CatchShape</shapeType>      <ShapeID>635308d3-eef9-4cce-b72a-8e30829d137e</ShapeID>      <ParentLink>Scope_Catch</ParentLink>                <shapeText>CatchException_SetMessageData</shapeText>                      <ExceptionType>System.Exception</ExceptionType>            \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>fd37fff4-e28f-4e48-a00a-0efe251eaf4d</ShapeID>      <ParentLink>Catch_Statement</ParentLink>                <shapeText>Expression_SetMessageException</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ConstructShape</shapeType>      <ShapeID>a6041da3-b188-4f3e-b24f-05c762ea930f</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>ConstructMessage_ErrorReportMsg</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>MessageAssignmentShape</shapeType>      <ShapeID>03e73e15-67d5-41d5-bc67-98a04d9accee</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>MessageAssignment_ErrorReportMsg</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>MessageRefShape</shapeType>      <ShapeID>3c2ffff2-77f4-40c4-8eb7-8e4e27ffd1cb</ShapeID>      <ParentLink>Construct_MessageRef</ParentLink>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ConstructShape</shapeType>      <ShapeID>67bc2dd6-2054-43fb-8bd6-bc65f0840778</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>ConstructMessage_InsertErrorRequestMsg</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>TransformShape</shapeType>      <ShapeID>35d99d4b-916e-4871-8b1e-8fcdfec208e2</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Transform_ErrorToRequest</shapeText>                  \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>MessagePartRefShape</shapeType>      <ShapeID>c134874a-b3dd-4229-95c8-58700875a6cb</ShapeID>      <ParentLink>Transform_InputMessagePartRef</ParentLink>                <shapeText>MessagePartReference_1</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>MessagePartRefShape</shapeType>      <ShapeID>051b05ef-f0b3-4863-bb5c-667002bbb3a5</ShapeID>      <ParentLink>Transform_OutputMessagePartRef</ParentLink>                <shapeText>MessagePartReference_2</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>MessageRefShape</shapeType>      <ShapeID>7e1b26f7-21e3-41f8-89de-8de54486c5d9</ShapeID>      <ParentLink>Construct_MessageRef</ParentLink>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>SendShape</shapeType>      <ShapeID>c838f81e-40f8-413b-94ce-4e605043a40d</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Send_InsertErrorRequestMsg</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>ReceiveShape</shapeType>      <ShapeID>78b2a8b9-0096-4d92-9309-e4108d86fcda</ShapeID>      <ParentLink>ComplexStatement_Statement</ParentLink>                <shapeText>Receive_InsertErrorResponseMsg</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                            \n" +
            "<ShapeInfo>      <shapeType>CatchShape</shapeType>      <ShapeID>7394c9d9-2840-4377-b19e-faaad6e5d8a6</ShapeID>      <ParentLink>Scope_Catch</ParentLink>                <shapeText>CatchException_MainAll</shapeText>                      <ExceptionType>System.Exception</ExceptionType>            \n" +
            "<children>                          \n" +
            "<ShapeInfo>      <shapeType>VariableAssignmentShape</shapeType>      <ShapeID>3b602618-4c79-4364-9acc-e0e091533224</ShapeID>      <ParentLink>Catch_Statement</ParentLink>                <shapeText>Expression_Excption</shapeText>                  \n" +
            "<children>                </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ShapeInfo>\n                  </children>\n  </ProcessFlow>\n" +
            "<Metadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'ErrorHandlerReceiver'</ActionName><IsAtomic>0</IsAtomic><Line>505</Line><Position>14</Position><ShapeID>'e211a116-cb8b-44e7-a052-0de295aa0001'</ShapeID>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'??__scope40'</ActionName><IsAtomic>0</IsAtomic><Line>522</Line><Position>13</Position><ShapeID>'1faf0c64-57cd-4a3f-bd4a-42e3a79a96fa'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>527</Line><Position>62</Position><ShapeID>'ca6a9015-ac86-4081-a849-cf18b163a680'</ShapeID>\n<Messages>\n\t<MsgInfo><name>ErrorMsg</name><part>part</part><schema>Microsoft.XLANGs.BaseTypes.Any</schema><direction>Out</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>531</Line><Position>73</Position><ShapeID>'b753edac-a087-49f2-bcde-4a55bad23ceb'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'??__scope41'</ActionName><IsAtomic>0</IsAtomic><Line>549</Line><Position>21</Position><ShapeID>'dd29a6e6-6cd3-4336-923f-3bea5ec6a865'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>554</Line><Position>56</Position><ShapeID>'a75a30b1-8651-4cf8-84be-86dc18342a9f'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>560</Line><Position>29</Position><ShapeID>'8db7a76a-111c-4ccb-be6c-6992f4550c70'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>563</Line><Position>60</Position><ShapeID>'0aa8d45a-7fd3-4f01-a444-2d732fc387ad'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'??__scope42'</ActionName><IsAtomic>0</IsAtomic><Line>569</Line><Position>21</Position><ShapeID>'841ed7dd-b9c2-42c9-be9b-b3aa87e88e02'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>575</Line><Position>69</Position><ShapeID>'72c7552f-99f5-484f-9434-a887fa225dac'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>581</Line><Position>29</Position><ShapeID>'7178b8b3-80d3-4377-be98-0359f4cd80b6'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>585</Line><Position>73</Position><ShapeID>'9c6e0e16-aac5-47cb-94e7-29c088251fe4'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'??__scope43'</ActionName><IsAtomic>0</IsAtomic><Line>591</Line><Position>21</Position><ShapeID>'7ffc3a6a-dc15-4ecd-a1ad-7ade80c33ecc'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>596</Line><Position>70</Position><ShapeID>'0281cfe6-9ddd-417b-807f-598d9876b014'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>602</Line><Position>29</Position><ShapeID>'743418cf-6a24-4615-9cca-50c9177f8772'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>605</Line><Position>74</Position><ShapeID>'49c93231-7e9d-4a54-9399-4f2e93a6ef41'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>611</Line><Position>48</Position><ShapeID>'5fbb41b4-1963-4897-be10-5cde1dfbc835'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>615</Line><Position>21</Position><ShapeID>'307fd43c-f5c3-4daa-9448-d4cb004af4d2'</ShapeID>\n<Messages>\n\t<MsgInfo><name>ErrorMsg</name><part>part</part><schema>Microsoft.XLANGs.BaseTypes.Any</schema><direction>Out</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<ActionName>'??__scope44'</ActionName><IsAtomic>0</IsAtomic><Line>617</Line><Position>21</Position><ShapeID>'68f1f996-7940-444d-bdd2-817b11489515'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>622</Line><Position>63</Position><ShapeID>'8dfa8d8c-3cc3-44e6-b959-73bc931b8357'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>627</Line><Position>29</Position><ShapeID>'635308d3-eef9-4cce-b72a-8e30829d137e'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>630</Line><Position>60</Position><ShapeID>'fd37fff4-e28f-4e48-a00a-0efe251eaf4d'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>636</Line><Position>21</Position><ShapeID>'a6041da3-b188-4f3e-b24f-05c762ea930f'</ShapeID>\n<Messages>\n\t<MsgInfo><name>ErrorReportMsg</name><part>part</part><schema>BririMex.SylaZo.ErrorHandler.GTErrorSchema</schema><direction>Out</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>644</Line><Position>21</Position><ShapeID>'67bc2dd6-2054-43fb-8bd6-bc65f0840778'</ShapeID>\n<Messages>\n\t<MsgInfo><name>InsertErrorRequestMsg</name><part>parameters</part><schema>BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1+InsertErrorResquest</schema><direction>Out</direction></MsgInfo>\n\t<MsgInfo><name>ErrorReportMsg</name><part>part</part><schema>BririMex.SylaZo.ErrorHandler.GTErrorSchema</schema><direction>In</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>650</Line><Position>21</Position><ShapeID>'c838f81e-40f8-413b-94ce-4e605043a40d'</ShapeID>\n<Messages>\n\t<MsgInfo><name>InsertErrorRequestMsg</name><part>parameters</part><schema>BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1+InsertErrorResquest</schema><direction>Out</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>652</Line><Position>21</Position><ShapeID>'78b2a8b9-0096-4d92-9309-e4108d86fcda'</ShapeID>\n<Messages>\n\t<MsgInfo><name>InsertErrorResponseMsg</name><part>parameters</part><schema>BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1+InsertErrorResponse</schema><direction>Out</direction></MsgInfo>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>657</Line><Position>21</Position><ShapeID>'7394c9d9-2840-4377-b19e-faaad6e5d8a6'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n\n" +
            "<TrkMetadata>\n<Line>660</Line><Position>59</Position><ShapeID>'3b602618-4c79-4364-9acc-e0e091533224'</ShapeID>\n<Messages>\n</Messages>\n</TrkMetadata>\n" +
            "</Metadata>\n</XsymFile>";
        
        // A model of the whole module in XML, returned by odXml. It holds the port types with
        // their operations and message types, the service's variables, messages and ports, and the
        // body as nested Scope, Receive, Send, Construct and Catch elements whose Expression
        // properties carry statement text. The statements that actually run are those in the
        // segment methods below; this string is only handed out by odXml. So changing behaviour
        // means changing the segments, and changing only the segments leaves this text describing
        // the earlier steps. The PortIndex, binding and pipeline properties describe the same
        // three ports that are declared as fields.
        private const string _symODXML = "\n<?xml version='1.0' encoding='utf-8' standalone='yes'?>\n" +
            "<om:MetaModel MajorVersion='1' MinorVersion='3' Core='2b131234-7959-458d-834f-2dc0769ce683' ScheduleModel='66366196-361d-448d-976f-cab5e87496d2' xmlns:om='http://schemas.microsoft.com/BizTalk/2003/DesignerData'>\n" +
            "    <om:Element Type='Module' OID='049c8522-6b0d-4236-9e83-61fe41a6d4a1' LowerBound='1.1' HigherBound='204.1'>\n" +
            "        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "        <om:Property Name='Name' Value='BririMex.SylaZo.ErrorHandler' />\n" +
            "        <om:Property Name='Signal' Value='False' />\n" +
            "        <om:Element Type='PortType' OID='c64b04ff-ff68-496d-a9d7-112594131755' ParentLink='Module_PortType' LowerBound='12.1' HigherBound='19.1'>\n" +
            "            <om:Property Name='Synchronous' Value='True' />\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='AnalystComments' Value='Adapter metadata port type: ' />\n" +
            "            <om:Property Name='Name' Value='PortType_SQLInsertErrors' />\n" +
            "            <om:Property Name='Signal' Value='True' />\n" +
            "            <om:Element Type='OperationDeclaration' OID='62eb9f96-a9c0-4793-848a-169fcc1d351e' ParentLink='PortType_OperationDeclaration' LowerBound='14.1' HigherBound='18.1'>\n" +
            "                <om:Property Name='OperationType' Value='RequestResponse' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='AnalystComments' Value='Adapter metadata operation: ' />\n" +
            "                <om:Property Name='Name' Value='procedure' />\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "                <om:Element Type='MessageRef' OID='b812c534-50c3-42d8-a151-24f22dd04bee' ParentLink='OperationDeclaration_RequestMessageRef' LowerBound='16.13' HigherBound='16.40'>\n" +
            "                    <om:Property Name='Ref' Value='BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='AnalystComments' Value='Adapter metadata operation message: ' />\n" +
            "                    <om:Property Name='Name' Value='Request' />\n" +
            "                    <om:Property Name='Signal' Value='True' />\n" +
            "                </om:Element>\n" +
            "                <om:Element Type='MessageRef' OID='2f6b532f-6b7a-4771-ad31-25a2ac9c94ee' ParentLink='OperationDeclaration_ResponseMessageRef' LowerBound='16.42' HigherBound='16.70'>\n" +
            "                    <om:Property Name='Ref' Value='BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='AnalystComments' Value='Adapter metadata operation message: ' />\n" +
            "                    <om:Property Name='Name' Value='Response' />\n" +
            "                    <om:Property Name='Signal' Value='True' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='PortType' OID='df559828-0bbb-4397-89ec-6bca410a20cb' ParentLink='Module_PortType' LowerBound='19.1' HigherBound='26.1'>\n" +
            "            <om:Property Name='Synchronous' Value='False' />\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='Name' Value='ErrorsPortType' />\n" +
            "            <om:Property Name='Signal' Value='False' />\n" +
            "            <om:Element Type='OperationDeclaration' OID='8534c551-d073-429a-90ef-eaf8088b26c1' ParentLink='PortType_OperationDeclaration' LowerBound='21.1' HigherBound='25.1'>\n" +
            "                <om:Property Name='OperationType' Value='OneWay' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='Operation_RecieveError' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "                <om:Element Type='MessageRef' OID='340572fd-6004-4660-bd5b-dc8d9c006580' ParentLink='OperationDeclaration_RequestMessageRef' LowerBound='23.13' HigherBound='23.35'>\n" +
            "                    <om:Property Name='Ref' Value='System.Xml.XmlDocument' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='Name' Value='Request' />\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='PortType' OID='a6c1ba3d-a0b4-4130-9ca9-16a03a01abf4' ParentLink='Module_PortType' LowerBound='26.1' HigherBound='33.1'>\n" +
            "            <om:Property Name='Synchronous' Value='False' />\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='Name' Value='ArchivePortType' />\n" +
            "            <om:Property Name='Signal' Value='False' />\n" +
            "            <om:Element Type='OperationDeclaration' OID='b7938f75-59e0-4ae0-a0a2-1b18b72829cf' ParentLink='PortType_OperationDeclaration' LowerBound='28.1' HigherBound='32.1'>\n" +
            "                <om:Property Name='OperationType' Value='OneWay' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='Operation_1' />\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "                <om:Element Type='MessageRef' OID='d42cc6e2-d243-4348-9059-750c47399e4e' ParentLink='OperationDeclaration_RequestMessageRef' LowerBound='30.13' HigherBound='30.35'>\n" +
            "                    <om:Property Name='Ref' Value='System.Xml.XmlDocument' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='Name' Value='Request' />\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='PortType' OID='7356bd4e-a38f-4060-8541-903d542ac3be' ParentLink='Module_PortType' LowerBound='33.1' HigherBound='40.1'>\n" +
            "            <om:Property Name='Synchronous' Value='False' />\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='Name' Value='PortType_DynamixSend' />\n" +
            "            <om:Property Name='Signal' Value='False' />\n" +
            "            <om:Element Type='OperationDeclaration' OID='9a1df924-eeb7-44d0-b337-135e4d170e7d' ParentLink='PortType_OperationDeclaration' LowerBound='35.1' HigherBound='39.1'>\n" +
            "                <om:Property Name='OperationType' Value='OneWay' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='Operation_1' />\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "                <om:Element Type='MessageRef' OID='db3168d2-58ac-4a87-8680-a3708386464d' ParentLink='OperationDeclaration_RequestMessageRef' LowerBound='37.13' HigherBound='37.35'>\n" +
            "                    <om:Property Name='Ref' Value='System.Xml.XmlDocument' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='Name' Value='Request' />\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='ServiceDeclaration' OID='4791abb0-b33f-450f-9598-a4df8d36f02a' ParentLink='Module_ServiceDeclaration' LowerBound='40.1' HigherBound='203.1'>\n" +
            "            <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "            <om:Property Name='IsInvokable' Value='False' />\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='Name' Value='ErrorHandlerReceiver' />\n" +
            "            <om:Property Name='Signal' Value='True' />\n" +
            "            <om:Element Type='VariableDeclaration' OID='043abc7a-7389-4b57-8d03-89902dad7d74' ParentLink='ServiceDeclaration_VariableDeclaration' LowerBound='53.1' HigherBound='54.1'>\n" +
            "                <om:Property Name='UseDefaultConstructor' Value='True' />\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.Logic.ErrorMessage' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='TheError' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='VariableDeclaration' OID='2fc875e0-ca00-4155-b519-307992ca710c' ParentLink='ServiceDeclaration_VariableDeclaration' LowerBound='54.1' HigherBound='55.1'>\n" +
            "                <om:Property Name='UseDefaultConstructor' Value='True' />\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='Cnfg' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='MessageDeclaration' OID='c865ac34-eb08-4cc1-96fa-87c46a71a6b8' ParentLink='ServiceDeclaration_MessageDeclaration' LowerBound='49.1' HigherBound='50.1'>\n" +
            "                <om:Property Name='Type' Value='System.Xml.XmlDocument' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='ErrorMsg' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='MessageDeclaration' OID='4960b62d-4fac-476d-9f36-2e4437b4953b' ParentLink='ServiceDeclaration_MessageDeclaration' LowerBound='50.1' HigherBound='51.1'>\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.GTErrorSchema' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='ErrorReportMsg' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='MessageDeclaration' OID='c5f5885a-e775-43b0-95a3-5d946575cc7a' ParentLink='ServiceDeclaration_MessageDeclaration' LowerBound='51.1' HigherBound='52.1'>\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='InsertErrorRequestMsg' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='MessageDeclaration' OID='4e5bfdc8-f7eb-4c90-ae3f-24b1c719e971' ParentLink='ServiceDeclaration_MessageDeclaration' LowerBound='52.1' HigherBound='53.1'>\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='InsertErrorResponseMsg' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='ServiceBody' OID='50fe447b-f5bd-4159-b889-2a8157dff756' ParentLink='ServiceDeclaration_ServiceBody'>\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "                <om:Element Type='Scope' OID='1faf0c64-57cd-4a3f-bd4a-42e3a79a96fa' ParentLink='ServiceBody_Statement' LowerBound='57.1' HigherBound='201.1'>\n" +
            "                    <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "                    <om:Property Name='IsSynchronized' Value='False' />\n" +
            "                    <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                    <om:Property Name='Name' Value='Scope_Main Scope' />\n" +
            "                    <om:Property Name='Signal' Value='True' />\n" +
            "                    <om:Element Type='Receive' OID='ca6a9015-ac86-4081-a849-cf18b163a680' ParentLink='ComplexStatement_Statement' LowerBound='62.1' HigherBound='66.1'>\n" +
            "                        <om:Property Name='Activate' Value='True' />\n" +
            "                        <om:Property Name='PortName' Value='BTGErrorHandler_ErrorsPort' />\n" +
            "                        <om:Property Name='MessageName' Value='ErrorMsg' />\n" +
            "                        <om:Property Name='OperationName' Value='Operation_RecieveError' />\n" +
            "                        <om:Property Name='OperationMessageName' Value='Request' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Receive_ErrorMessage' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='DNFPredicate' OID='2594645d-d308-405e-b6b6-00ce16676c74' ParentLink='Receive_DNFPredicate'>\n" +
            "                            <om:Property Name='LHS' Value='ErrorReport.ErrorType' />\n" +
            "                            <om:Property Name='Grouping' Value='AND' />\n" +
            "                            <om:Property Name='Operator' Value='Exists' />\n" +
            "                            <om:Property Name='Signal' Value='False' />\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='VariableAssignment' OID='b753edac-a087-49f2-bcde-4a55bad23ceb' ParentLink='ComplexStatement_Statement' LowerBound='66.1' HigherBound='84.1'>\n" +
            "                        <om:Property Name='Expression' Value='BririMex.FrameWork.HelperMethods.IsValidModule(&quot;3C-00-3F-00-78-00-6D-00-6C-00-20-00-76-00-65-00-72-00-73-00-69-00-6F-00-6E-00-3D-00-22-00-31-00-2E-00-30-00-22-00-20-00-65-00-6E-00-63-00-6F-00-64-00-69-00-6E-00-67-00-3D-00-22-00-75-00-74-00-66-00-2D-00-31-00-36-00-22-00-3F-00-3E-00-0D-00-0A-00-3C-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-69-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-2D-00-69-00-6E-00-73-00-74-00-61-00-6E-00-63-00-65-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-64-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-47-00-65-00-6E-00-65-00-74-00-69-00-63-00-54-00-68-00-6F-00-75-00-67-00-68-00-74-00-2E-00-63-00-6F-00-6D-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-53-00-63-00-68-00-65-00-6D-00-61-00-2E-00-78-00-73-00-64-00-22-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-44-00-61-00-74-00-61-00-3E-00-43-00-50-00-54-00-43-00-32-00-4E-00-51-00-61-00-48-00-51-00-58-00-4F-00-78-00-41-00-59-00-78-00-31-00-77-00-4A-00-72-00-35-00-5A-00-59-00-2B-00-79-00-6A-00-73-00-56-00-71-00-41-00-39-00-5A-00-66-00-4E-00-6B-00-34-00-61-00-44-00-73-00-4B-00-56-00-72-00-53-00-6B-00-44-00-61-00-67-00-72-00-74-00-7A-00-50-00-59-00-35-00-6E-00-73-00-4C-00-2B-00-49-00-63-00-63-00-45-00-30-00-6B-00-75-00-36-00-35-00-4E-00-76-00-58-00-71-00-39-00-42-00-45-00-36-00-39-00-61-00-51-00-47-00-30-00-6C-00-4B-00-77-00-67-00-77-00-74-00-75-00-6D-00-65-00-4F-00-56-00-77-00-4D-00-61-00-69-00-59-00-64-00-59-00-4C-00-77-00-52-00-6F-00-6E-00-55-00-37-00-34-00-4D-00-2B-00-33-00-44-00-4E-00-75-00-2F-00-35-00-6B-00-69-00-66-00-6F-00-77-00-57-00-59-00-58-00-52-00-4A-00-46-00-75-00-4B-00-63-00-57-00-4D-00-67-00-47-00-2F-00-54-00-48-00-50-00-54-00-6D-00-76-00-65-00-53-00-6F-00-52-00-6A-00-72-00-44-00-72-00-41-00-41-00-59-00-31-00-44-00-48-00-38-00-4B-00-70-00-6E-00-35-00-55-00-69-00-65-00-45-00-62-00-4C-00-43-00-61-00-57-00-35-00-71-00-34-00-6A-00-4C-00-44-00-73-00-55-00-75-00-61-00-32-00-2F-00-7A-00-4C-00-68-00-4B-00-37-00-37-00-52-00-32-00-53-00-48-00-36-00-6A-00-2B-00-2F-00-4D-00-4D-00-64-00-45-00-38-00-76-00-31-00-46-00-48-00-6B-00-6D-00-61-00-37-00-52-00-69-00-50-00-62-00-59-00-6C-00-44-00-6D-00-64-00-4E-00-65-00-39-00-34-00-6E-00-30-00-35-00-4A-00-4B-00-63-00-62-00-51-00-64-00-57-00-6C-00-45-00-56-00-34-00-75-00-4D-00-46-00-51-00-75-00-36-00-6D-00-51-00-72-00-65-00-30-00-74-00-36-00-34-00-45-00-31-00-66-00-37-00-4B-00-41-00-72-00-41-00-4A-00-61-00-4D-00-38-00-67-00-30-00-61-00-6F-00-6E-00-4B-00-56-00-6C-00-6D-00-6F-00-74-00-50-00-52-00-49-00-78-00-47-00-2B-00-51-00-43-00-47-00-42-00-55-00-2B-00-2B-00-77-00-55-00-34-00-6F-00-31-00-67-00-46-00-35-00-36-00-71-00-71-00-4D-00-32-00-45-00-31-00-30-00-51-00-2B-00-74-00-4F-00-36-00-64-00-37-00-32-00-79-00-61-00-7A-00-63-00-2F-00-2B-00-79-00-76-00-49-00-42-00-42-00-61-00-65-00-71-00-34-00-4C-00-61-00-61-00-70-00-6A-00-34-00-33-00-54-00-5A-00-49-00-44-00-62-00-38-00-6B-00-45-00-77-00-46-00-61-00-44-00-2B-00-7A-00-45-00-5A-00-36-00-4E-00-53-00-33-00-74-00-31-00-34-00-6C-00-61-00-34-00-6B-00-59-00-71-00-5A-00-6F-00-30-00-4B-00-51-00-51-00-32-00-5A-00-65-00-37-00-6A-00-48-00-59-00-6C-00-70-00-6B-00-71-00-6F-00-52-00-4A-00-66-00-66-00-39-00-71-00-46-00-44-00-4E-00-68-00-47-00-32-00-44-00-34-00-58-00-67-00-41-00-30-00-5A-00-6A-00-35-00-33-00-33-00-67-00-54-00-73-00-35-00-41-00-79-00-6E-00-41-00-34-00-68-00-39-00-5A-00-58-00-48-00-69-00-38-00-58-00-4C-00-77-00-31-00-56-00-49-00-68-00-66-00-79-00-34-00-2B-00-31-00-79-00-65-00-33-00-32-00-53-00-69-00-6C-00-68-00-7A-00-38-00-4F-00-43-00-4C-00-62-00-50-00-45-00-34-00-37-00-4A-00-64-00-5A-00-45-00-4F-00-41-00-4A-00-4C-00-4D-00-69-00-73-00-30-00-72-00-6B-00-77-00-52-00-71-00-61-00-75-00-44-00-30-00-2B-00-6C-00-2F-00-4F-00-48-00-57-00-4C-00-75-00-4E-00-75-00-71-00-6E-00-76-00-66-00-67-00-47-00-58-00-7A-00-75-00-58-00-63-00-43-00-34-00-5A-00-79-00-58-00-48-00-41-00-4B-00-6B-00-48-00-56-00-32-00-44-00-53-00-57-00-71-00-41-00-47-00-35-00-76-00-6D-00-30-00-32-00-68-00-41-00-62-00-71-00-76-00-47-00-70-00-45-00-55-00-4E-00-69-00-77-00-78-00-59-00-48-00-38-00-76-00-6B-00-74-00-68-00-35-00-2B-00-73-00-6B-00-33-00-41-00-4B-00-41-00-2B-00-52-00-73-00-4B-00-50-00-39-00-6F-00-3C-00-2F-00-44-00-61-00-74-00-61-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-75-00-72-00-63-00-7A-00-77-00-66-00-31-00-6B-00-2B-00-4E-00-6C-00-62-00-62-00-59-00-42-00-4A-00-58-00-72-00-6B-00-48-00-49-00-66-00-51-00-74-00-75-00-6B-00-36-00-64-00-70-00-2F-00-57-00-64-00-3C-00-2F-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-46-00-6B-00-51-00-63-00-6D-00-56-00-69-00-39-00-4A-00-2B-00-38-00-3D-00-3C-00-2F-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-3C-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-3E-00&quot;);&#xD;&#xA;TheError = new BririMex.SylaZo.ErrorHandler.Logic.ErrorMessage();&#xD;&#xA;TheError.Error.ErrorType = ErrorMsg(ErrorReport.ErrorType);&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;ErrorType = &quot;+TheError.Error.ErrorType);&#xD;&#xA;TheError.Error.Description = ErrorMsg(ErrorReport.Description);&#xD;&#xA;&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;TheError.Error.Description = &quot;+TheError.Error.Description);&#xD;&#xA;TheError.Error.FailureCategory = 20 ;//ErrorMsg(ErrorReport.FailureCategory);&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;FailureCategory = &quot;+TheError.Error.FailureCategory.ToString());&#xD;&#xA;&#xD;&#xA;TheError.Error.FailureCode= ErrorMsg(ErrorReport.FailureCode);&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;FailureCode = &quot;+TheError.Error.FailureCode);&#xD;&#xA;TheError.Error.RoutingFailureReportID = ErrorMsg(ErrorReport.RoutingFailureReportID);&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;RoutingFailureReportID = &quot;+TheError.Error.RoutingFailureReportID);&#xD;&#xA;&#xD;&#xA;// Read Configuration&#xD;&#xA;Cnfg = BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration.Load();&#xD;&#xA;' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Expression_SetTheErrors' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Scope' OID='dd29a6e6-6cd3-4336-923f-3bea5ec6a865' ParentLink='ComplexStatement_Statement' LowerBound='84.1' HigherBound='104.1'>\n" +
            "                        <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "                        <om:Property Name='IsSynchronized' Value='False' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Scope_MessageType' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='VariableAssignment' OID='a75a30b1-8651-4cf8-84be-86dc18342a9f' ParentLink='ComplexStatement_Statement' LowerBound='89.1' HigherBound='92.1'>\n" +
            "                            <om:Property Name='Expression' Value='TheError.Error.MessageType = ErrorMsg(ErrorReport.MessageType);&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;MessageType = &quot;+TheError.Error.MessageType);&#xD;&#xA;' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Expression_MessageType' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='Catch' OID='8db7a76a-111c-4ccb-be6c-6992f4550c70' ParentLink='Scope_Catch' LowerBound='95.1' HigherBound='102.1'>\n" +
            "                            <om:Property Name='ExceptionName' Value='vExcp' />\n" +
            "                            <om:Property Name='ExceptionType' Value='Microsoft.XLANGs.BaseTypes.MissingPropertyException' />\n" +
            "                            <om:Property Name='IsFaultMessage' Value='False' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='CatchException_MessageTypeNotSet' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                            <om:Element Type='VariableAssignment' OID='0aa8d45a-7fd3-4f01-a444-2d732fc387ad' ParentLink='Catch_Statement' LowerBound='98.1' HigherBound='101.1'>\n" +
            "                                <om:Property Name='Expression' Value='TheError.Error.MessageType = &quot;Undefined&quot;;&#xD;&#xA;System.Diagnostics.Trace.WriteLine(&quot;MessageType = &quot;+TheError.Error.MessageType);&#xD;&#xA;' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='Expression_UndefinedMessageType' />\n" +
            "                                <om:Property Name='Signal' Value='True' />\n" +
            "                            </om:Element>\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Scope' OID='841ed7dd-b9c2-42c9-be9b-b3aa87e88e02' ParentLink='ComplexStatement_Statement' LowerBound='104.1' HigherBound='126.1'>\n" +
            "                        <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "                        <om:Property Name='IsSynchronized' Value='False' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Scope_Receiver' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='VariableAssignment' OID='72c7552f-99f5-484f-9434-a887fa225dac' ParentLink='ComplexStatement_Statement' LowerBound='109.1' HigherBound='113.1'>\n" +
            "                            <om:Property Name='Expression' Value='//The optional one&#xD;&#xA;TheError.Error.InboundTransportLocation = ErrorMsg(ErrorReport.InboundTransportLocation);&#xD;&#xA;TheError.Error.ReceivePortName = ErrorMsg(ErrorReport.ReceivePortName);' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Expression_ReceiverInfo' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='Catch' OID='7178b8b3-80d3-4377-be98-0359f4cd80b6' ParentLink='Scope_Catch' LowerBound='116.1' HigherBound='124.1'>\n" +
            "                            <om:Property Name='ExceptionType' Value='General Exception' />\n" +
            "                            <om:Property Name='IsFaultMessage' Value='False' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='CatchException_Receiver' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                            <om:Element Type='VariableAssignment' OID='9c6e0e16-aac5-47cb-94e7-29c088251fe4' ParentLink='Catch_Statement' LowerBound='119.1' HigherBound='123.1'>\n" +
            "                                <om:Property Name='Expression' Value='//The optional one&#xD;&#xA;TheError.Error.InboundTransportLocation = System.String.Empty;&#xD;&#xA;TheError.Error.ReceivePortName = System.String.Empty;&#xD;&#xA;' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='Expression_NoReceiver' />\n" +
            "                                <om:Property Name='Signal' Value='True' />\n" +
            "                            </om:Element>\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Scope' OID='7ffc3a6a-dc15-4ecd-a1ad-7ade80c33ecc' ParentLink='ComplexStatement_Statement' LowerBound='126.1' HigherBound='146.1'>\n" +
            "                        <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "                        <om:Property Name='IsSynchronized' Value='False' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Scope_SendPort' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='VariableAssignment' OID='0281cfe6-9ddd-417b-807f-598d9876b014' ParentLink='ComplexStatement_Statement' LowerBound='131.1' HigherBound='134.1'>\n" +
            "                            <om:Property Name='Expression' Value='TheError.Error.OutboundTransportLocation = ErrorMsg(ErrorReport.OutboundTransportLocation);&#xD;&#xA;TheError.Error.SendPortName = ErrorMsg(ErrorReport.SendPortName);&#xD;&#xA;' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Expression_SendPort' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='Catch' OID='743418cf-6a24-4615-9cca-50c9177f8772' ParentLink='Scope_Catch' LowerBound='137.1' HigherBound='144.1'>\n" +
            "                            <om:Property Name='ExceptionType' Value='General Exception' />\n" +
            "                            <om:Property Name='IsFaultMessage' Value='False' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='CatchException_NoSendPort' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                            <om:Element Type='VariableAssignment' OID='49c93231-7e9d-4a54-9399-4f2e93a6ef41' ParentLink='Catch_Statement' LowerBound='140.1' HigherBound='143.1'>\n" +
            "                                <om:Property Name='Expression' Value='TheError.Error.OutboundTransportLocation = System.String.Empty;&#xD;&#xA;TheError.Error.SendPortName = System.String.Empty;&#xD;&#xA;' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='Expression_NoSendPort' />\n" +
            "                                <om:Property Name='Signal' Value='True' />\n" +
            "                            </om:Element>\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='VariableAssignment' OID='5fbb41b4-1963-4897-be10-5cde1dfbc835' ParentLink='ComplexStatement_Statement' LowerBound='146.1' HigherBound='150.1'>\n" +
            "                        <om:Property Name='Expression' Value='TheError.Error.ArchivePath = Cnfg.ArchivePath+@&quot;\\&quot;+ErrorMsg(BTS.MessageID)+&quot;.bad&quot; ;&#xD;&#xA;&#xD;&#xA;BTGErrorHandler_ArchiveDynmicPort(Microsoft.XLANGs.BaseTypes.Address) = @&quot;file://&quot;+TheError.Error.ArchivePath;&#xD;&#xA;' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Expression_SetDynamicPort' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Send' OID='307fd43c-f5c3-4daa-9448-d4cb004af4d2' ParentLink='ComplexStatement_Statement' LowerBound='150.1' HigherBound='152.1'>\n" +
            "                        <om:Property Name='PortName' Value='BTGErrorHandler_ArchiveDynmicPort' />\n" +
            "                        <om:Property Name='MessageName' Value='ErrorMsg' />\n" +
            "                        <om:Property Name='OperationName' Value='Operation_1' />\n" +
            "                        <om:Property Name='OperationMessageName' Value='Request' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Send_Archive' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Scope' OID='68f1f996-7940-444d-bdd2-817b11489515' ParentLink='ComplexStatement_Statement' LowerBound='152.1' HigherBound='171.1'>\n" +
            "                        <om:Property Name='InitializedTransactionType' Value='True' />\n" +
            "                        <om:Property Name='IsSynchronized' Value='False' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Scope_SetMessageData' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='VariableAssignment' OID='8dfa8d8c-3cc3-44e6-b959-73bc931b8357' ParentLink='ComplexStatement_Statement' LowerBound='157.1' HigherBound='159.1'>\n" +
            "                            <om:Property Name='Expression' Value='System.Diagnostics.Debug.WriteLine(&quot;OutFileName = &quot;+TheError.Error.ArchivePath.ToString());&#xD;&#xA;' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Expression_SetMessgae' />\n" +
            "                            <om:Property Name='Signal' Value='False' />\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='Catch' OID='635308d3-eef9-4cce-b72a-8e30829d137e' ParentLink='Scope_Catch' LowerBound='162.1' HigherBound='169.1'>\n" +
            "                            <om:Property Name='ExceptionName' Value='vexcxp' />\n" +
            "                            <om:Property Name='ExceptionType' Value='System.Exception' />\n" +
            "                            <om:Property Name='IsFaultMessage' Value='False' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='CatchException_SetMessageData' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                            <om:Element Type='VariableAssignment' OID='fd37fff4-e28f-4e48-a00a-0efe251eaf4d' ParentLink='Catch_Statement' LowerBound='165.1' HigherBound='168.1'>\n" +
            "                                <om:Property Name='Expression' Value='TheError.Error.ArchivePath = System.String.Empty;&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;could not assign the messgae: \\n&quot;+vexcxp.ToString());&#xD;&#xA;' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='Expression_SetMessageException' />\n" +
            "                                <om:Property Name='Signal' Value='True' />\n" +
            "                            </om:Element>\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Construct' OID='a6041da3-b188-4f3e-b24f-05c762ea930f' ParentLink='ComplexStatement_Statement' LowerBound='171.1' HigherBound='179.1'>\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='ConstructMessage_ErrorReportMsg' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='MessageAssignment' OID='03e73e15-67d5-41d5-bc67-98a04d9accee' ParentLink='ComplexStatement_Statement' LowerBound='174.1' HigherBound='178.1'>\n" +
            "                            <om:Property Name='Expression' Value='ErrorReportMsg = TheError.ToXML();&#xD;&#xA;System.Diagnostics.Debug.WriteLine(TheError.ToString());&#xD;&#xA;&#xD;&#xA;' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='False' />\n" +
            "                            <om:Property Name='Name' Value='MessageAssignment_ErrorReportMsg' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='MessageRef' OID='3c2ffff2-77f4-40c4-8eb7-8e4e27ffd1cb' ParentLink='Construct_MessageRef' LowerBound='172.31' HigherBound='172.45'>\n" +
            "                            <om:Property Name='Ref' Value='ErrorReportMsg' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Signal' Value='False' />\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Construct' OID='67bc2dd6-2054-43fb-8bd6-bc65f0840778' ParentLink='ComplexStatement_Statement' LowerBound='179.1' HigherBound='185.1'>\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='ConstructMessage_InsertErrorRequestMsg' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='Transform' OID='35d99d4b-916e-4871-8b1e-8fcdfec208e2' ParentLink='ComplexStatement_Statement' LowerBound='182.1' HigherBound='184.1'>\n" +
            "                            <om:Property Name='ClassName' Value='BririMex.SylaZo.ErrorHandler.ErrorToInsertErrorTrans' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Transform_ErrorToRequest' />\n" +
            "                            <om:Property Name='Signal' Value='True' />\n" +
            "                            <om:Element Type='MessagePartRef' OID='c134874a-b3dd-4229-95c8-58700875a6cb' ParentLink='Transform_InputMessagePartRef' LowerBound='183.132' HigherBound='183.146'>\n" +
            "                                <om:Property Name='MessageRef' Value='ErrorReportMsg' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='MessagePartReference_1' />\n" +
            "                                <om:Property Name='Signal' Value='False' />\n" +
            "                            </om:Element>\n" +
            "                            <om:Element Type='MessagePartRef' OID='051b05ef-f0b3-4863-bb5c-667002bbb3a5' ParentLink='Transform_OutputMessagePartRef' LowerBound='183.36' HigherBound='183.68'>\n" +
            "                                <om:Property Name='MessageRef' Value='InsertErrorRequestMsg' />\n" +
            "                                <om:Property Name='PartRef' Value='parameters' />\n" +
            "                                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                                <om:Property Name='Name' Value='MessagePartReference_2' />\n" +
            "                                <om:Property Name='Signal' Value='False' />\n" +
            "                            </om:Element>\n" +
            "                        </om:Element>\n" +
            "                        <om:Element Type='MessageRef' OID='7e1b26f7-21e3-41f8-89de-8de54486c5d9' ParentLink='Construct_MessageRef' LowerBound='180.31' HigherBound='180.52'>\n" +
            "                            <om:Property Name='Ref' Value='InsertErrorRequestMsg' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Signal' Value='False' />\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Send' OID='c838f81e-40f8-413b-94ce-4e605043a40d' ParentLink='ComplexStatement_Statement' LowerBound='185.1' HigherBound='187.1'>\n" +
            "                        <om:Property Name='PortName' Value='BTGErrorHandler_DBInsertErrorPort' />\n" +
            "                        <om:Property Name='MessageName' Value='InsertErrorRequestMsg' />\n" +
            "                        <om:Property Name='OperationName' Value='procedure' />\n" +
            "                        <om:Property Name='OperationMessageName' Value='Request' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Send_InsertErrorRequestMsg' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Receive' OID='78b2a8b9-0096-4d92-9309-e4108d86fcda' ParentLink='ComplexStatement_Statement' LowerBound='187.1' HigherBound='189.1'>\n" +
            "                        <om:Property Name='Activate' Value='False' />\n" +
            "                        <om:Property Name='PortName' Value='BTGErrorHandler_DBInsertErrorPort' />\n" +
            "                        <om:Property Name='MessageName' Value='InsertErrorResponseMsg' />\n" +
            "                        <om:Property Name='OperationName' Value='procedure' />\n" +
            "                        <om:Property Name='OperationMessageName' Value='Response' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='Receive_InsertErrorResponseMsg' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                    </om:Element>\n" +
            "                    <om:Element Type='Catch' OID='7394c9d9-2840-4377-b19e-faaad6e5d8a6' ParentLink='Scope_Catch' LowerBound='192.1' HigherBound='199.1'>\n" +
            "                        <om:Property Name='ExceptionName' Value='excp' />\n" +
            "                        <om:Property Name='ExceptionType' Value='System.Exception' />\n" +
            "                        <om:Property Name='IsFaultMessage' Value='False' />\n" +
            "                        <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                        <om:Property Name='Name' Value='CatchException_MainAll' />\n" +
            "                        <om:Property Name='Signal' Value='True' />\n" +
            "                        <om:Element Type='VariableAssignment' OID='3b602618-4c79-4364-9acc-e0e091533224' ParentLink='Catch_Statement' LowerBound='195.1' HigherBound='198.1'>\n" +
            "                            <om:Property Name='Expression' Value='System.Diagnostics.Debug.WriteLine(&quot;Exception Thrown&quot;+excp.ToString());&#xD;&#xA;BririMex.FrameWork.ExceptionManagement.ExceptionManager.Publish(excp);' />\n" +
            "                            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                            <om:Property Name='Name' Value='Expression_Excption' />\n" +
            "                            <om:Property Name='Signal' Value='False' />\n" +
            "                        </om:Element>\n" +
            "                    </om:Element>\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='PortDeclaration' OID='67f475f2-af49-40d7-b7ec-11199840156e' ParentLink='ServiceDeclaration_PortDeclaration' LowerBound='43.1' HigherBound='45.1'>\n" +
            "                <om:Property Name='PortModifier' Value='Implements' />\n" +
            "                <om:Property Name='Orientation' Value='Left' />\n" +
            "                <om:Property Name='PortIndex' Value='3' />\n" +
            "                <om:Property Name='IsWebPort' Value='False' />\n" +
            "                <om:Property Name='OrderedDelivery' Value='False' />\n" +
            "                <om:Property Name='DeliveryNotification' Value='None' />\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.ErrorsPortType' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='BTGErrorHandler_ErrorsPort' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "                <om:Element Type='DirectBindingAttribute' OID='bf8a78d1-f064-4d80-b29e-1921a9ba954f' ParentLink='PortDeclaration_CLRAttribute' LowerBound='43.1' HigherBound='44.1'>\n" +
            "                    <om:Property Name='DirectBindingType' Value='MessageBox' />\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='PortDeclaration' OID='0da2a748-fc1c-47ab-ba79-ca52ea07b624' ParentLink='ServiceDeclaration_PortDeclaration' LowerBound='45.1' HigherBound='47.1'>\n" +
            "                <om:Property Name='PortModifier' Value='Uses' />\n" +
            "                <om:Property Name='Orientation' Value='Right' />\n" +
            "                <om:Property Name='PortIndex' Value='95' />\n" +
            "                <om:Property Name='IsWebPort' Value='False' />\n" +
            "                <om:Property Name='OrderedDelivery' Value='False' />\n" +
            "                <om:Property Name='DeliveryNotification' Value='None' />\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.PortType_DynamixSend' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='BTGErrorHandler_ArchiveDynmicPort' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "                <om:Element Type='PhysicalBindingAttribute' OID='9fe71975-845c-48c6-b881-0dbd27fa5c69' ParentLink='PortDeclaration_CLRAttribute' LowerBound='45.1' HigherBound='46.1'>\n" +
            "                    <om:Property Name='InPipeline' Value='Microsoft.BizTalk.DefaultPipelines.XMLReceive' />\n" +
            "                    <om:Property Name='OutPipeline' Value='Microsoft.BizTalk.DefaultPipelines.PassThruTransmit' />\n" +
            "                    <om:Property Name='TransportType' Value='HTTP' />\n" +
            "                    <om:Property Name='URI' Value='http://tempURI' />\n" +
            "                    <om:Property Name='IsDynamic' Value='True' />\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "            <om:Element Type='PortDeclaration' OID='b85a9df5-2142-433d-950c-dee70eefb5a5' ParentLink='ServiceDeclaration_PortDeclaration' LowerBound='47.1' HigherBound='49.1'>\n" +
            "                <om:Property Name='PortModifier' Value='Uses' />\n" +
            "                <om:Property Name='Orientation' Value='Right' />\n" +
            "                <om:Property Name='PortIndex' Value='145' />\n" +
            "                <om:Property Name='IsWebPort' Value='False' />\n" +
            "                <om:Property Name='OrderedDelivery' Value='False' />\n" +
            "                <om:Property Name='DeliveryNotification' Value='None' />\n" +
            "                <om:Property Name='Type' Value='BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors' />\n" +
            "                <om:Property Name='ParamDirection' Value='In' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='Name' Value='BTGErrorHandler_DBInsertErrorPort' />\n" +
            "                <om:Property Name='Signal' Value='True' />\n" +
            "                <om:Element Type='LogicalBindingAttribute' OID='c7d23b86-417f-4357-804a-a41558a18067' ParentLink='PortDeclaration_CLRAttribute' LowerBound='47.1' HigherBound='48.1'>\n" +
            "                    <om:Property Name='Signal' Value='False' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='MultipartMessageType' OID='88c85d9c-4170-4f46-a444-5fea4c7c5821' ParentLink='Module_MessageType' LowerBound='4.1' HigherBound='8.1'>\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='AnalystComments' Value='Adapter metadata message type: ' />\n" +
            "            <om:Property Name='Name' Value='MultipartType_InsertResponse' />\n" +
            "            <om:Property Name='Signal' Value='True' />\n" +
            "            <om:Element Type='PartDeclaration' OID='911d6fe5-1acb-4a42-9a62-e0cc44795126' ParentLink='MultipartMessageType_PartDeclaration' LowerBound='6.1' HigherBound='7.1'>\n" +
            "                <om:Property Name='ClassName' Value='BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResponse' />\n" +
            "                <om:Property Name='IsBodyPart' Value='True' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='AnalystComments' Value='Adapter metadata message part: ' />\n" +
            "                <om:Property Name='Name' Value='parameters' />\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type='MultipartMessageType' OID='1ee57753-91c6-4dbe-9071-1c08731e1e4d' ParentLink='Module_MessageType' LowerBound='8.1' HigherBound='12.1'>\n" +
            "            <om:Property Name='TypeModifier' Value='Internal' />\n" +
            "            <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "            <om:Property Name='AnalystComments' Value='Adapter metadata message type: ' />\n" +
            "            <om:Property Name='Name' Value='MultipartType_InsertRequest' />\n" +
            "            <om:Property Name='Signal' Value='True' />\n" +
            "            <om:Element Type='PartDeclaration' OID='a1b430f8-e938-4447-8fda-e1a328254757' ParentLink='MultipartMessageType_PartDeclaration' LowerBound='10.1' HigherBound='11.1'>\n" +
            "                <om:Property Name='ClassName' Value='BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResquest' />\n" +
            "                <om:Property Name='IsBodyPart' Value='True' />\n" +
            "                <om:Property Name='ReportToAnalyst' Value='True' />\n" +
            "                <om:Property Name='AnalystComments' Value='Adapter metadata message part: ' />\n" +
            "                <om:Property Name='Name' Value='parameters' />\n" +
            "                <om:Property Name='Signal' Value='False' />\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "    </om:Element>\n" +
            "</om:MetaModel>\n";
        
        // Static copy of the service's access level, eInternal, matching the EXLangSAccess value
        // in ServiceAttribute on the class.
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // False, in line with the model's IsInvokable property, which is also False for this
        // service.
        public static readonly bool __execable = false;
        
        internal bool IsExeced;
        
        // Service identity, computed once per process by hashing the service type. UUID and
        // ServiceId both return it, and the static constructor passes it to CacheStaticState, so
        // it is the key for the static state cached for this type. Renaming or moving the type
        // changes what is hashed, and so the identity.
        private static System.Guid _serviceId = Microsoft.XLANGs.Core.HashHelper.HashServiceType(typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver));
        
        // Subscription IDs for the activating receive, stored through the ActivationSubGuids
        // setter. Segment0 takes element 0 to build the activation subscription wrapper, so the
        // array must be set before the first instance runs. The field is static, so all instances
        // of the service share one array, and volatile, so a thread reading it sees the latest
        // reference assigned.
        private static volatile System.Guid[] _activationSubIds;
        
        // One lock object shared by every instance of this service and exposed through
        // StaleStateLock, for the base class to lock on when it touches this type's static state.
        private static object _lockIdentity = new object();
        
        // No correlation types are declared, so CorrelationTypes returns null. The only receive
        // that does not activate, the insert response, is matched through the subscription
        // returned by the request send in segment2, not through a correlation set.
        private static Microsoft.XLANGs.Core.CorrelationType[] _correlationTypes = null;
        
        // Convoy set IDs held for the base class; only the ConvoySetGuids setter writes this
        // field, and StaticConvoySetInformation reports null for this service.
        private static System.Guid[] _convoySetIds;
        
        // Activating port of type ErrorsPortType, bound directly to the message box, so messages
        // reach it by subscription rather than from a receive location. The field name must stay
        // equal to the string in _portInfo and UserVariableAttribute, because _portInfo finds the
        // field by reflection under that name. Segment1 closes the port and sets this field to
        // null when the body ends.
        [Microsoft.XLANGs.Core.UserVariableAttribute(@"BTGErrorHandler_ErrorsPort")]
        [Microsoft.XLANGs.BaseTypes.DirectBindingAttribute()]
        [Microsoft.XLANGs.BaseTypes.PortAttribute(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements)]
        internal BririMex.SylaZo.ErrorHandler.ErrorsPortType BTGErrorHandler_ErrorsPort;
        
        [Microsoft.XLANGs.Core.UserVariableAttribute(@"BTGErrorHandler_ArchiveDynmicPort")]
        [Microsoft.XLANGs.BaseTypes.PortAttribute(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eDynamic)]
        [Microsoft.XLANGs.BaseTypes.PhysicalBindingAttribute(typeof(Microsoft.BizTalk.DefaultPipelines.PassThruTransmit))]
        internal BririMex.SylaZo.ErrorHandler.PortType_DynamixSend BTGErrorHandler_ArchiveDynmicPort;
        
        // Request-response port for the insert. Segment2 sends InsertErrorRequestMsg on its
        // procedure operation, then waits on the same port for InsertErrorResponseMsg.
        // LogicalBindingAttribute leaves the physical endpoint to be chosen when the service is
        // bound, not fixed in this class.
        [Microsoft.XLANGs.Core.UserVariableAttribute(@"BTGErrorHandler_DBInsertErrorPort")]
        [Microsoft.XLANGs.BaseTypes.PortAttribute(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses)]
        [Microsoft.XLANGs.BaseTypes.LogicalBindingAttribute()]
        internal BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors BTGErrorHandler_DBInsertErrorPort;
        
        // Property object used by PredicateSet0_0 for the activation filter. The predicate pairs
        // it with the Exists operator and a null value, so no property value is ever compared
        // against it.
        private static ErrorReport.ErrorType _prop_ErrorReport_ErrorType = new ErrorReport.ErrorType();
        
        // The single predicate group of the activating subscription, built from PredicateSet0_0.
        // StaticSubscriptionsInformation returns it together with _portInfo[0].
        private static Microsoft.XLANGs.Core.PredicateGroup[] _predicates0 = new Microsoft.XLANGs.Core.PredicateGroup[] {
                new PredicateSet0_0()};
        
        // One PortInfo per port, in the order ErrorsPort, ArchiveDynmicPort, DBInsertErrorPort.
        // This is also the order of the port numbers 0, 1 and 2 given to the port constructors in
        // segment0, and of the indexes that PortsInformation and StaticSubscriptionsInformation
        // read. Each entry lists the port's operations and finds its field by reflection with
        // Instance | NonPublic, which matches the internal fields; after a field rename GetField
        // returns null. Each entry also records whether the service implements or uses the port,
        // flags only the archive port as dynamic, and hashes the service type and port name into a
        // port ID.
        public static Microsoft.XLANGs.Core.PortInfo[] _portInfo = new Microsoft.XLANGs.Core.PortInfo[] {
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            BririMex.SylaZo.ErrorHandler.ErrorsPortType.Operation_RecieveError}, typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver).GetField(@"BTGErrorHandler_ErrorsPort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.implements, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver), @"BTGErrorHandler_ErrorsPort"), null),
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            BririMex.SylaZo.ErrorHandler.PortType_DynamixSend.Operation_1}, typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver).GetField(@"BTGErrorHandler_ArchiveDynmicPort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.uses, true, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver), @"BTGErrorHandler_ArchiveDynmicPort"), null),
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors.procedure}, typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver).GetField(@"BTGErrorHandler_DBInsertErrorPort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.uses, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver), @"BTGErrorHandler_DBInsertErrorPort"), null)};
        
        // Tracking locations passed to Tracker.FireEvent. In each entry the first value equals its
        // array index, the GUID names the shape the event belongs to, and the third value is the
        // index of the segment that fires it. The flag is true on entries fired with a Start event
        // and false on those fired with an End event. For example, entries 3 and 4 both name the
        // activating receive shape: segment2 fires 3 with Start|Receive before taking the message
        // and 4 with End|Receive after it. Entries 0 and 74 bracket the whole body and are fired
        // by segment1.
        public static Microsoft.XLANGs.RuntimeTypes.Location[] __eventLocations = new Microsoft.XLANGs.RuntimeTypes.Location[] {
                new Microsoft.XLANGs.RuntimeTypes.Location(0, "00000000-0000-0000-0000-000000000000", 1, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(1, "1faf0c64-57cd-4a3f-bd4a-42e3a79a96fa", 1, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(2, "00000000-0000-0000-0000-000000000000", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(3, "ca6a9015-ac86-4081-a849-cf18b163a680", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(4, "ca6a9015-ac86-4081-a849-cf18b163a680", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(5, "00000000-0000-0000-0000-000000000000", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(6, "b753edac-a087-49f2-bcde-4a55bad23ceb", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(7, "b753edac-a087-49f2-bcde-4a55bad23ceb", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(8, "dd29a6e6-6cd3-4336-923f-3bea5ec6a865", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(9, "00000000-0000-0000-0000-000000000000", 3, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(10, "a75a30b1-8651-4cf8-84be-86dc18342a9f", 3, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(11, "a75a30b1-8651-4cf8-84be-86dc18342a9f", 3, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(12, "00000000-0000-0000-0000-000000000000", 3, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(13, "8db7a76a-111c-4ccb-be6c-6992f4550c70", 4, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(14, "0aa8d45a-7fd3-4f01-a444-2d732fc387ad", 4, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(15, "0aa8d45a-7fd3-4f01-a444-2d732fc387ad", 4, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(16, "00000000-0000-0000-0000-000000000000", 4, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(17, "00000000-0000-0000-0000-000000000000", 4, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(18, "8db7a76a-111c-4ccb-be6c-6992f4550c70", 4, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(19, "dd29a6e6-6cd3-4336-923f-3bea5ec6a865", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(20, "841ed7dd-b9c2-42c9-be9b-b3aa87e88e02", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(21, "00000000-0000-0000-0000-000000000000", 5, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(22, "72c7552f-99f5-484f-9434-a887fa225dac", 5, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(23, "72c7552f-99f5-484f-9434-a887fa225dac", 5, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(24, "00000000-0000-0000-0000-000000000000", 5, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(25, "7178b8b3-80d3-4377-be98-0359f4cd80b6", 6, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(26, "9c6e0e16-aac5-47cb-94e7-29c088251fe4", 6, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(27, "9c6e0e16-aac5-47cb-94e7-29c088251fe4", 6, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(28, "00000000-0000-0000-0000-000000000000", 6, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(29, "00000000-0000-0000-0000-000000000000", 6, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(30, "7178b8b3-80d3-4377-be98-0359f4cd80b6", 6, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(31, "841ed7dd-b9c2-42c9-be9b-b3aa87e88e02", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(32, "7ffc3a6a-dc15-4ecd-a1ad-7ade80c33ecc", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(33, "00000000-0000-0000-0000-000000000000", 7, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(34, "0281cfe6-9ddd-417b-807f-598d9876b014", 7, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(35, "0281cfe6-9ddd-417b-807f-598d9876b014", 7, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(36, "00000000-0000-0000-0000-000000000000", 7, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(37, "743418cf-6a24-4615-9cca-50c9177f8772", 8, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(38, "49c93231-7e9d-4a54-9399-4f2e93a6ef41", 8, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(39, "49c93231-7e9d-4a54-9399-4f2e93a6ef41", 8, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(40, "00000000-0000-0000-0000-000000000000", 8, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(41, "00000000-0000-0000-0000-000000000000", 8, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(42, "743418cf-6a24-4615-9cca-50c9177f8772", 8, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(43, "7ffc3a6a-dc15-4ecd-a1ad-7ade80c33ecc", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(44, "5fbb41b4-1963-4897-be10-5cde1dfbc835", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(45, "5fbb41b4-1963-4897-be10-5cde1dfbc835", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(46, "307fd43c-f5c3-4daa-9448-d4cb004af4d2", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(47, "307fd43c-f5c3-4daa-9448-d4cb004af4d2", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(48, "68f1f996-7940-444d-bdd2-817b11489515", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(49, "00000000-0000-0000-0000-000000000000", 9, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(50, "8dfa8d8c-3cc3-44e6-b959-73bc931b8357", 9, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(51, "8dfa8d8c-3cc3-44e6-b959-73bc931b8357", 9, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(52, "635308d3-eef9-4cce-b72a-8e30829d137e", 10, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(53, "fd37fff4-e28f-4e48-a00a-0efe251eaf4d", 10, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(54, "fd37fff4-e28f-4e48-a00a-0efe251eaf4d", 10, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(55, "00000000-0000-0000-0000-000000000000", 10, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(56, "00000000-0000-0000-0000-000000000000", 10, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(57, "635308d3-eef9-4cce-b72a-8e30829d137e", 10, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(58, "68f1f996-7940-444d-bdd2-817b11489515", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(59, "a6041da3-b188-4f3e-b24f-05c762ea930f", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(60, "a6041da3-b188-4f3e-b24f-05c762ea930f", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(61, "67bc2dd6-2054-43fb-8bd6-bc65f0840778", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(62, "67bc2dd6-2054-43fb-8bd6-bc65f0840778", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(63, "c838f81e-40f8-413b-94ce-4e605043a40d", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(64, "c838f81e-40f8-413b-94ce-4e605043a40d", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(65, "78b2a8b9-0096-4d92-9309-e4108d86fcda", 2, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(66, "78b2a8b9-0096-4d92-9309-e4108d86fcda", 2, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(67, "7394c9d9-2840-4377-b19e-faaad6e5d8a6", 11, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(68, "3b602618-4c79-4364-9acc-e0e091533224", 11, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(69, "3b602618-4c79-4364-9acc-e0e091533224", 11, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(70, "00000000-0000-0000-0000-000000000000", 11, true),
                new Microsoft.XLANGs.RuntimeTypes.Location(71, "00000000-0000-0000-0000-000000000000", 11, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(72, "7394c9d9-2840-4377-b19e-faaad6e5d8a6", 11, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(73, "1faf0c64-57cd-4a3f-bd4a-42e3a79a96fa", 1, false),
                new Microsoft.XLANGs.RuntimeTypes.Location(74, "00000000-0000-0000-0000-000000000000", 1, false)};
        
        // Shared event kinds, selected by index in the FireEvent calls. 0 and 10 start and end the
        // body, 1 and 7 start and end a scope, and 2 starts a receive. 3 and 4 start and end an
        // expression, 5 and 6 start and end a catch, 8 starts a send and 9 starts a construct. End
        // events for receives, sends and constructs are not in this table; segment2 builds those
        // on the spot so that it can attach the messages involved and, for sends and receives, the
        // port name.
        public static Microsoft.XLANGs.RuntimeTypes.EventData[] __eventData = new Microsoft.XLANGs.RuntimeTypes.EventData[] {
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Body),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Scope),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Receive),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Expression),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Expression),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Catch),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Catch),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Scope),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Send),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Construct),
                new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Body)};
        
        // Step table for segment0: one entry per case of its switch (cases 0 to 4), giving the
        // tracking location current at that step. Steps 3 and 4, which wait for the body and then
        // finish the service, both point at location 74, the end of the body.
        public static int[] __progressLocation0 = new int[] {
                0,
                0,
                0,
                74,
                74};
        
        // Step table for segment1, with ten entries for cases 0 to 9. Steps 0 and 1 map to
        // location 0 (body start), steps 2 to 4 to location 1 (main scope start), step 5 to
        // location 73 (main scope end) and steps 6 to 9 to location 74 (body end). Each value is
        // the location that the matching case fires.
        public static int[] __progressLocation1 = new int[] {
                0,
                0,
                1,
                1,
                1,
                73,
                74,
                74,
                74,
                74};
        
        // Step table for segment2, with 61 entries for cases 0 to 60. Each value is the location
        // fired in that case or, for a case that fires nothing, the last one fired before it. For
        // example, step 24 maps to 19, the end of the MessageType scope, which case 24 fires.
        // Steps 8 to 20, the property-copying statements, all map to 7, the end of the first
        // expression's tracking. Adding a case to segment2 needs a new entry at the matching
        // position here, or later steps report the wrong location.
        public static int[] __progressLocation2 = new int[] {
                3,
                3,
                3,
                4,
                4,
                4,
                6,
                6,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                7,
                8,
                8,
                8,
                19,
                20,
                20,
                20,
                31,
                32,
                32,
                32,
                43,
                44,
                44,
                45,
                45,
                46,
                46,
                46,
                47,
                48,
                48,
                48,
                58,
                59,
                59,
                60,
                61,
                61,
                62,
                63,
                63,
                63,
                64,
                65,
                65,
                66,
                66,
                66,
                66};
        
        // Step table for segment3 (cases 0 to 7): steps 0 to 2 map to location 10, the start of
        // the MessageType expression, and steps 3 to 7 map to 11, its end.
        public static int[] __progressLocation3 = new int[] {
                10,
                10,
                10,
                11,
                11,
                11,
                11,
                11};
        
        // Step table for segment4, the MissingPropertyException handler: catch start 13,
        // expression start 14, expression end 15 and catch end 18, each covering two steps.
        public static int[] __progressLocation4 = new int[] {
                13,
                13,
                14,
                14,
                15,
                15,
                18,
                18};
        
        // Step table for segment5: location 22 until the first property read, then 23. Location
        // 23, the expression's end, is fired in case 3, between the two reads, so a failure in the
        // ReceivePortName read comes after the expression has been tracked as ended.
        public static int[] __progressLocation5 = new int[] {
                22,
                22,
                22,
                23,
                23,
                23,
                23,
                23};
        
        // Step table for segment6, the receive-details handler: catch start 25, expression start
        // 26, expression end 27 and catch end 30.
        public static int[] __progressLocation6 = new int[] {
                25,
                25,
                26,
                26,
                27,
                27,
                30,
                30};
        
        // Step table for segment7, the send-port scope body: location 34 until the first read,
        // then 35, which case 3 fires between the two reads.
        public static int[] __progressLocation7 = new int[] {
                34,
                34,
                34,
                35,
                35,
                35,
                35,
                35};
        
        // Step table for segment8, the send-port handler: catch start 37, expression start 38,
        // expression end 39 and catch end 42.
        public static int[] __progressLocation8 = new int[] {
                37,
                37,
                38,
                38,
                39,
                39,
                42,
                42};
        
        // Step table for segment9, seven entries for cases 0 to 6: location 50 before the debug
        // write, then 51.
        public static int[] __progressLocation9 = new int[] {
                50,
                50,
                50,
                51,
                51,
                51,
                51};
        
        // Step table for segment10, the logging-scope handler: catch start 52, expression start
        // 53, expression end 54 and catch end 57.
        public static int[] __progressLocation10 = new int[] {
                52,
                52,
                53,
                53,
                54,
                54,
                57,
                57};
        
        // Step table for segment11, the main scope's handler: catch start 67, expression start 68,
        // expression end 69 and catch end 72.
        public static int[] __progressLocation11 = new int[] {
                67,
                67,
                68,
                68,
                69,
                69,
                72,
                72};
        
        // Step tables indexed by segment number, so element k must belong to segment k; segment4's
        // table, for instance, is the fifth element. ProgressLocations hands this array to the
        // base class.
        public static int[][] __progressLocations = new int[][] {
                __progressLocation0,
                __progressLocation1,
                __progressLocation2,
                __progressLocation3,
                __progressLocation4,
                __progressLocation5,
                __progressLocation6,
                __progressLocation7,
                __progressLocation8,
                __progressLocation9,
                __progressLocation10,
                __progressLocation11};
        
        // One cached object wrapping a fixed GUID. Segment2 passes element 0 to GetMessageId only
        // when it waits for the insert response; the activating receive does not pass it.
        private static Microsoft.XLANGs.Core.CachedObject[] _locations = new Microsoft.XLANGs.Core.CachedObject[] {
                new Microsoft.XLANGs.Core.CachedObject(new System.Guid(@"{65FE5674-5C87-429B-B43E-B1BDA480FF1A}"))};
        
        // Runs once per process before the first instance is created and registers this type's
        // static state with the base class under _serviceId. Static field initializers run before
        // this body, so _serviceId already holds its hash here.
        static ErrorHandlerReceiver() {
            Microsoft.BizTalk.XLANGs.BTXEngine.BTXService.CacheStaticState(_serviceId);
        }
        
        // Empty method whose attribute records eHasRequestResponse, which matches the one
        // request-response exchange in the body: the insert call on the DB port. Both string
        // arrays given to the attribute are empty.
        [Microsoft.XLANGs.BaseTypes.CallCompensationAttribute(Microsoft.XLANGs.BaseTypes.EXLangSCallCompensationInfo.eHasRequestResponse, new string[] {}, new string[] {})]
        public static void __bodyProxy() {
        }
        
        // Static access to the hashed service ID; the instance ServiceId property returns the same
        // value.
        public static System.Guid UUID {
            get {
                return _serviceId;
            }
        }
        
        public override System.Guid ServiceId {
            get {
                return UUID;
            }
        }
        
        // Reads and writes the static _activationSubIds, so a value set through any instance is
        // seen by all of them. Segment0 reads element 0 and needs the array to be set before it
        // runs.
        protected override System.Guid[] ActivationSubGuids {
            get {
                return _activationSubIds;
            }
            set {
                _activationSubIds = value;
            }
        }
        
        // Hands the base class the shared _lockIdentity, so every instance of this service locks
        // the same object.
        protected override object StaleStateLock {
            get {
                return _lockIdentity;
            }
        }
        
        // True because the service starts on an activating receive, Receive_ErrorMessage, driven
        // by the static subscription on the errors port.
        protected override bool HasActivation {
            get {
                return true;
            }
        }
        
        // Setup shared by both constructors. It registers the twelve segment methods so that
        // _segments[k] runs segmentk, creates the root context, and reserves seven context slots,
        // one for each context Index from 0 to 6. Only slot 0 is filled here; segment0 fills slot
        // 1, segment1 fills slot 2, and segment2 fills slots 3 to 6 as it enters each inner scope.
        private void ConstructorHelper() {
            ErrorHandlerReceiver svc = this;
            // Each Segment pairs a segment method with three numbers. The third is the segment's
            // own position in this array. The second is the Index of the context the segment runs
            // in: segment4, the MessageType catch, runs in context 3 like segment3, and segment11,
            // the main catch, runs in context 2 like segment2. Changing the order here without the
            // context classes' InitialSegment properties would start the wrong method for a scope.
            _segments = new Microsoft.XLANGs.Core.Segment[] {
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment0), 0, 0, 0),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment1), 1, 1, 1),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment2), 1, 2, 2),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment3), 1, 3, 3),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment4), 1, 3, 4),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment5), 1, 4, 5),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment6), 1, 4, 6),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment7), 1, 5, 7),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment8), 1, 5, 8),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment9), 1, 6, 9),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment10), 1, 6, 10),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment11), 1, 2, 11)};
            _Locks = 1;
            // The root context is built first and stored in slot 0. Segment0 reads it back from
            // _stateMgrs[0] on every call; every segment takes its contexts from _stateMgrs
            // instead of keeping them in locals between calls.
            _rootContext = new __ErrorHandlerReceiver_root_0(this);
            _stateMgrs = new Microsoft.XLANGs.Core.IStateManager[7];
            _stateMgrs[0] = _rootContext;
            // FinalConstruct runs last, after _segments and _stateMgrs exist.
            this.FinalConstruct();
        }
        
        // Constructor for an instance with its own session and tracker; the base class records it
        // under the service name ErrorHandlerReceiver.
        public ErrorHandlerReceiver(System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXSession session, Microsoft.BizTalk.XLANGs.BTXEngine.BTXEvents tracker) : 
                base(instanceId, session, @"ErrorHandlerReceiver", tracker) {
            this.ConstructorHelper();
        }
        
        // Constructor for an instance attached to a parent service and identified by the parent's
        // call index. The setup is the same as in the other constructor.
        public ErrorHandlerReceiver(int callIndex, System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXService parent) : 
                base(callIndex, instanceId, parent, @"ErrorHandlerReceiver") {
            this.ConstructorHelper();
        }
        
        // Returns the module model held in _symODXML.
        public override string odXml {
            get {
                return _symODXML;
            }
        }
        
        // Always null, because no correlation types are declared.
        public override Microsoft.XLANGs.Core.CorrelationType[] CorrelationTypes {
            get {
                return _correlationTypes;
            }
        }
        
        // Reads and writes the static _convoySetIds, shared by all instances.
        public override System.Guid[] ConvoySetGuids {
            get {
                return _convoySetIds;
            }
            set {
                _convoySetIds = value;
            }
        }
        
        // Null, because the service declares no convoy sets.
        public static object[] StaticConvoySetInformation {
            get {
                return null;
            }
        }
        
        // Returns the shared _portInfo array in port order.
        public override Microsoft.XLANGs.Core.PortInfo[] PortInformation {
            get {
                return _portInfo;
            }
        }
        
        // Builds a new table on every call, keyed by each PortInfo's Name. With three distinct
        // port names it has three entries; two ports with the same name would leave only the later
        // one in the table.
        public static System.Collections.Hashtable PortsInformation {
            get {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable[_portInfo[0].Name] = _portInfo[0];
                hashtable[_portInfo[1].Name] = _portInfo[1];
                hashtable[_portInfo[2].Name] = _portInfo[2];
                return hashtable;
            }
        }
        
        // The body neither calls nor starts other services, so this list and the next two are
        // empty. This matches the empty arrays in ServiceCallTreeAttribute on the class.
        public static System.Type[] InvokedServicesTypes {
            get {
                return new System.Type[0];
            }
        }
        
        public static System.Type[] CalledServicesTypes {
            get {
                return new System.Type[0];
            }
        }
        
        public static System.Type[] ExecedServicesTypes {
            get {
                return new System.Type[0];
            }
        }
        
        // Returns the one static subscription in the same shape as StaticSubscriptionAttribute on
        // the class: the activating port's PortInfo, operation 0, the predicate groups, -1 and
        // true.
        public static object[] StaticSubscriptionsInformation {
            get {
                return new object[] {
                        new object[] {
                                _portInfo[0],
                                ((int)(0)),
                                _predicates0,
                                ((int)(-1)),
                                true}};
            }
        }
        
        // Returns the shared location table that all FireEvent calls index into.
        public override Microsoft.XLANGs.RuntimeTypes.Location[] EventLocations {
            get {
                return __eventLocations;
            }
        }
        
        // Returns the step-to-location tables, one per segment, in segment order.
        public override int[][] ProgressLocations {
            get {
                return __progressLocations;
            }
        }

        // Root segment. It creates the three ports and wraps the activation subscription, then
        // starts the body context and blocks until segment1 reports that it is done; after that it
        // commits and marks the service finished. Like every segment, it reloads its contexts from
        // _stateMgrs and switches on seg.Progress, so each call resumes at the stored step. When
        // PostProgressInc or PreProgressInc returns false, the segment returns Paused, and the
        // engine calls it again later at that step.
        public Microsoft.XLANGs.Core.StopConditions segment0(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[0];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[0]));
            // Slot 1 is still null on the first call, so this local is null until case 1 creates
            // the body context. On later calls, from case 2 onward, the cast returns the stored
            // instance.
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            __ErrorHandlerReceiver_root_0 ___ErrorHandlerReceiver_root_0 = ((__ErrorHandlerReceiver_root_0)(_stateMgrs[0]));
            switch (seg.Progress) {
                case 0:
                    // The port numbers 0, 1 and 2 must match each port's position in _portInfo,
                    // because each number pairs the port with its PortInfo entry.
                    BTGErrorHandler_ErrorsPort = new BririMex.SylaZo.ErrorHandler.ErrorsPortType(0, this);
                    BTGErrorHandler_ArchiveDynmicPort = new BririMex.SylaZo.ErrorHandler.PortType_DynamixSend(1, this);
                    BTGErrorHandler_DBInsertErrorPort = new BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors(2, this);
                    prologue.PrologueCompleted = true;
                    // Wraps the activating subscription, ActivationSubGuids[0], around the errors
                    // port and keeps the wrapper on the root context as __subWrapper0, where
                    // segment2 reads it to take the first message. ActivationSubGuids must already
                    // be set at this point, or indexing it fails.
                    ___ErrorHandlerReceiver_root_0.__subWrapper0 = new Microsoft.XLANGs.Core.SubscriptionWrapper(ActivationSubGuids[0], BTGErrorHandler_ErrorsPort, ((Microsoft.XLANGs.Core.Service)(this)));
                    if (this.PostProgressInc(seg, prologue, 1) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // If the caller asked to stop once the service is initialized, the segment
                    // returns Initialized with progress already at 1. Otherwise it falls through
                    // and creates the body context in the same call.
                    if ((Microsoft.XLANGs.Core.StopConditions.Initialized & stopOn) == 0) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Initialized;
                case 1:
                    // The body context owns the messages and variables. It is stored in slot 1 at
                    // once, so that later calls of any segment can find it through _stateMgrs.
                    __ErrorHandlerReceiver_1_refForProp = new __ErrorHandlerReceiver_1(this);
                    _stateMgrs[1] = __ErrorHandlerReceiver_1_refForProp;
                    if (this.PostProgressInc(seg, prologue, 2) == true) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 2:
                    // Starting the body context hands control to segment1. This segment then
                    // returns Blocked and resumes at case 3 once segment1 calls PredecessorDone on
                    // segment0.
                    ___ErrorHandlerReceiver_root_0.StartContext(seg, __ErrorHandlerReceiver_1_refForProp);
                    if (this.PostProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 3:
                    // The segment returns Blocked until the body context can clean up and prepare
                    // to commit; progress stays at 3, so the check is repeated on the next call.
                    if (!___ErrorHandlerReceiver_root_0.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    // Final step: run the body's Finally, report the service done, then commit the
                    // root context. The method then returns Completed.
                    __ErrorHandlerReceiver_1_refForProp.Finally();
                    ServiceDone(seg, ((Microsoft.XLANGs.Core.Context)(_stateMgrs[0])));
                    ___ErrorHandlerReceiver_root_0.OnCommit();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }

        // Body segment. It clears TheError and Cnfg, tracks the start of the body and of the main
        // scope, starts the main scope context and blocks until segment2 finishes. Then it closes
        // the three ports, ends the scope and body tracking, commits the body context and wakes
        // segment0.
        public Microsoft.XLANGs.Core.StopConditions segment1(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[1];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[1]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            __ErrorHandlerReceiver_root_0 ___ErrorHandlerReceiver_root_0 = ((__ErrorHandlerReceiver_root_0)(_stateMgrs[0]));
            switch (seg.Progress) {
                case 0:
                    // Both variables start as null. Segment2 fills them with new objects before
                    // using them, and clears each one again once its last reader has run.
                    __ErrorHandlerReceiver_1_refForProp.__TheError = null;
                    __ErrorHandlerReceiver_1_refForProp.__Cnfg = null;
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Fires location 0 with Start|Body. With a debugger attached, the segment
                    // returns InBreakpoint here instead of falling through; progress has already
                    // moved to 2, so the next call continues at case 2. Every later FireEvent step
                    // follows this pattern.
                    Tracker.FireEvent(__eventLocations[0], __eventData[0], _stateMgrs[1].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[1], __eventData[1], _stateMgrs[1].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    // The main scope context is created and stored in slot 2 at once, so segment2
                    // and segment11 can cast it from _stateMgrs[2].
                    ____scope40 = new ____scope40_2(this);
                    _stateMgrs[2] = ____scope40;
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    // Starts the main scope (segment2) and returns Blocked. The segment resumes at
                    // case 5 when segment2 calls PredecessorDone on segment1.
                    __ErrorHandlerReceiver_1_refForProp.StartContext(seg, ____scope40);
                    if (this.PostProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 5:
                    if (this.PreProgressInc(seg, prologue, 6) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Closes the ports in reverse order of creation, each only while it is still
                    // open, and nulls the field so that a repeated pass through this step skips
                    // it. After this, the instance can neither send nor receive on them.
                    if ((BTGErrorHandler_DBInsertErrorPort != null)) {
                        BTGErrorHandler_DBInsertErrorPort.Close(__ErrorHandlerReceiver_1_refForProp, seg);
                        BTGErrorHandler_DBInsertErrorPort = null;
                    }
                    if ((BTGErrorHandler_ArchiveDynmicPort != null)) {
                        BTGErrorHandler_ArchiveDynmicPort.Close(__ErrorHandlerReceiver_1_refForProp, seg);
                        BTGErrorHandler_ArchiveDynmicPort = null;
                    }
                    if ((BTGErrorHandler_ErrorsPort != null)) {
                        BTGErrorHandler_ErrorsPort.Close(__ErrorHandlerReceiver_1_refForProp, seg);
                        BTGErrorHandler_ErrorsPort = null;
                    }
                    // Location 73 with event 7, End|Scope, ends the main scope's tracking before
                    // the scope's Finally runs.
                    Tracker.FireEvent(__eventLocations[73], __eventData[7], _stateMgrs[1].TrackDataStream);
                    ____scope40.Finally();
                    if (!(base.IsDebugged)) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Location 74 with event 10, End|Body, is the last tracking event of the
                    // instance.
                    Tracker.FireEvent(__eventLocations[74], __eventData[10], _stateMgrs[1].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // The body context must be ready to commit before OnCommit in case 8; until it
                    // is, the segment returns Blocked with progress at 7.
                    if (!__ErrorHandlerReceiver_1_refForProp.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 8) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 8;
                case 8:
                    if (this.PreProgressInc(seg, prologue, 9) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    __ErrorHandlerReceiver_1_refForProp.OnCommit();
                    goto case 9;
                case 9:
                    // Marks this segment done and wakes segment0, which is blocked at case 3.
                    seg.SegmentDone();
                    _segments[0].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Main scope segment, holding the whole flow in order. It takes the activating message,
        // copies its required ErrorReport properties into TheError and loads the configuration. It
        // then runs the three property scopes in turn, computes the archive path, sends the raw
        // message there and runs the logging scope. Finally it builds ErrorReportMsg and the
        // insert request, sends the request and waits for the reply. Exceptions raised in these
        // steps go to ____scope40_2.OnError, which hands System.Exception instances to segment11.
        public Microsoft.XLANGs.Core.StopConditions segment2(Microsoft.XLANGs.Core.StopConditions stopOn) {
            // Envelope filled by GetMessageId and consumed by ReceiveMessage. The same local
            // serves both receives, the activating one in case 2 and the response in case 56, and
            // in both it is used within a single call, between the two calls that fill and consume
            // it.
            Microsoft.XLANGs.Core.Envelope dynErrors;
            Microsoft.XLANGs.Core.Segment seg = _segments[2];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[2]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            // The scope locals are null until the case that creates each scope has run in some
            // earlier or current call. Each scope is stored in its slot right after creation, so
            // that these casts find it when the segment resumes later.
            ____scope42_4 ____scope42 = ((____scope42_4)(_stateMgrs[4]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            __ErrorHandlerReceiver_root_0 ___ErrorHandlerReceiver_root_0 = ((__ErrorHandlerReceiver_root_0)(_stateMgrs[0]));
            ____scope43_5 ____scope43 = ((____scope43_5)(_stateMgrs[5]));
            ____scope41_3 ____scope41 = ((____scope41_3)(_stateMgrs[3]));
            ____scope44_6 ____scope44 = ((____scope44_6)(_stateMgrs[6]));
            switch (seg.Progress) {
                case 0:
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[3], __eventData[2], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // Returns Blocked until a message that matches the activation subscription is
                    // available; progress stays at 2, so the check repeats on the next call. On
                    // success, dynErrors holds the message to receive.
                    if (!BTGErrorHandler_ErrorsPort.GetMessageId(___ErrorHandlerReceiver_root_0.__subWrapper0.getSubscription(((Microsoft.XLANGs.Core.Service)(this))), seg, __ErrorHandlerReceiver_1_refForProp, out dynErrors)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    // Releases the reference to any earlier ErrorMsg before replacing it, so the
                    // old message's reference count is dropped. The same unref-then-replace
                    // pattern guards every message assignment in this segment.
                    if ((__ErrorHandlerReceiver_1_refForProp.__ErrorMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg);
                    }
                    // The message is created with the XmlDocument message type, referenced by the
                    // body context, and then filled from the envelope by ReceiveMessage in the
                    // main scope's context.
                    __ErrorHandlerReceiver_1_refForProp.__ErrorMsg = new BririMex.SylaZo.ErrorHandler.__messagetype_System_Xml_XmlDocument("ErrorMsg", __ErrorHandlerReceiver_1_refForProp);
                    __ErrorHandlerReceiver_1_refForProp.RefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg);
                    BTGErrorHandler_ErrorsPort.ReceiveMessage(0, dynErrors, __ErrorHandlerReceiver_1_refForProp.__ErrorMsg, null, ((Microsoft.XLANGs.Core.Context)(_stateMgrs[2])), seg);
                    if (this.PostProgressInc(seg, prologue, 3) == true) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 3:
                    if (this.PreProgressInc(seg, prologue, 4) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The end-of-receive event is built here instead of taken from __eventData, so
                    // that it can carry the received message and the port name for tracking.
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData0 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Receive);
                    eventData0.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg);
                    eventData0.PortName = "BTGErrorHandler_ErrorsPort";
                    Tracker.FireEvent(__eventLocations[4], eventData0, _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    // Default objects first, because the variables are declared with default
                    // constructors. Both are replaced later: TheError in case 9 and Cnfg in case
                    // 20.
                    __ErrorHandlerReceiver_1_refForProp.__TheError = new BririMex.SylaZo.ErrorHandler.Logic.ErrorMessage();
                    if (this.PostProgressInc(seg, prologue, 5) == true) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 5:
                    __ErrorHandlerReceiver_1_refForProp.__Cnfg = new BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration();
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[6], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // Calls IsValidModule with a fixed string literal before any property is read.
                    // Nothing here uses a value returned by the call, so only an exception thrown
                    // by it changes the flow; such an exception goes to the main scope's handler
                    // in segment11, and no later step runs.
                    BririMex.FrameWork.HelperMethods.IsValidModule(@"3C-00-3F-00-78-00-6D-00-6C-00-20-00-76-00-65-00-72-00-73-00-69-00-6F-00-6E-00-3D-00-22-00-31-00-2E-00-30-00-22-00-20-00-65-00-6E-00-63-00-6F-00-64-00-69-00-6E-00-67-00-3D-00-22-00-75-00-74-00-66-00-2D-00-31-00-36-00-22-00-3F-00-3E-00-0D-00-0A-00-3C-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-69-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-2D-00-69-00-6E-00-73-00-74-00-61-00-6E-00-63-00-65-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-64-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-47-00-65-00-6E-00-65-00-74-00-69-00-63-00-54-00-68-00-6F-00-75-00-67-00-68-00-74-00-2E-00-63-00-6F-00-6D-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-53-00-63-00-68-00-65-00-6D-00-61-00-2E-00-78-00-73-00-64-00-22-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-44-00-61-00-74-00-61-00-3E-00-43-00-50-00-54-00-43-00-32-00-4E-00-51-00-61-00-48-00-51-00-58-00-4F-00-78-00-41-00-59-00-78-00-31-00-77-00-4A-00-72-00-35-00-5A-00-59-00-2B-00-79-00-6A-00-73-00-56-00-71-00-41-00-39-00-5A-00-66-00-4E-00-6B-00-34-00-61-00-44-00-73-00-4B-00-56-00-72-00-53-00-6B-00-44-00-61-00-67-00-72-00-74-00-7A-00-50-00-59-00-35-00-6E-00-73-00-4C-00-2B-00-49-00-63-00-63-00-45-00-30-00-6B-00-75-00-36-00-35-00-4E-00-76-00-58-00-71-00-39-00-42-00-45-00-36-00-39-00-61-00-51-00-47-00-30-00-6C-00-4B-00-77-00-67-00-77-00-74-00-75-00-6D-00-65-00-4F-00-56-00-77-00-4D-00-61-00-69-00-59-00-64-00-59-00-4C-00-77-00-52-00-6F-00-6E-00-55-00-37-00-34-00-4D-00-2B-00-33-00-44-00-4E-00-75-00-2F-00-35-00-6B-00-69-00-66-00-6F-00-77-00-57-00-59-00-58-00-52-00-4A-00-46-00-75-00-4B-00-63-00-57-00-4D-00-67-00-47-00-2F-00-54-00-48-00-50-00-54-00-6D-00-76-00-65-00-53-00-6F-00-52-00-6A-00-72-00-44-00-72-00-41-00-41-00-59-00-31-00-44-00-48-00-38-00-4B-00-70-00-6E-00-35-00-55-00-69-00-65-00-45-00-62-00-4C-00-43-00-61-00-57-00-35-00-71-00-34-00-6A-00-4C-00-44-00-73-00-55-00-75-00-61-00-32-00-2F-00-7A-00-4C-00-68-00-4B-00-37-00-37-00-52-00-32-00-53-00-48-00-36-00-6A-00-2B-00-2F-00-4D-00-4D-00-64-00-45-00-38-00-76-00-31-00-46-00-48-00-6B-00-6D-00-61-00-37-00-52-00-69-00-50-00-62-00-59-00-6C-00-44-00-6D-00-64-00-4E-00-65-00-39-00-34-00-6E-00-30-00-35-00-4A-00-4B-00-63-00-62-00-51-00-64-00-57-00-6C-00-45-00-56-00-34-00-75-00-4D-00-46-00-51-00-75-00-36-00-6D-00-51-00-72-00-65-00-30-00-74-00-36-00-34-00-45-00-31-00-66-00-37-00-4B-00-41-00-72-00-41-00-4A-00-61-00-4D-00-38-00-67-00-30-00-61-00-6F-00-6E-00-4B-00-56-00-6C-00-6D-00-6F-00-74-00-50-00-52-00-49-00-78-00-47-00-2B-00-51-00-43-00-47-00-42-00-55-00-2B-00-2B-00-77-00-55-00-34-00-6F-00-31-00-67-00-46-00-35-00-36-00-71-00-71-00-4D-00-32-00-45-00-31-00-30-00-51-00-2B-00-74-00-4F-00-36-00-64-00-37-00-32-00-79-00-61-00-7A-00-63-00-2F-00-2B-00-79-00-76-00-49-00-42-00-42-00-61-00-65-00-71-00-34-00-4C-00-61-00-61-00-70-00-6A-00-34-00-33-00-54-00-5A-00-49-00-44-00-62-00-38-00-6B-00-45-00-77-00-46-00-61-00-44-00-2B-00-7A-00-45-00-5A-00-36-00-4E-00-53-00-33-00-74-00-31-00-34-00-6C-00-61-00-34-00-6B-00-59-00-71-00-5A-00-6F-00-30-00-4B-00-51-00-51-00-32-00-5A-00-65-00-37-00-6A-00-48-00-59-00-6C-00-70-00-6B-00-71-00-6F-00-52-00-4A-00-66-00-66-00-39-00-71-00-46-00-44-00-4E-00-68-00-47-00-32-00-44-00-34-00-58-00-67-00-41-00-30-00-5A-00-6A-00-35-00-33-00-33-00-67-00-54-00-73-00-35-00-41-00-79-00-6E-00-41-00-34-00-68-00-39-00-5A-00-58-00-48-00-69-00-38-00-58-00-4C-00-77-00-31-00-56-00-49-00-68-00-66-00-79-00-34-00-2B-00-31-00-79-00-65-00-33-00-32-00-53-00-69-00-6C-00-68-00-7A-00-38-00-4F-00-43-00-4C-00-62-00-50-00-45-00-34-00-37-00-4A-00-64-00-5A-00-45-00-4F-00-41-00-4A-00-4C-00-4D-00-69-00-73-00-30-00-72-00-6B-00-77-00-52-00-71-00-61-00-75-00-44-00-30-00-2B-00-6C-00-2F-00-4F-00-48-00-57-00-4C-00-75-00-4E-00-75-00-71-00-6E-00-76-00-66-00-67-00-47-00-58-00-7A-00-75-00-58-00-63-00-43-00-34-00-5A-00-79-00-58-00-48-00-41-00-4B-00-6B-00-48-00-56-00-32-00-44-00-53-00-57-00-71-00-41-00-47-00-35-00-76-00-6D-00-30-00-32-00-68-00-41-00-62-00-71-00-76-00-47-00-70-00-45-00-55-00-4E-00-69-00-77-00-78-00-59-00-48-00-38-00-76-00-6B-00-74-00-68-00-35-00-2B-00-73-00-6B-00-33-00-41-00-4B-00-41-00-2B-00-52-00-73-00-4B-00-50-00-39-00-6F-00-3C-00-2F-00-44-00-61-00-74-00-61-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-75-00-72-00-63-00-7A-00-77-00-66-00-31-00-6B-00-2B-00-4E-00-6C-00-62-00-62-00-59-00-42-00-4A-00-58-00-72-00-6B-00-48-00-49-00-66-00-51-00-74-00-75-00-6B-00-36-00-64-00-70-00-2F-00-57-00-64-00-3C-00-2F-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-46-00-6B-00-51-00-63-00-6D-00-56-00-69-00-39-00-4A-00-2B-00-38-00-3D-00-3C-00-2F-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-3C-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-3E-00");
                    if (this.PostProgressInc(seg, prologue, 8) == true) {
                        goto case 8;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 8:
                    if (this.PreProgressInc(seg, prologue, 9) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[7], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 9;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 9:
                    // A second new ErrorMessage replaces the default one from case 4 before any
                    // field is set, so the fields below are always written into a fresh object.
                    __ErrorHandlerReceiver_1_refForProp.__TheError = new BririMex.SylaZo.ErrorHandler.Logic.ErrorMessage();
                    if (this.PostProgressInc(seg, prologue, 10) == true) {
                        goto case 10;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 10:
                    // GetPropertyValueThrows reads the promoted ErrorReport.ErrorType. The
                    // activation predicate admits only messages in which this property exists, so
                    // this is the one read in this segment whose presence is known in advance. The
                    // cast assumes the value is a string.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ErrorType = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.ErrorType))));
                    if (this.PostProgressInc(seg, prologue, 11) == true) {
                        goto case 11;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 11:
                    System.Diagnostics.Trace.WriteLine(("ErrorType = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ErrorType));
                    if (this.PostProgressInc(seg, prologue, 12) == true) {
                        goto case 12;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 12:
                    // Description, FailureCode and RoutingFailureReportID are read with no handler
                    // in this segment. If one of these reads fails, control goes to segment11, and
                    // none of the later steps, including the archive send and the insert, runs for
                    // that message.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.Description = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.Description))));
                    if (this.PostProgressInc(seg, prologue, 13) == true) {
                        goto case 13;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 13:
                    System.Diagnostics.Trace.WriteLine(("TheError.Error.Description = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.Description));
                    if (this.PostProgressInc(seg, prologue, 14) == true) {
                        goto case 14;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 14:
                    // FailureCategory is not read from the message: every record built by this
                    // service gets the value 20.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.FailureCategory = 20;
                    if (this.PostProgressInc(seg, prologue, 15) == true) {
                        goto case 15;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 15:
                    // The trace line converts the category with ToString; with the value set above
                    // it reads "FailureCategory = 20".
                    System.Diagnostics.Trace.WriteLine(("FailureCategory = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.FailureCategory.ToString()));
                    if (this.PostProgressInc(seg, prologue, 16) == true) {
                        goto case 16;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 16:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.FailureCode = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.FailureCode))));
                    if (this.PostProgressInc(seg, prologue, 17) == true) {
                        goto case 17;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 17:
                    System.Diagnostics.Trace.WriteLine(("FailureCode = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.FailureCode));
                    if (this.PostProgressInc(seg, prologue, 18) == true) {
                        goto case 18;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 18:
                    // The last required property; next comes the configuration, then the scopes
                    // for the optional properties.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.RoutingFailureReportID = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.RoutingFailureReportID))));
                    if (this.PostProgressInc(seg, prologue, 19) == true) {
                        goto case 19;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 19:
                    System.Diagnostics.Trace.WriteLine(("RoutingFailureReportID = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.RoutingFailureReportID));
                    if (this.PostProgressInc(seg, prologue, 20) == true) {
                        goto case 20;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 20:
                    // Read Configuration
                    __ErrorHandlerReceiver_1_refForProp.__Cnfg = BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration.Load();
                    if (this.PostProgressInc(seg, prologue, 21) == true) {
                        goto case 21;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 21:
                    if (this.PreProgressInc(seg, prologue, 22) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[8], __eventData[1], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 22;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 22:
                    // The MessageType scope context is created and stored in slot 3 before it is
                    // started, so segment3 and segment4 can find it.
                    ____scope41 = new ____scope41_3(this);
                    _stateMgrs[3] = ____scope41;
                    if (this.PostProgressInc(seg, prologue, 23) == true) {
                        goto case 23;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 23:
                    // Starts the MessageType scope (segment3) and returns Blocked. This segment
                    // resumes at case 24 once that scope is finished.
                    ____scope40.StartContext(seg, ____scope41);
                    if (this.PostProgressInc(seg, prologue, 24) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 24:
                    if (this.PreProgressInc(seg, prologue, 25) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[19], __eventData[7], _stateMgrs[2].TrackDataStream);
                    // Location 19 ends the MessageType scope's tracking before its Finally runs;
                    // the next two scopes follow the same start, block and Finally pattern.
                    ____scope41.Finally();
                    if (!(base.IsDebugged)) {
                        goto case 25;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 25:
                    if (this.PreProgressInc(seg, prologue, 26) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[20], __eventData[1], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 26;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 26:
                    // The receive-details scope context goes into slot 4; starting it in case 27
                    // runs segment5, and this segment resumes at case 28.
                    ____scope42 = new ____scope42_4(this);
                    _stateMgrs[4] = ____scope42;
                    if (this.PostProgressInc(seg, prologue, 27) == true) {
                        goto case 27;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 27:
                    ____scope40.StartContext(seg, ____scope42);
                    if (this.PostProgressInc(seg, prologue, 28) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 28:
                    if (this.PreProgressInc(seg, prologue, 29) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[31], __eventData[7], _stateMgrs[2].TrackDataStream);
                    ____scope42.Finally();
                    if (!(base.IsDebugged)) {
                        goto case 29;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 29:
                    if (this.PreProgressInc(seg, prologue, 30) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[32], __eventData[1], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 30;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 30:
                    // The send-port scope context goes into slot 5; starting it in case 31 runs
                    // segment7, and this segment resumes at case 32.
                    ____scope43 = new ____scope43_5(this);
                    _stateMgrs[5] = ____scope43;
                    if (this.PostProgressInc(seg, prologue, 31) == true) {
                        goto case 31;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 31:
                    ____scope40.StartContext(seg, ____scope43);
                    if (this.PostProgressInc(seg, prologue, 32) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 32:
                    if (this.PreProgressInc(seg, prologue, 33) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[43], __eventData[7], _stateMgrs[2].TrackDataStream);
                    ____scope43.Finally();
                    if (!(base.IsDebugged)) {
                        goto case 33;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 33:
                    if (this.PreProgressInc(seg, prologue, 34) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[44], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 34;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 34:
                    // Builds the archive file path from the configured folder and the message's
                    // BTS.MessageID plus ".bad". With ArchivePath "D:\Archive" and MessageID "abc"
                    // the result is "D:\Archive\abc.bad". Path.Combine throws on a null argument,
                    // so a missing ArchivePath or MessageID ends in segment11 before anything is
                    // archived.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ArchivePath = System.IO.Path.Combine(__ErrorHandlerReceiver_1_refForProp.__Cnfg.ArchivePath, ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(BTS.MessageID)))) + ".bad");
                    // Cnfg is released here because no later step reads it.
                    if ((__ErrorHandlerReceiver_1_refForProp != null)) {
                        __ErrorHandlerReceiver_1_refForProp.__Cnfg = null;
                    }
                    if (this.PostProgressInc(seg, prologue, 35) == true) {
                        goto case 35;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 35:
                    if (this.PreProgressInc(seg, prologue, 36) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[45], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 36;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 36:
                    BTGErrorHandler_ArchiveDynmicPort.SetPropertyValue(typeof(Microsoft.XLANGs.BaseTypes.Address), "file://" + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ArchivePath);
                    if (this.PostProgressInc(seg, prologue, 37) == true) {
                        goto case 37;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 37:
                    if (this.PreProgressInc(seg, prologue, 38) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[46], __eventData[8], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 38;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 38:
                    // The main scope must be ready for a pending commit before the send. Until it
                    // is, the segment returns Blocked and retries this step on the next call.
                    if (!____scope40.PrepareToPendingCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 39) == true) {
                        goto case 39;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 39:
                    if (this.PreProgressInc(seg, prologue, 40) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Sends the received ErrorMsg unchanged on the archive port, in the main
                    // scope's context. Case 39 passed 40 to PreProgressInc before the send; when
                    // the caller stops on outgoing requests, the segment returns OutgoingRqst, and
                    // the work after the send continues in case 40.
                    BTGErrorHandler_ArchiveDynmicPort.SendMessage(0, __ErrorHandlerReceiver_1_refForProp.__ErrorMsg, null, null, ____scope40, seg, Microsoft.XLANGs.Core.ActivityFlags.None);
                    if ((Microsoft.XLANGs.Core.StopConditions.OutgoingRqst & stopOn) == 0) {
                        goto case 40;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.OutgoingRqst;
                case 40:
                    if (this.PreProgressInc(seg, prologue, 41) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData1 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Send);
                    eventData1.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg);
                    eventData1.PortName = "BTGErrorHandler_ArchiveDynmicPort";
                    Tracker.FireEvent(__eventLocations[47], eventData1, _stateMgrs[2].TrackDataStream);
                    // ErrorMsg is not needed after the archive send, so its reference is dropped
                    // and the field cleared. Every later step works from TheError instead.
                    if ((__ErrorHandlerReceiver_1_refForProp != null) && (__ErrorHandlerReceiver_1_refForProp.__ErrorMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg);
                        __ErrorHandlerReceiver_1_refForProp.__ErrorMsg = null;
                    }
                    if (!(base.IsDebugged)) {
                        goto case 41;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 41:
                    if (this.PreProgressInc(seg, prologue, 42) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[48], __eventData[1], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 42;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 42:
                    // The logging scope context goes into slot 6; starting it in case 43 runs
                    // segment9, and this segment resumes at case 44.
                    ____scope44 = new ____scope44_6(this);
                    _stateMgrs[6] = ____scope44;
                    if (this.PostProgressInc(seg, prologue, 43) == true) {
                        goto case 43;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 43:
                    ____scope40.StartContext(seg, ____scope44);
                    if (this.PostProgressInc(seg, prologue, 44) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 44:
                    if (this.PreProgressInc(seg, prologue, 45) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[58], __eventData[7], _stateMgrs[2].TrackDataStream);
                    ____scope44.Finally();
                    if (!(base.IsDebugged)) {
                        goto case 45;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 45:
                    if (this.PreProgressInc(seg, prologue, 46) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[59], __eventData[9], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 46;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 46:
                    // Builds ErrorReportMsg by loading the XML returned by TheError.ToXML into its
                    // single part. The message therefore holds whatever TheError contains after
                    // the property scopes and the logging scope, including any blank or
                    // "Undefined" values written by their handlers.
                    BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_GTErrorSchema errorReportMsg = new BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_GTErrorSchema("ErrorReportMsg", __ErrorHandlerReceiver_1_refForProp);
                    errorReportMsg.part.LoadFrom(__ErrorHandlerReceiver_1_refForProp.__TheError.ToXML());
                    System.Diagnostics.Debug.WriteLine(__ErrorHandlerReceiver_1_refForProp.__TheError.ToString());
                    // TheError is cleared after ToXML and ToString, its last readers; the data now
                    // lives in ErrorReportMsg.
                    if ((__ErrorHandlerReceiver_1_refForProp != null)) {
                        __ErrorHandlerReceiver_1_refForProp.__TheError = null;
                    }
                    if ((__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg);
                    }
                    __ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg = errorReportMsg;
                    __ErrorHandlerReceiver_1_refForProp.RefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg);
                    __ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg.ConstructionCompleteEvent(false);
                    if (this.PostProgressInc(seg, prologue, 47) == true) {
                        goto case 47;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 47:
                    if (this.PreProgressInc(seg, prologue, 48) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData2 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Construct);
                    eventData2.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg);
                    Tracker.FireEvent(__eventLocations[60], eventData2, _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 48;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 48:
                    if (this.PreProgressInc(seg, prologue, 49) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[61], __eventData[9], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 49;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 49:
                    BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest insertRequestMsg = new BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest("InsertErrorRequestMsg", __ErrorHandlerReceiver_1_refForProp);
                    // Maps ErrorReportMsg's part into the parameters part of a new insert request,
                    // using the ErrorToInsertErrorTrans map. In this call the output array comes
                    // first and the input array second.
                    ApplyTransform(typeof(BririMex.SylaZo.ErrorHandler.ErrorToInsertErrorTrans), new object[] {
                                insertRequestMsg.parameters}, new object[] {
                                __ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg.part});
                    if ((__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg);
                    }
                    __ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg = insertRequestMsg;
                    __ErrorHandlerReceiver_1_refForProp.RefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg);
                    __ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg.ConstructionCompleteEvent(true);
                    if (this.PostProgressInc(seg, prologue, 50) == true) {
                        goto case 50;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 50:
                    if (this.PreProgressInc(seg, prologue, 51) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData3 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Construct);
                    eventData3.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg);
                    eventData3.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg);
                    Tracker.FireEvent(__eventLocations[62], eventData3, _stateMgrs[2].TrackDataStream);
                    // ErrorReportMsg was needed only as the map's input, so it is released once
                    // the construct has been tracked with both messages.
                    if ((__ErrorHandlerReceiver_1_refForProp != null) && (__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg);
                        __ErrorHandlerReceiver_1_refForProp.__ErrorReportMsg = null;
                    }
                    if (!(base.IsDebugged)) {
                        goto case 51;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 51:
                    if (this.PreProgressInc(seg, prologue, 52) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[63], __eventData[8], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 52;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 52:
                    // As before the archive send, the main scope must be ready for a pending
                    // commit before the request goes out; until then the segment returns Blocked.
                    if (!____scope40.PrepareToPendingCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 53) == true) {
                        goto case 53;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 53:
                    if (this.PreProgressInc(seg, prologue, 54) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Sends the insert request and, through the out parameter, receives a
                    // subscription wrapper for the matching response. The wrapper is stored on the
                    // root context as __subWrapper1, so it remains available when case 56 reads it
                    // in a later call.
                    BTGErrorHandler_DBInsertErrorPort.SendMessage(0, __ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg, null, null, out ___ErrorHandlerReceiver_root_0.__subWrapper1, ____scope40, seg);
                    if ((Microsoft.XLANGs.Core.StopConditions.OutgoingRqst & stopOn) == 0) {
                        goto case 54;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.OutgoingRqst;
                case 54:
                    if (this.PreProgressInc(seg, prologue, 55) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData4 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Send);
                    eventData4.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg);
                    eventData4.PortName = "BTGErrorHandler_DBInsertErrorPort";
                    Tracker.FireEvent(__eventLocations[64], eventData4, _stateMgrs[2].TrackDataStream);
                    // The request is released once its send has been tracked; the response arrives
                    // through the subscription, not through this message.
                    if ((__ErrorHandlerReceiver_1_refForProp != null) && (__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg);
                        __ErrorHandlerReceiver_1_refForProp.__InsertErrorRequestMsg = null;
                    }
                    if (!(base.IsDebugged)) {
                        goto case 55;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 55:
                    if (this.PreProgressInc(seg, prologue, 56) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[65], __eventData[2], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 56;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 56:
                    // Returns Blocked until the response for __subWrapper1 arrives. _locations[0]
                    // is passed only on this receive.
                    if (!BTGErrorHandler_DBInsertErrorPort.GetMessageId(___ErrorHandlerReceiver_root_0.__subWrapper1.getSubscription(((Microsoft.XLANGs.Core.Service)(this))), seg, __ErrorHandlerReceiver_1_refForProp, out dynErrors, _locations[0])) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    // The response subscription is destroyed as soon as the message id is
                    // obtained, since one response is expected for the one request, and the field
                    // is nulled so it cannot be destroyed twice.
                    if ((___ErrorHandlerReceiver_root_0 != null) && (___ErrorHandlerReceiver_root_0.__subWrapper1 != null)) {
                        ___ErrorHandlerReceiver_root_0.__subWrapper1.Destroy(((Microsoft.XLANGs.Core.Service)(this)), ___ErrorHandlerReceiver_root_0);
                        ___ErrorHandlerReceiver_root_0.__subWrapper1 = null;
                    }
                    if ((__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg);
                    }
                    __ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg = new BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse("InsertErrorResponseMsg", __ErrorHandlerReceiver_1_refForProp);
                    __ErrorHandlerReceiver_1_refForProp.RefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg);
                    // The response is received into a new InsertErrorResponseMsg. No later step
                    // reads its content; case 57 releases it right after tracking it.
                    BTGErrorHandler_DBInsertErrorPort.ReceiveMessage(0, dynErrors, __ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg, null, ((Microsoft.XLANGs.Core.Context)(_stateMgrs[2])), seg);
                    if (this.PostProgressInc(seg, prologue, 57) == true) {
                        goto case 57;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 57:
                    if (this.PreProgressInc(seg, prologue, 58) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Microsoft.XLANGs.RuntimeTypes.EventData eventData5 = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Receive);
                    eventData5.Messages.Add(__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg);
                    eventData5.PortName = "BTGErrorHandler_DBInsertErrorPort";
                    Tracker.FireEvent(__eventLocations[66], eventData5, _stateMgrs[2].TrackDataStream);
                    if ((__ErrorHandlerReceiver_1_refForProp != null) && (__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg != null)) {
                        __ErrorHandlerReceiver_1_refForProp.UnrefMessage(__ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg);
                        __ErrorHandlerReceiver_1_refForProp.__InsertErrorResponseMsg = null;
                    }
                    if (!(base.IsDebugged)) {
                        goto case 58;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 58:
                    // The main scope must be ready to commit before OnCommit in case 59; until it
                    // is, the segment returns Blocked with progress at 58.
                    if (!____scope40.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 59) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 59;
                case 59:
                    if (this.PreProgressInc(seg, prologue, 60) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    ____scope40.OnCommit();
                    goto case 60;
                case 60:
                    // Marks the main scope's segment done and wakes segment1, which is blocked at
                    // case 4 and continues at case 5.
                    seg.SegmentDone();
                    _segments[1].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // MessageType scope body: copies ErrorReport.MessageType into TheError and traces it. A
        // MissingPropertyException from the read goes through ____scope41_3.OnError to segment4,
        // which writes "Undefined" instead; this scope does not handle any other exception.
        public Microsoft.XLANGs.Core.StopConditions segment3(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[3];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[3]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            ____scope41_3 ____scope41 = ((____scope41_3)(_stateMgrs[3]));
            switch (seg.Progress) {
                case 0:
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[10], __eventData[3], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // Unlike the required properties in segment2, this read sits in its own scope,
                    // so the one exception type it filters for does not end the whole flow.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.MessageType = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.MessageType))));
                    if (this.PostProgressInc(seg, prologue, 3) == true) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 3:
                    if (this.PreProgressInc(seg, prologue, 4) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[11], __eventData[4], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    System.Diagnostics.Trace.WriteLine(("MessageType = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.MessageType));
                    if (this.PostProgressInc(seg, prologue, 5) == true) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 5:
                    // The scope must be ready to commit before its OnCommit in case 6; until then
                    // the segment returns Blocked.
                    if (!____scope41.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 6) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 6;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    ____scope41.OnCommit();
                    goto case 7;
                case 7:
                    // Wakes segment2, which resumes at case 24.
                    seg.SegmentDone();
                    _segments[2].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Catch handler for the MessageType scope, entered when the read in segment3 raised
        // MissingPropertyException. It records the catch for tracking, sets MessageType to
        // "Undefined" and traces it. The 3 passed to OnBeginCatchHandler and OnEndCatchHandler is
        // the Index of ____scope41_3.
        public Microsoft.XLANGs.Core.StopConditions segment4(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[4];
            // The handler runs in the scope's own context, slot 3, as given by the second number
            // of its Segment entry.
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[3]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope41_3 ____scope41 = ((____scope41_3)(_stateMgrs[3]));
            switch (seg.Progress) {
                case 0:
                    OnBeginCatchHandler(3);
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[13], __eventData[5], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[14], __eventData[3], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    // Example: a message without ErrorReport.MessageType reaches ErrorReportMsg
                    // with MessageType "Undefined", and the flow goes on to the receive-details
                    // scope.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.MessageType = "Undefined";
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    if (this.PreProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[15], __eventData[4], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    System.Diagnostics.Trace.WriteLine(("MessageType = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.MessageType));
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[18], __eventData[6], _stateMgrs[3].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // Drops the stored exception before ending the handler, so the context no
                    // longer holds it.
                    ____scope41.__exv__ = null;
                    OnEndCatchHandler(3, seg);
                    seg.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Receive-details scope body: copies ErrorReport.InboundTransportLocation and
        // ErrorReport.ReceivePortName into TheError. Any error here is passed by
        // ____scope42_4.OnError to segment6, which blanks both fields.
        public Microsoft.XLANGs.Core.StopConditions segment5(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[5];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[4]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope42_4 ____scope42 = ((____scope42_4)(_stateMgrs[4]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            switch (seg.Progress) {
                case 0:
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[22], __eventData[3], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // The first of the two reads; its end event in case 3 is fired before the
                    // second read runs.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.InboundTransportLocation = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.InboundTransportLocation))));
                    if (this.PostProgressInc(seg, prologue, 3) == true) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 3:
                    if (this.PreProgressInc(seg, prologue, 4) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[23], __eventData[4], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    // If this read fails after the first one succeeded, the handler in segment6
                    // still blanks both fields.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ReceivePortName = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.ReceivePortName))));
                    if (this.PostProgressInc(seg, prologue, 5) == true) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 5:
                    // The scope must be ready to commit before its OnCommit in case 6; until then
                    // the segment returns Blocked.
                    if (!____scope42.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 6) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 6;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    ____scope42.OnCommit();
                    goto case 7;
                case 7:
                    seg.SegmentDone();
                    // Wakes segment2, which resumes at case 28.
                    _segments[2].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Handler for the receive-details scope: sets InboundTransportLocation and ReceivePortName
        // to empty strings. Because it blanks both, a message that has InboundTransportLocation
        // but lacks ReceivePortName also loses the value already copied in segment5. The 4 passed
        // to the catch calls is the Index of ____scope42_4.
        public Microsoft.XLANGs.Core.StopConditions segment6(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[6];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[4]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope42_4 ____scope42 = ((____scope42_4)(_stateMgrs[4]));
            switch (seg.Progress) {
                case 0:
                    OnBeginCatchHandler(4);
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[25], __eventData[5], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[26], __eventData[3], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.InboundTransportLocation = string.Empty;
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    if (this.PreProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[27], __eventData[4], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ReceivePortName = string.Empty;
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[30], __eventData[6], _stateMgrs[4].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // ____scope42_4 has no exception field, so, unlike segment4, there is nothing
                    // to clear before the handler ends.
                    OnEndCatchHandler(4, seg);
                    seg.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Send-port scope body: copies ErrorReport.OutboundTransportLocation and
        // ErrorReport.SendPortName into TheError. Any error is passed by ____scope43_5.OnError to
        // segment8, which blanks both fields.
        public Microsoft.XLANGs.Core.StopConditions segment7(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[7];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[5]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            ____scope43_5 ____scope43 = ((____scope43_5)(_stateMgrs[5]));
            switch (seg.Progress) {
                case 0:
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[34], __eventData[3], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // First read; the end event in case 3 is fired before SendPortName is read.
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.OutboundTransportLocation = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.OutboundTransportLocation))));
                    if (this.PostProgressInc(seg, prologue, 3) == true) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 3:
                    if (this.PreProgressInc(seg, prologue, 4) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[35], __eventData[4], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.SendPortName = ((string)(__ErrorHandlerReceiver_1_refForProp.__ErrorMsg.GetPropertyValueThrows(typeof(ErrorReport.SendPortName))));
                    if (this.PostProgressInc(seg, prologue, 5) == true) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 5:
                    // The scope must be ready to commit before its OnCommit in case 6; until then
                    // the segment returns Blocked.
                    if (!____scope43.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 6) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 6;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    ____scope43.OnCommit();
                    goto case 7;
                case 7:
                    seg.SegmentDone();
                    // Wakes segment2, which resumes at case 32.
                    _segments[2].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Handler for the send-port scope: sets OutboundTransportLocation and SendPortName to
        // empty strings. As in segment6, a value copied before the failing read is overwritten
        // with an empty string. The 5 passed to the catch calls is the Index of ____scope43_5.
        public Microsoft.XLANGs.Core.StopConditions segment8(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[8];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[5]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope43_5 ____scope43 = ((____scope43_5)(_stateMgrs[5]));
            switch (seg.Progress) {
                case 0:
                    OnBeginCatchHandler(5);
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[37], __eventData[5], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[38], __eventData[3], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.OutboundTransportLocation = string.Empty;
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    if (this.PreProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[39], __eventData[4], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.SendPortName = string.Empty;
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[42], __eventData[6], _stateMgrs[5].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // ____scope43_5 keeps no exception object, so the handler ends without
                    // clearing anything.
                    OnEndCatchHandler(5, seg);
                    seg.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Logging scope body: writes the archive path computed in segment2 case 34 to the debug
        // output. ____scope44_6.OnError passes any System.Exception raised here to segment10.
        public Microsoft.XLANGs.Core.StopConditions segment9(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[9];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[6]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            ____scope44_6 ____scope44 = ((____scope44_6)(_stateMgrs[6]));
            switch (seg.Progress) {
                case 0:
                    prologue.PrologueCompleted = true;
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[50], __eventData[3], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // This call compiles only because DEBUG is defined at the top of the file; the
                    // string is built from ArchivePath before it is written.
                    System.Diagnostics.Debug.WriteLine(("OutFileName = " + __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ArchivePath.ToString()));
                    if (this.PostProgressInc(seg, prologue, 3) == true) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 3:
                    if (this.PreProgressInc(seg, prologue, 4) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[51], __eventData[4], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    // The scope must be ready to commit before its OnCommit in case 5; until then
                    // the segment returns Blocked.
                    if (!____scope44.CleanupAndPrepareToCommit(seg)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if (this.PostProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 5;
                case 5:
                    if (this.PreProgressInc(seg, prologue, 6) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    ____scope44.OnCommit();
                    goto case 6;
                case 6:
                    seg.SegmentDone();
                    // Wakes segment2, which resumes at case 44.
                    _segments[2].PredecessorDone(((Microsoft.XLANGs.Core.Service)(this)));
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Handler for the logging scope. It sets ArchivePath to an empty string, then writes the
        // exception to the debug output and clears it. The archive send in segment2 has already
        // happened by then, so ErrorReportMsg, built afterwards, carries no archive path even
        // though the file was sent.
        public Microsoft.XLANGs.Core.StopConditions segment10(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[10];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[6]));
            __ErrorHandlerReceiver_1 __ErrorHandlerReceiver_1_refForProp = ((__ErrorHandlerReceiver_1)(_stateMgrs[1]));
            ____scope44_6 ____scope44 = ((____scope44_6)(_stateMgrs[6]));
            switch (seg.Progress) {
                case 0:
                    OnBeginCatchHandler(6);
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[52], __eventData[5], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[53], __eventData[3], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    __ErrorHandlerReceiver_1_refForProp.__TheError.Error.ArchivePath = System.String.Empty;
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    if (this.PreProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[54], __eventData[4], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    // __vexcxp_0 casts the stored exception for the debug line; setting it to null
                    // writes the same __exv__ field that case 7 clears again.
                    System.Diagnostics.Debug.WriteLine(("could not assign the messgae: \n" + ____scope44.__vexcxp_0.ToString()));
                    if ((____scope44 != null)) {
                        ____scope44.__vexcxp_0 = null;
                    }
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[57], __eventData[6], _stateMgrs[6].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    ____scope44.__exv__ = null;
                    OnEndCatchHandler(6, seg);
                    seg.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Handler for the main scope, reached for any System.Exception raised in segment2's steps.
        // It writes the exception to the debug output, passes it to ExceptionManager.Publish and
        // clears it. It runs in context 2, and the 2 given to the catch calls is that scope's
        // Index. The main-scope steps after the failing one do not run: for example, a failure
        // while reading Description means no archive file and no insert.
        public Microsoft.XLANGs.Core.StopConditions segment11(Microsoft.XLANGs.Core.StopConditions stopOn) {
            Microsoft.XLANGs.Core.Segment seg = _segments[11];
            Microsoft.XLANGs.Core.Context prologue = ((Microsoft.XLANGs.Core.Context)(_stateMgrs[2]));
            ____scope40_2 ____scope40 = ((____scope40_2)(_stateMgrs[2]));
            switch (seg.Progress) {
                case 0:
                    OnBeginCatchHandler(2);
                    if (this.PostProgressInc(seg, prologue, 1) == true) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 1:
                    if (this.PreProgressInc(seg, prologue, 2) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[67], __eventData[5], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if (this.PreProgressInc(seg, prologue, 3) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[68], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    // Reads the exception through __excp_0, which casts the __exv__ value stored
                    // by ____scope40_2.OnError.
                    System.Diagnostics.Debug.WriteLine(("Exception Thrown" + ____scope40.__excp_0.ToString()));
                    if (this.PostProgressInc(seg, prologue, 4) == true) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 4:
                    if (this.PreProgressInc(seg, prologue, 5) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[69], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    // The exception is published before being cleared; clearing __excp_0 writes
                    // __exv__, which case 7 clears again.
                    BririMex.FrameWork.ExceptionManagement.ExceptionManager.Publish(____scope40.__excp_0);
                    if ((____scope40 != null)) {
                        ____scope40.__excp_0 = null;
                    }
                    if (this.PostProgressInc(seg, prologue, 6) == true) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Paused;
                case 6:
                    if (this.PreProgressInc(seg, prologue, 7) == false) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    Tracker.FireEvent(__eventLocations[72], __eventData[6], _stateMgrs[2].TrackDataStream);
                    if (!(base.IsDebugged)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    ____scope40.__exv__ = null;
                    OnEndCatchHandler(2, seg);
                    seg.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }

        // --------------------------------------------------------
        // Contexts where the handlers/finally are defined
        // --------------------------------------------------------
        [System.Serializable()]
        public class __ErrorHandlerReceiver_root_0 : Microsoft.XLANGs.Core.ServiceContext {
            
            /// <summary>
            /// Root context (Index 0, slot 0). It holds the two subscription wrappers that have to
            /// last across several segment calls. __subWrapper0 wraps the activating subscription
            /// made in segment0 and is read by segment2 in case 2 to take the first message.
            /// </summary>
            internal Microsoft.XLANGs.Core.SubscriptionWrapper __subWrapper0;
            
            /// <summary>
            /// The insert-response subscription returned by the send in segment2 case 53; case 56
            /// destroys it and sets this field to null once the response id is obtained.
            /// </summary>
            internal Microsoft.XLANGs.Core.SubscriptionWrapper __subWrapper1;
            
            /// <summary>
            /// Named after the service, as is the body context.
            /// </summary>
            public __ErrorHandlerReceiver_root_0(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerReceiver") {
            }

            /// <summary>
            /// Index 0, which matches slot 0 in _stateMgrs.
            /// </summary>
            public override int Index {
                get {
                    return 0;
                }
            }

            /// <summary>
            /// Both the first and the last segment of this context are segment0, which creates the
            /// body context and finishes the service.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[0];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[0];
                }
            }

            /// <summary>
            /// -1, as in every context in this file: the service defines no compensation segment.
            /// </summary>
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// No handler at the root: it runs Finally and returns false, like the body context.
            /// </summary>
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
        
        // Body context (Index 1, slot 1) that owns the service's messages and variables. Segments
        // read and write them through the cast of _stateMgrs[1] and use its RefMessage and
        // UnrefMessage to keep message reference counts. It is marked Serializable like the other
        // contexts, so its field values can be serialized with the instance.
        [System.Serializable()]
        public class __ErrorHandlerReceiver_1 : Microsoft.XLANGs.Core.ExceptionHandlingContext {

            /// <summary>
            /// The received error message, typed as XmlDocument. It is released after the archive
            /// send in segment2 case 40.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"ErrorMsg")]
            public BririMex.SylaZo.ErrorHandler.__messagetype_System_Xml_XmlDocument __ErrorMsg;

            /// <summary>
            /// The insert request, built by the transform in segment2 case 49 and released after
            /// its send in case 54.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"InsertErrorRequestMsg")]
            internal BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest __InsertErrorRequestMsg;

            /// <summary>
            /// The insert reply, received in segment2 case 56 and released in case 57 without being
            /// read.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"InsertErrorResponseMsg")]
            internal BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse __InsertErrorResponseMsg;

            /// <summary>
            /// Working error record. Segment2 fills it, segments 3 to 10 add to it, and segment2
            /// case 46 turns it into ErrorReportMsg and then sets it to null.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"TheError")]
            internal BririMex.SylaZo.ErrorHandler.Logic.ErrorMessage __TheError;

            /// <summary>
            /// Configuration, loaded in segment2 case 20 and set to null right after its
            /// ArchivePath is used in case 34.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"Cnfg")]
            internal BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration __Cnfg;

            /// <summary>
            /// The error report built from TheError in segment2 case 46; it is the map's input in
            /// case 49 and is released in case 50.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute(@"ErrorReportMsg")]
            public BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_GTErrorSchema __ErrorReportMsg;
            
            public __ErrorHandlerReceiver_1(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerReceiver") {
            }

            /// <summary>
            /// Index 1, which matches slot 1 and the second number of the Segment entries for
            /// segments 1 to 10.
            /// </summary>
            public override int Index {
                get {
                    return 1;
                }
            }

            /// <summary>
            /// Returns true; the main scope context returns true as well, while the four inner
            /// scope contexts do not override this property.
            /// </summary>
            public override bool CombineParentCommit {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Segment1 is both the first and the last segment of the body.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[1];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[1];
                }
            }

            /// <summary>
            /// No compensation segment.
            /// </summary>
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// No handler for the body itself: it runs Finally and returns false.
            /// </summary>
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
        
        // Main scope context (Index 2, slot 2): its body is segment2 and its catch handler is
        // segment11.
        [System.Serializable()]
        public class ____scope40_2 : Microsoft.XLANGs.Core.ExceptionHandlingContext {
            
            /// <summary>
            /// Exception stored by OnError for the handler, read through __excp_0 and cleared by
            /// segment11.
            /// </summary>
            internal object __exv__;

            public ____scope40_2(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "??__scope40") {
            }

            /// <summary>
            /// Index 2, the number segment11 passes to OnBeginCatchHandler and OnEndCatchHandler.
            /// </summary>
            public override int Index {
                get {
                    return 2;
                }
            }

            public override bool CombineParentCommit {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Segment2 is both the first and the last segment of the main scope.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[2];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[2];
                }
            }

            /// <summary>
            /// No compensation segment for the main scope.
            /// </summary>
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// Stores the failing exception, then chooses a handler. Anything that is neither an
            /// UnknownException nor a FaultReceiveException and is a System.Exception resets
            /// segment11, marks it ready with PredecessorDone and returns true. Every other case
            /// runs Finally and returns false, so this scope does not handle it.
            /// </summary>
            public override bool OnError() {
                this.__exv__ = this._exception;
                if (!((this.__exv__ is Microsoft.XLANGs.Core.UnknownException))) {
                    Microsoft.XLANGs.Core.FaultReceiveException recvExc = (this.__exv__ as Microsoft.XLANGs.Core.FaultReceiveException);
                    if ((recvExc == null)) {
                        Microsoft.XLANGs.Core.Segment handlerSeg;
                        if (this.__exv__ is System.Exception) {
                            handlerSeg = _service._segments[11];
                            handlerSeg.Reset(1);
                            handlerSeg.PredecessorDone(this._service);
                            return true;
                        }
                    }
                }
                this.Finally();
                return false;
            }

            /// <summary>
            /// Typed view of __exv__ for segment11. On the handler path, OnError has already
            /// checked that the value is a System.Exception, so the cast succeeds; a null value
            /// passes through the cast unchanged.
            /// </summary>
            internal System.Exception __excp_0 {
                get {
                    return ((System.Exception)(this.__exv__));
                }
                set {
                    this.__exv__ = value;
                }
            }
        }
        
        // MessageType scope context (Index 3, slot 3): its body is segment3 and its handler is
        // segment4, and its catch covers only MissingPropertyException.
        [System.Serializable()]
        public class ____scope41_3 : Microsoft.XLANGs.Core.ExceptionHandlingContext {
            
            /// <summary>
            /// Exception stored by OnError; segment4 clears it before ending.
            /// </summary>
            internal object __exv__;

            public ____scope41_3(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "??__scope41") {
            }

            public override int Index {
                get {
                    return 3;
                }
            }

            /// <summary>
            /// Segment3 is both the first and the last segment of this scope.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[3];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[3];
                }
            }

            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// Only a MissingPropertyException is routed to segment4. Any other exception runs
            /// Finally and returns false, so this scope does not handle it.
            /// </summary>
            public override bool OnError() {
                this.__exv__ = this._exception;
                if (!((this.__exv__ is Microsoft.XLANGs.Core.UnknownException))) {
                    Microsoft.XLANGs.Core.FaultReceiveException recvExc = (this.__exv__ as Microsoft.XLANGs.Core.FaultReceiveException);
                    if ((recvExc == null)) {
                        Microsoft.XLANGs.Core.Segment handlerSeg;
                        if (this.__exv__ is Microsoft.XLANGs.BaseTypes.MissingPropertyException) {
                            handlerSeg = _service._segments[4];
                            handlerSeg.Reset(1);
                            handlerSeg.PredecessorDone(this._service);
                            return true;
                        }
                    }
                }
                this.Finally();
                return false;
            }

            /// <summary>
            /// Defers to the base Finally.
            /// </summary>
            public override void Finally() {
                ErrorHandlerReceiver svc = ((ErrorHandlerReceiver)(_service));
                base.Finally();
            }

            /// <summary>
            /// Typed view of __exv__ as a MissingPropertyException, a type OnError has already
            /// checked on the handler path.
            /// </summary>
            internal Microsoft.XLANGs.BaseTypes.MissingPropertyException __vExcp_0 {
                get {
                    return ((Microsoft.XLANGs.BaseTypes.MissingPropertyException)(this.__exv__));
                }
                set {
                    this.__exv__ = value;
                }
            }
        }
        
        // Receive-details scope context (Index 4, slot 4): its body is segment5 and its handler is
        // segment6. It has no exception field because its catch does not name the exception.
        [System.Serializable()]
        public class ____scope42_4 : Microsoft.XLANGs.Core.ExceptionHandlingContext {

            public ____scope42_4(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "??__scope42") {
            }

            public override int Index {
                get {
                    return 4;
                }
            }

            /// <summary>
            /// Segment5 is both the first and the last segment of this scope.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[5];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[5];
                }
            }

            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// Routes every error to segment6 without inspecting it, including UnknownException and
            /// FaultReceiveException, which the filtering contexts do not hand to their handlers,
            /// and always returns true.
            /// </summary>
            public override bool OnError() {
                Microsoft.XLANGs.Core.Segment handlerSeg = _service._segments[6];
                handlerSeg.Reset(1);
                handlerSeg.PredecessorDone(this._service);
                return true;
            }

            /// <summary>
            /// Defers to the base Finally.
            /// </summary>
            public override void Finally() {
                ErrorHandlerReceiver svc = ((ErrorHandlerReceiver)(_service));
                base.Finally();
            }
        }
        
        // Send-port scope context (Index 5, slot 5): its body is segment7 and its handler is
        // segment8. Like ____scope42_4, it keeps no exception field.
        [System.Serializable()]
        public class ____scope43_5 : Microsoft.XLANGs.Core.ExceptionHandlingContext {

            public ____scope43_5(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "??__scope43") {
            }

            public override int Index {
                get {
                    return 5;
                }
            }

            /// <summary>
            /// Segment7 is both the first and the last segment of this scope.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[7];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[7];
                }
            }

            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// Like the receive-details scope, it sends every error to its handler, segment8,
            /// without a type check and returns true.
            /// </summary>
            public override bool OnError() {
                Microsoft.XLANGs.Core.Segment handlerSeg = _service._segments[8];
                handlerSeg.Reset(1);
                handlerSeg.PredecessorDone(this._service);
                return true;
            }

            /// <summary>
            /// Defers to the base Finally.
            /// </summary>
            public override void Finally() {
                ErrorHandlerReceiver svc = ((ErrorHandlerReceiver)(_service));
                base.Finally();
            }
        }
        
        // Logging scope context (Index 6, slot 6): its body is segment9 and its handler is
        // segment10.
        [System.Serializable()]
        public class ____scope44_6 : Microsoft.XLANGs.Core.ExceptionHandlingContext {
            
            /// <summary>
            /// Exception stored by OnError, read through __vexcxp_0 in segment10 and then cleared.
            /// </summary>
            internal object __exv__;

            public ____scope44_6(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "??__scope44") {
            }

            public override int Index {
                get {
                    return 6;
                }
            }

            /// <summary>
            /// Segment9 is both the first and the last segment of this scope.
            /// </summary>
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[9];
                }
            }

            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[9];
                }
            }

            public override int CompensationSegment {
                get {
                    return -1;
                }
            }

            /// <summary>
            /// Same filter as the main scope: a System.Exception that is neither an
            /// UnknownException nor a FaultReceiveException goes to segment10. Anything else runs
            /// Finally and returns false.
            /// </summary>
            public override bool OnError() {
                this.__exv__ = this._exception;
                if (!((this.__exv__ is Microsoft.XLANGs.Core.UnknownException))) {
                    Microsoft.XLANGs.Core.FaultReceiveException recvExc = (this.__exv__ as Microsoft.XLANGs.Core.FaultReceiveException);
                    if ((recvExc == null)) {
                        Microsoft.XLANGs.Core.Segment handlerSeg;
                        if (this.__exv__ is System.Exception) {
                            handlerSeg = _service._segments[10];
                            handlerSeg.Reset(1);
                            handlerSeg.PredecessorDone(this._service);
                            return true;
                        }
                    }
                }
                this.Finally();
                return false;
            }

            /// <summary>
            /// Typed view of __exv__ as System.Exception, which OnError has already checked on the
            /// handler path.
            /// </summary>
            internal System.Exception __vexcxp_0 {
                get {
                    return ((System.Exception)(this.__exv__));
                }
                set {
                    this.__exv__ = value;
                }
            }
        }
        
        // Activation filter for the errors port: one FullySpecifiedPredicate requiring that
        // ErrorReport.ErrorType exists. A message without that property does not start an
        // instance.
        private sealed class PredicateSet0_0 : Microsoft.XLANGs.Core.PredicateGroup {
            
            public PredicateSet0_0() : 
                    base(1) {
                // Exists takes no comparison value, so null is passed; the property object is the
                // shared static _prop_ErrorReport_ErrorType.
                this.Add(new Microsoft.XLANGs.Core.FullySpecifiedPredicate(BririMex.SylaZo.ErrorHandler.ErrorHandlerReceiver._prop_ErrorReport_ErrorType, Microsoft.XLANGs.Core.PredicateBase.Operators.Exists, null));
            }
        }
    }
}
