/*
 * Runs one error-handling pass each time a message arrives on its one-way port. It receives the
 * unhandled-errors message and maps it into an errors document. It loads configuration, opens a
 * database manager and reads the enabled actions. For each DBError element it builds an error
 * object and starts ErrorHandlerActionProcessor with that error, the actions and the manager, then
 * deletes old errors. The work is split into segment methods (root, orchestration body,
 * transaction scope, catch handler) that share contexts through _stateMgrs and resume by switching
 * on each segment's Progress value. Defining DEBUG here keeps the file's Debug.WriteLine calls
 * active in any build.
 */
#define DEBUG

namespace BririMex.SylaZo.ErrorHandler {
    
    
    /// <summary>
    ///ErrorHandlerProcessor implementation class.
    ///</summary>
    [global::Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    [global::Microsoft.XLANGs.BaseTypes.Service(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, global::Microsoft.XLANGs.BaseTypes.EXLangSServiceInfo.eNone)]
    [global::Microsoft.XLANGs.BaseTypes.ServiceCallTree(new System.Type[0], new System.Type[0], new System.Type[0])]
    [global::Microsoft.XLANGs.BaseTypes.ServicePorts(new global::Microsoft.XLANGs.BaseTypes.EXLangSParameter[] {
                global::Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | global::Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements}, new System.Type[] {
                typeof(global::BririMex.SylaZo.ErrorHandler.GetUnhandledErrors)}, new string[] {
                "BTGErrorHandler_GetUnhandledErrorsPort"}, new System.Type[] {
                null})]
    [global::Microsoft.XLANGs.BaseTypes.StaticSubscription(0, "BTGErrorHandler_GetUnhandledErrorsPort", "procedure", -1, -1, true)]
    [global::System.SerializableAttribute()]
    internal sealed class ErrorHandlerProcessor : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        // Set to eInternal by the static constructor, the same access level the Service attribute
        // on the class declares.
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access;
        
        // Set to false in the static constructor, so this service is not marked as startable on
        // its own.
        public static readonly bool __execable;
        
        // Type-level identifier hashed from this class in the static constructor. It is returned
        // through UUID and ServiceId and passed to CacheStaticState, so one value is shared by
        // every instance.
        private static System.Guid _serviceId;
        
        // The receive port for unhandled errors. The static constructor finds it by reflection,
        // using its exact name with NonPublic | Instance flags, so renaming the field or changing
        // its access without updating that string makes GetField return null in the PortInfo.
        // segment0 creates it, segment2 waits on it and reads from it, and segment1 closes it and
        // sets it to null.
        [global::Microsoft.XLANGs.Core.UserVariable("BTGErrorHandler_GetUnhandledErrorsPort")]
        [global::Microsoft.XLANGs.BaseTypes.LogicalBinding()]
        [global::Microsoft.XLANGs.BaseTypes.Port(global::Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements)]
        internal BririMex.SylaZo.ErrorHandler.GetUnhandledErrors BTGErrorHandler_GetUnhandledErrorsPort;
        
        // Holds a single PortInfo for the receive port. PortsInformation and
        // StaticSubscriptionsInformation both read element [0], so adding a port means updating
        // those readers too.
        public static global::Microsoft.XLANGs.Core.PortInfo[] _portInfo;
        
        // Static, so all instances share the activation subscription ids set through
        // ActivationSubGuids. segment0 reads element [0] to build the subscription wrapper that
        // segment2 receives through. It is volatile so a value written by one thread is seen by
        // others without a lock.
        private static volatile System.Guid[] _activationSubIds;
        
        // Single object created once per type in the static constructor and handed out by
        // StaleStateLock, so every instance locks on the same object.
        private static object _lockIdentity;
        
        internal bool IsExeced;
        
        // Stays null because this service declares no correlation sets; CorrelationTypes returns
        // it as is.
        private static global::Microsoft.XLANGs.Core.CorrelationType[] _correlationTypes;
        
        // Static storage behind ConvoySetGuids. A value set through any instance replaces it for
        // all instances.
        private static System.Guid[] _convoySetIds;
        
        // Tracking positions indexed by the FireEvent calls and by the __progressLocation tables.
        // Each entry pairs a shape id with a nesting depth and a start (true) or end (false) flag.
        // For example, entries 12 and 17 are the start and end of the loop shape.
        public static global::Microsoft.XLANGs.RuntimeTypes.Location[] __eventLocations;
        
        // Sixteen reusable event kinds. Several steps share one entry: [3] (start of an
        // expression) and [4] (end of an expression) are fired by many expression steps at
        // different locations.
        public static global::Microsoft.XLANGs.RuntimeTypes.EventData[] __eventData;
        
        // Maps each Progress value of segment0 (0 to 4) to an index in __eventLocations.
        public static int[] __progressLocation0;
        
        // Maps each Progress value of segment1 (0 to 9) to an event location. For example,
        // Progress 2 maps to location 1 (scope start) and Progress 5 maps to location 26 (scope
        // end).
        public static int[] __progressLocation1;
        
        // Has 55 entries, one for each Progress value 0 to 54 of segment2, so adding or removing a
        // case there means changing this table. For example, Progress 28 (the loop test) maps to
        // 12, the loop shape, and Progress 34 (the XPath extraction) maps to 14.
        public static int[] __progressLocation2;
        
        // Maps segment3 Progress values 0 to 7 to catch-handler event locations 20, 21, 22 and 25.
        public static int[] __progressLocation3;
        
        // Indexed by segment number, so element [2] must stay the table for segment2.
        // ProgressLocations returns it.
        public static int[][] __progressLocations;
        
        // XML text that lists the nested shapes (scope, receive, construct, loop, exec, catch)
        // with the same shape ids used in __eventLocations, plus per-shape message metadata. It is
        // kept as a constant string and is not referenced in the code shown here.
        private const string _symInfo = "\n" +
"<XsymFile>\n" +
"<ProcessFlow xmlns:om=\'http://schemas.microsoft.com/BizTalk/2003/DesignerData\'>" +
"      <shapeType>RootShape</shapeType>" +
"      <ShapeID>be3631bd-2f34-4c6d-90cf-786a8b2ea0a1</ShapeID>" +
"      \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>ScopeShape</shapeType>" +
"      <ShapeID>e8b72987-237c-4a8d-85e4-6d37be3cd9ff</ShapeID>" +
"      <ParentLink>ServiceBody_Statement</ParentLink>" +
"                <shapeText>Scope_MainScope</shapeText>" +
"                  \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>LongRunningTransactionShape</shapeType>" +
"      <ShapeID>9670dda2-ad67-4a6f-85d2-0e7db08c4ff9</ShapeID>" +
"      <ParentLink>Scope_Transaction</ParentLink>" +
"                <shapeText>Transaction_Scope</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>ReceiveShape</shapeType>" +
"      <ShapeID>27313f65-241d-4bde-8bc6-834eb2a55072</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Receive_UnhandledErrors</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>VariableAssignmentShape</shapeType>" +
"      <ShapeID>53ec3882-a10f-43da-8951-243b0b33917c</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Expression_Diagnostics</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>ConstructShape</shapeType>" +
"      <ShapeID>ab41ee9b-2767-4e03-b78b-eae1198205bb</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>ConstructMessage_UHErrors</shapeText>" +
"                  \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>TransformShape</shapeType>" +
"      <ShapeID>851f079f-4a88-47f7-bc70-735bd23a6e31</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Transform_TOUHErrors</shapeText>" +
"                  \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>MessagePartRefShape</shapeType>" +
"      <ShapeID>39e0b042-2981-4d6f-b51f-54ab9ce13a12</ShapeID>" +
"      <ParentLink>Transform_InputMessagePartRef</ParentLink>" +
"                <shapeText>MessagePartReference_1</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>MessagePartRefShape</shapeType>" +
"      <ShapeID>90837da0-17de-4b10-861a-3d57ec26af38</ShapeID>" +
"      <ParentLink>Transform_OutputMessagePartRef</ParentLink>" +
"                <shapeText>MessagePartReference_2</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>MessageRefShape</shapeType>" +
"      <ShapeID>94488457-33b9-44e7-bce9-5ee1b199878e</ShapeID>" +
"      <ParentLink>Construct_MessageRef</ParentLink>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>VariableAssignmentShape</shapeType>" +
"      <ShapeID>43a4842c-2121-4c27-be9b-631bbdbfc6c1</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Expression_Initialization</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>WhileShape</shapeType>" +
"      <ShapeID>77d0ef0e-f00b-450d-8f15-a1be255c22a9</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Loop_Errors</shapeText>" +
"                  \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>VariableAssignmentShape</shapeType>" +
"      <ShapeID>7d1414b1-545f-4aa7-90cc-11b381aafae3</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Expression_GetError</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>ExecShape</shapeType>" +
"      <ShapeID>d9a62ee8-7095-4a91-8ee9-3f5840aa83ac</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>StartOrchestration_Actions</shapeText>" +
"                  \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>ParameterShape</shapeType>" +
"      <ShapeID>a189fb27-eb54-43a4-a8ba-6e745a6f9bac</ShapeID>" +
"      <ParentLink>InvokeStatement_Parameter</ParentLink>" +
"                <shapeText>Error</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>ParameterShape</shapeType>" +
"      <ShapeID>0d2baf10-883b-49ff-966b-cf627408fe2c</ShapeID>" +
"      <ParentLink>InvokeStatement_Parameter</ParentLink>" +
"                <shapeText>Actns</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>ParameterShape</shapeType>" +
"      <ShapeID>9b7d83c4-03b9-47f6-911a-48e6f44cf530</ShapeID>" +
"      <ParentLink>InvokeStatement_Parameter</ParentLink>" +
"                <shapeText>db</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>VariableAssignmentShape</shapeType>" +
"      <ShapeID>a5b13aaa-3aa6-4985-b6c7-bf256a22208e</ShapeID>" +
"      <ParentLink>ComplexStatement_Statement</ParentLink>" +
"                <shapeText>Expression_DeleteOldErrors</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                            \n" +
"<ShapeInfo>" +
"      <shapeType>CatchShape</shapeType>" +
"      <ShapeID>e14c9e4c-245b-4888-a324-e81e9f1856fd</ShapeID>" +
"      <ParentLink>Scope_Catch</ParentLink>" +
"                <shapeText>CatchException_MainException</shapeText>" +
"                      <ExceptionType>System.Exception</ExceptionType>" +
"            \n" +
"<children>" +
"                          \n" +
"<ShapeInfo>" +
"      <shapeType>VariableAssignmentShape</shapeType>" +
"      <ShapeID>b89f9e32-a2dd-43d5-b3e2-d264ffc9b759</ShapeID>" +
"      <ParentLink>Catch_Statement</ParentLink>" +
"                <shapeText>Expression_HandleExceptions</shapeText>" +
"                  \n" +
"<children>" +
"                </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ShapeInfo>" +
"\n" +
"                  </children>" +
"\n" +
"  </ProcessFlow>" +
"\n" +
"<Metadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<ActionName>\'ErrorHandlerProcessor\'</ActionName><IsAtomic>0</IsAtomic><Line>319</Line><Position>14</Position><ShapeID>\'e211a116-cb8b-44e7-a052-0de295aa0001\'</ShapeID>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<ActionName>\'Transaction_Scope\'</ActionName><IsAtomic>0</IsAtomic><Line>336</Line><Position>13</Position><ShapeID>\'e8b72987-237c-4a8d-85e4-6d37be3cd9ff\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>341</Line><Position>30</Position><ShapeID>\'27313f65-241d-4bde-8bc6-834eb2a55072\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"\t<MsgInfo><name>RecievedUnhandledErrorsMsg</name><part>parameters</part><schema>BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors</schema><direction>Out</direction></MsgInfo>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>348</Line><Position>55</Position><ShapeID>\'53ec3882-a10f-43da-8951-243b0b33917c\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>352</Line><Position>21</Position><ShapeID>\'ab41ee9b-2767-4e03-b78b-eae1198205bb\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"\t<MsgInfo><name>UHErrors</name><part>part</part><schema>BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema</schema><direction>Out</direction></MsgInfo>" +
"\n" +
"\t<MsgInfo><name>RecievedUnhandledErrorsMsg</name><part>parameters</part><schema>BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors</schema><direction>In</direction></MsgInfo>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>359</Line><Position>55</Position><ShapeID>\'43a4842c-2121-4c27-be9b-631bbdbfc6c1\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>375</Line><Position>21</Position><ShapeID>\'77d0ef0e-f00b-450d-8f15-a1be255c22a9\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>378</Line><Position>37</Position><ShapeID>\'7d1414b1-545f-4aa7-90cc-11b381aafae3\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>388</Line><Position>93</Position><ShapeID>\'d9a62ee8-7095-4a91-8ee9-3f5840aa83ac\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>391</Line><Position>55</Position><ShapeID>\'a5b13aaa-3aa6-4985-b6c7-bf256a22208e\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>397</Line><Position>21</Position><ShapeID>\'e14c9e4c-245b-4888-a324-e81e9f1856fd\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"\n" +
"<TrkMetadata>" +
"\n" +
"<Line>400</Line><Position>59</Position><ShapeID>\'b89f9e32-a2dd-43d5-b3e2-d264ffc9b759\'</ShapeID>" +
"\n" +
"<Messages>" +
"\n" +
"</Messages>" +
"\n" +
"</TrkMetadata>" +
"\n" +
"</Metadata>" +
"\n" +
"</XsymFile>";

        // Designer model returned by odXml. It records port types, message types, variables and
        // the expression text for each step, for example the loop condition iCounter <=
        // iErrorsCount. What runs are the segment methods below, so editing only this text does
        // not change behaviour.
        private const string _symODXML = "\n" +
"<?xml version=\'1.0\' encoding=\'utf-8\' standalone=\'yes\'?>\n" +
"<om:MetaModel MajorVersion=\'1\' MinorVersion=\'3\' Core=\'2b131234-7959-458d-834f-2dc0769ce683\' ScheduleModel=\'66366196-361d-448d-976f-cab5e87496d2\' xmlns:om=\'http://schemas.microsoft.com/BizTalk/2003/DesignerData\'>\n" +
"    <om:Element Type=\'Module\' OID=\'bc4b4a8f-14f7-45d0-80df-7a611cc8acd5\' LowerBound=\'1.1\' HigherBound=\'112.1\'>\n" +
"        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"        <om:Property Name=\'Name\' Value=\'BririMex.SylaZo.ErrorHandler\' />\n" +
"        <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"        <om:Element Type=\'PortType\' OID=\'4893b6b6-0d35-4c16-a386-6d77120ef6f0\' ParentLink=\'Module_PortType\' LowerBound=\'8.1\' HigherBound=\'15.1\'>\n" +
"            <om:Property Name=\'Synchronous\' Value=\'False\' />\n" +
"            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
"            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"            <om:Property Name=\'AnalystComments\' Value=\'Adapter metadata port type: \' />\n" +
"            <om:Property Name=\'Name\' Value=\'GetUnhandledErrors\' />\n" +
"            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            <om:Element Type=\'OperationDeclaration\' OID=\'58ba01e9-4ec7-4851-8174-0772b38c6dec\' ParentLink=\'PortType_OperationDeclaration\' LowerBound=\'10.1\' HigherBound=\'14.1\'>\n" +
"                <om:Property Name=\'OperationType\' Value=\'OneWay\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'AnalystComments\' Value=\'Adapter metadata operation: \' />\n" +
"                <om:Property Name=\'Name\' Value=\'procedure\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                <om:Element Type=\'MessageRef\' OID=\'cf856f68-2e72-47f3-87e8-f69f604c4914\' ParentLink=\'OperationDeclaration_RequestMessageRef\' LowerBound=\'12.13\' HigherBound=\'12.28\'>\n" +
"                    <om:Property Name=\'Ref\' Value=\'BririMex.SylaZo.ErrorHandler.UnhandledErrors\' />\n" +
"                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                    <om:Property Name=\'AnalystComments\' Value=\'Adapter metadata operation message: \' />\n" +
"                    <om:Property Name=\'Name\' Value=\'Request\' />\n" +
"                    <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                </om:Element>\n" +
"            </om:Element>\n" +
"        </om:Element>\n" +
"        <om:Element Type=\'PortType\' OID=\'6bc2e7a0-8389-42ab-991c-58010c62e2d3\' ParentLink=\'Module_PortType\' LowerBound=\'15.1\' HigherBound=\'22.1\'>\n" +
"            <om:Property Name=\'Synchronous\' Value=\'False\' />\n" +
"            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
"            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"            <om:Property Name=\'Name\' Value=\'PortType_1\' />\n" +
"            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"            <om:Element Type=\'OperationDeclaration\' OID=\'5cc6997c-e89f-422b-b11e-aefc7c2bf9de\' ParentLink=\'PortType_OperationDeclaration\' LowerBound=\'17.1\' HigherBound=\'21.1\'>\n" +
"                <om:Property Name=\'OperationType\' Value=\'OneWay\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'Operation_1\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                <om:Element Type=\'MessageRef\' OID=\'51301e11-78aa-452f-a6e3-2cda01874902\' ParentLink=\'OperationDeclaration_RequestMessageRef\' LowerBound=\'19.13\' HigherBound=\'19.34\'>\n" +
"                    <om:Property Name=\'Ref\' Value=\'BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema\' />\n" +
"                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                    <om:Property Name=\'Name\' Value=\'Request\' />\n" +
"                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                </om:Element>\n" +
"            </om:Element>\n" +
"        </om:Element>\n" +
"        <om:Element Type=\'MultipartMessageType\' OID=\'a9d00989-2b13-4006-8bb4-c507198adcd3\' ParentLink=\'Module_MessageType\' LowerBound=\'4.1\' HigherBound=\'8.1\'>\n" +
"            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
"            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"            <om:Property Name=\'AnalystComments\' Value=\'Adapter metadata message type: \' />\n" +
"            <om:Property Name=\'Name\' Value=\'UnhandledErrors\' />\n" +
"            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            <om:Element Type=\'PartDeclaration\' OID=\'1d950345-f5f4-4211-9098-d57cb9477fe7\' ParentLink=\'MultipartMessageType_PartDeclaration\' LowerBound=\'6.1\' HigherBound=\'7.1\'>\n" +
"                <om:Property Name=\'ClassName\' Value=\'BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors\' />\n" +
"                <om:Property Name=\'IsBodyPart\' Value=\'True\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'AnalystComments\' Value=\'Adapter metadata message part: \' />\n" +
"                <om:Property Name=\'Name\' Value=\'parameters\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"            </om:Element>\n" +
"        </om:Element>\n" +
"        <om:Element Type=\'ServiceDeclaration\' OID=\'2e3b5dfb-a991-4c51-950c-93fbc5b50425\' ParentLink=\'Module_ServiceDeclaration\' LowerBound=\'22.1\' HigherBound=\'111.1\'>\n" +
"            <om:Property Name=\'InitializedTransactionType\' Value=\'True\' />\n" +
"            <om:Property Name=\'IsInvokable\' Value=\'False\' />\n" +
"            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
"            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"            <om:Property Name=\'Name\' Value=\'ErrorHandlerProcessor\' />\n" +
"            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'68769fc5-1174-48b6-9781-803ac104f8cf\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'29.1\' HigherBound=\'30.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'True\' />\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'Cnfg\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'63cc1152-325b-4605-95fb-df574222097d\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'30.1\' HigherBound=\'31.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'True\' />\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.DBActions\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'Actns\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'d9f0cb09-064e-48fe-b5f3-659a07c28169\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'31.1\' HigherBound=\'32.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'False\' />\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.DBManager\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'db\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'08097d77-645b-4194-a05d-87c4e3d5501a\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'32.1\' HigherBound=\'33.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'False\' />\n" +
"                <om:Property Name=\'Type\' Value=\'System.Int32\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'iCounter\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'4bb56f79-6434-4cd4-9d50-72d37c8c9b9d\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'33.1\' HigherBound=\'34.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'False\' />\n" +
"                <om:Property Name=\'Type\' Value=\'System.Int32\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'iErrorsCount\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'b4ef8ad2-2b47-4d6e-b3a6-26924fea93fa\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'34.1\' HigherBound=\'35.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'False\' />\n" +
"                <om:Property Name=\'Type\' Value=\'System.String\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'xPathString\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'b5907936-6655-4a04-b56b-2dc072f5964b\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'35.1\' HigherBound=\'36.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'True\' />\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'Error\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'VariableDeclaration\' OID=\'26b4abc0-3158-4e38-ac7e-4f96405e4f23\' ParentLink=\'ServiceDeclaration_VariableDeclaration\' LowerBound=\'36.1\' HigherBound=\'37.1\'>\n" +
"                <om:Property Name=\'UseDefaultConstructor\' Value=\'True\' />\n" +
"                <om:Property Name=\'Type\' Value=\'System.Xml.XmlDocument\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'varXDoc\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'LongRunningTransaction\' OID=\'3579f2ed-6c25-4801-9475-78a1d0072c8f\' ParentLink=\'ServiceDeclaration_Transaction\' LowerBound=\'23.21\' HigherBound=\'23.67\'>\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'Transaction_Main\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'MessageDeclaration\' OID=\'fb88295a-a2fc-48e8-b391-9a3a7a0d8d47\' ParentLink=\'ServiceDeclaration_MessageDeclaration\' LowerBound=\'27.1\' HigherBound=\'28.1\'>\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.UnhandledErrors\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'RecievedUnhandledErrorsMsg\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'MessageDeclaration\' OID=\'36844dbb-d119-4f77-9f8f-9e00fa16aeb0\' ParentLink=\'ServiceDeclaration_MessageDeclaration\' LowerBound=\'28.1\' HigherBound=\'29.1\'>\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'UHErrors\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'ServiceBody\' OID=\'be3631bd-2f34-4c6d-90cf-786a8b2ea0a1\' ParentLink=\'ServiceDeclaration_ServiceBody\'>\n" +
"                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                <om:Element Type=\'Scope\' OID=\'e8b72987-237c-4a8d-85e4-6d37be3cd9ff\' ParentLink=\'ServiceBody_Statement\' LowerBound=\'39.1\' HigherBound=\'109.1\'>\n" +
"                    <om:Property Name=\'InitializedTransactionType\' Value=\'True\' />\n" +
"                    <om:Property Name=\'IsSynchronized\' Value=\'False\' />\n" +
"                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                    <om:Property Name=\'Name\' Value=\'Scope_MainScope\' />\n" +
"                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                    <om:Element Type=\'LongRunningTransaction\' OID=\'9670dda2-ad67-4a6f-85d2-0e7db08c4ff9\' ParentLink=\'Scope_Transaction\' LowerBound=\'40.18\' HigherBound=\'40.60\'>\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Transaction_Scope\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'Receive\' OID=\'27313f65-241d-4bde-8bc6-834eb2a55072\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'44.1\' HigherBound=\'51.1\'>\n" +
"                        <om:Property Name=\'Activate\' Value=\'True\' />\n" +
"                        <om:Property Name=\'PortName\' Value=\'BTGErrorHandler_GetUnhandledErrorsPort\' />\n" +
"                        <om:Property Name=\'MessageName\' Value=\'RecievedUnhandledErrorsMsg\' />\n" +
"                        <om:Property Name=\'OperationName\' Value=\'procedure\' />\n" +
"                        <om:Property Name=\'OperationMessageName\' Value=\'Request\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Receive_UnhandledErrors\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'VariableAssignment\' OID=\'53ec3882-a10f-43da-8951-243b0b33917c\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'51.1\' HigherBound=\'55.1\'>\n" +
"                        <om:Property Name=\'Expression\' Value=\'System.Diagnostics.Debug.WriteLine(&quot;I Just started will do the mapping&quot;);&#xD;&#xA;BririMex.FrameWork.HelperMethods.IsValidModule(&quot;3C-00-3F-00-78-00-6D-00-6C-00-20-00-76-00-65-00-72-00-73-00-69-00-6F-00-6E-00-3D-00-22-00-31-00-2E-00-30-00-22-00-20-00-65-00-6E-00-63-00-6F-00-64-00-69-00-6E-00-67-00-3D-00-22-00-75-00-74-00-66-00-2D-00-31-00-36-00-22-00-3F-00-3E-00-0D-00-0A-00-3C-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-69-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-2D-00-69-00-6E-00-73-00-74-00-61-00-6E-00-63-00-65-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-64-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-47-00-65-00-6E-00-65-00-74-00-69-00-63-00-54-00-68-00-6F-00-75-00-67-00-68-00-74-00-2E-00-63-00-6F-00-6D-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-53-00-63-00-68-00-65-00-6D-00-61-00-2E-00-78-00-73-00-64-00-22-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-44-00-61-00-74-00-61-00-3E-00-43-00-50-00-54-00-43-00-32-00-4E-00-51-00-61-00-48-00-51-00-58-00-4F-00-78-00-41-00-59-00-78-00-31-00-77-00-4A-00-72-00-35-00-5A-00-59-00-2B-00-79-00-6A-00-73-00-56-00-71-00-41-00-39-00-5A-00-66-00-4E-00-6B-00-34-00-61-00-44-00-73-00-4B-00-56-00-72-00-53-00-6B-00-44-00-61-00-67-00-72-00-74-00-7A-00-50-00-59-00-35-00-6E-00-73-00-4C-00-2B-00-49-00-63-00-63-00-45-00-30-00-6B-00-75-00-36-00-35-00-4E-00-76-00-58-00-71-00-39-00-42-00-45-00-36-00-39-00-61-00-51-00-47-00-30-00-6C-00-4B-00-77-00-67-00-77-00-74-00-75-00-6D-00-65-00-4F-00-56-00-77-00-4D-00-61-00-69-00-59-00-64-00-59-00-4C-00-77-00-52-00-6F-00-6E-00-55-00-37-00-34-00-4D-00-2B-00-33-00-44-00-4E-00-75-00-2F-00-35-00-6B-00-69-00-66-00-6F-00-77-00-57-00-59-00-58-00-52-00-4A-00-46-00-75-00-4B-00-63-00-57-00-4D-00-67-00-47-00-2F-00-54-00-48-00-50-00-54-00-6D-00-76-00-65-00-53-00-6F-00-52-00-6A-00-72-00-44-00-72-00-41-00-41-00-59-00-31-00-44-00-48-00-38-00-4B-00-70-00-6E-00-35-00-55-00-69-00-65-00-45-00-62-00-4C-00-43-00-61-00-57-00-35-00-71-00-34-00-6A-00-4C-00-44-00-73-00-55-00-75-00-61-00-32-00-2F-00-7A-00-4C-00-68-00-4B-00-37-00-37-00-52-00-32-00-53-00-48-00-36-00-6A-00-2B-00-2F-00-4D-00-4D-00-64-00-45-00-38-00-76-00-31-00-46-00-48-00-6B-00-6D-00-61-00-37-00-52-00-69-00-50-00-62-00-59-00-6C-00-44-00-6D-00-64-00-4E-00-65-00-39-00-34-00-6E-00-30-00-35-00-4A-00-4B-00-63-00-62-00-51-00-64-00-57-00-6C-00-45-00-56-00-34-00-75-00-4D-00-46-00-51-00-75-00-36-00-6D-00-51-00-72-00-65-00-30-00-74-00-36-00-34-00-45-00-31-00-66-00-37-00-4B-00-41-00-72-00-41-00-4A-00-61-00-4D-00-38-00-67-00-30-00-61-00-6F-00-6E-00-4B-00-56-00-6C-00-6D-00-6F-00-74-00-50-00-52-00-49-00-78-00-47-00-2B-00-51-00-43-00-47-00-42-00-55-00-2B-00-2B-00-77-00-55-00-34-00-6F-00-31-00-67-00-46-00-35-00-36-00-71-00-71-00-4D-00-32-00-45-00-31-00-30-00-51-00-2B-00-74-00-4F-00-36-00-64-00-37-00-32-00-79-00-61-00-7A-00-63-00-2F-00-2B-00-79-00-76-00-49-00-42-00-42-00-61-00-65-00-71-00-34-00-4C-00-61-00-61-00-70-00-6A-00-34-00-33-00-54-00-5A-00-49-00-44-00-62-00-38-00-6B-00-45-00-77-00-46-00-61-00-44-00-2B-00-7A-00-45-00-5A-00-36-00-4E-00-53-00-33-00-74-00-31-00-34-00-6C-00-61-00-34-00-6B-00-59-00-71-00-5A-00-6F-00-30-00-4B-00-51-00-51-00-32-00-5A-00-65-00-37-00-6A-00-48-00-59-00-6C-00-70-00-6B-00-71-00-6F-00-52-00-4A-00-66-00-66-00-39-00-71-00-46-00-44-00-4E-00-68-00-47-00-32-00-44-00-34-00-58-00-67-00-41-00-30-00-5A-00-6A-00-35-00-33-00-33-00-67-00-54-00-73-00-35-00-41-00-79-00-6E-00-41-00-34-00-68-00-39-00-5A-00-58-00-48-00-69-00-38-00-58-00-4C-00-77-00-31-00-56-00-49-00-68-00-66-00-79-00-34-00-2B-00-31-00-79-00-65-00-33-00-32-00-53-00-69-00-6C-00-68-00-7A-00-38-00-4F-00-43-00-4C-00-62-00-50-00-45-00-34-00-37-00-4A-00-64-00-5A-00-45-00-4F-00-41-00-4A-00-4C-00-4D-00-69-00-73-00-30-00-72-00-6B-00-77-00-52-00-71-00-61-00-75-00-44-00-30-00-2B-00-6C-00-2F-00-4F-00-48-00-57-00-4C-00-75-00-4E-00-75-00-71-00-6E-00-76-00-66-00-67-00-47-00-58-00-7A-00-75-00-58-00-63-00-43-00-34-00-5A-00-79-00-58-00-48-00-41-00-4B-00-6B-00-48-00-56-00-32-00-44-00-53-00-57-00-71-00-41-00-47-00-35-00-76-00-6D-00-30-00-32-00-68-00-41-00-62-00-71-00-76-00-47-00-70-00-45-00-55-00-4E-00-69-00-77-00-78-00-59-00-48-00-38-00-76-00-6B-00-74-00-68-00-35-00-2B-00-73-00-6B-00-33-00-41-00-4B-00-41-00-2B-00-52-00-73-00-4B-00-50-00-39-00-6F-00-3C-00-2F-00-44-00-61-00-74-00-61-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-75-00-72-00-63-00-7A-00-77-00-66-00-31-00-6B-00-2B-00-4E-00-6C-00-62-00-62-00-59-00-42-00-4A-00-58-00-72-00-6B-00-48-00-49-00-66-00-51-00-74-00-75-00-6B-00-36-00-64-00-70-00-2F-00-57-00-64-00-3C-00-2F-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-46-00-6B-00-51-00-63-00-6D-00-56-00-69-00-39-00-4A-00-2B-00-38-00-3D-00-3C-00-2F-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-3C-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-3E-00&quot;);&#xD;&#xA;&#xD;&#xA;\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Expression_Diagnostics\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'Construct\' OID=\'ab41ee9b-2767-4e03-b78b-eae1198205bb\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'55.1\' HigherBound=\'61.1\'>\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'ConstructMessage_UHErrors\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                        <om:Element Type=\'Transform\' OID=\'851f079f-4a88-47f7-bc70-735bd23a6e31\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'58.1\' HigherBound=\'60.1\'>\n" +
"                            <om:Property Name=\'ClassName\' Value=\'BririMex.SylaZo.ErrorHandler.SQLUnhandledErrorsToErrorsMap\' />\n" +
"                            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                            <om:Property Name=\'Name\' Value=\'Transform_TOUHErrors\' />\n" +
"                            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            <om:Element Type=\'MessagePartRef\' OID=\'39e0b042-2981-4d6f-b51f-54ab9ce13a12\' ParentLink=\'Transform_InputMessagePartRef\' LowerBound=\'59.114\' HigherBound=\'59.151\'>\n" +
"                                <om:Property Name=\'MessageRef\' Value=\'RecievedUnhandledErrorsMsg\' />\n" +
"                                <om:Property Name=\'PartRef\' Value=\'parameters\' />\n" +
"                                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                                <om:Property Name=\'Name\' Value=\'MessagePartReference_1\' />\n" +
"                                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            </om:Element>\n" +
"                            <om:Element Type=\'MessagePartRef\' OID=\'90837da0-17de-4b10-861a-3d57ec26af38\' ParentLink=\'Transform_OutputMessagePartRef\' LowerBound=\'59.36\' HigherBound=\'59.44\'>\n" +
"                                <om:Property Name=\'MessageRef\' Value=\'UHErrors\' />\n" +
"                                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                                <om:Property Name=\'Name\' Value=\'MessagePartReference_2\' />\n" +
"                                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            </om:Element>\n" +
"                        </om:Element>\n" +
"                        <om:Element Type=\'MessageRef\' OID=\'94488457-33b9-44e7-bce9-5ee1b199878e\' ParentLink=\'Construct_MessageRef\' LowerBound=\'56.31\' HigherBound=\'56.39\'>\n" +
"                            <om:Property Name=\'Ref\' Value=\'UHErrors\' />\n" +
"                            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                        </om:Element>\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'VariableAssignment\' OID=\'43a4842c-2121-4c27-be9b-631bbdbfc6c1\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'61.1\' HigherBound=\'78.1\'>\n" +
"                        <om:Property Name=\'Expression\' Value=\'// Read Configuration&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;I am going to read the configuration&quot;);&#xD;&#xA;Cnfg = BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration.Load();&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;I am going to create the Manager&quot;);&#xD;&#xA;db = new BririMex.SylaZo.ErrorHandler.Logic.DBManager(Cnfg.DatabaseConnectionString);&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;I am going to get the Rules&quot;);&#xD;&#xA;Actns = db.GetEnabledActions();&#xD;&#xA;iErrorsCount = System.Convert.ToInt32(xpath(UHErrors,&quot;count(//*[local-name()=&apos;DBError&apos;])&quot;));&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;Errors # = &quot;+iErrorsCount.ToString());&#xD;&#xA;iCounter = 1;&#xD;&#xA;//System.Diagnostics.Debug.WriteLine(&quot;UHErrrors Start &quot;);&#xD;&#xA;//xPathString = System.String.Format(&quot;//*[local-name()=&apos;DBError&apos;]&quot;);/&#xD;&#xA;//varXDoc = new System.Xml.XmlDocument();&#xD;&#xA;//varXDoc = xpath(UHErrors,xPathString);&#xD;&#xA;//System.Diagnostics.Debug.WriteLine(varXDoc.OuterXml);&#xD;&#xA;//System.Diagnostics.Debug.WriteLine(&quot;End of UHErrrors&quot;);&#xD;&#xA;\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Expression_Initialization\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'While\' OID=\'77d0ef0e-f00b-450d-8f15-a1be255c22a9\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'78.1\' HigherBound=\'94.1\'>\n" +
"                        <om:Property Name=\'Expression\' Value=\'iCounter &lt;=iErrorsCount\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Loop_Errors\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                        <om:Element Type=\'VariableAssignment\' OID=\'7d1414b1-545f-4aa7-90cc-11b381aafae3\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'81.1\' HigherBound=\'91.1\'>\n" +
"                            <om:Property Name=\'Expression\' Value=\'xPathString = System.String.Format(&quot;//*[local-name()=&apos;DBError&apos;][{0}]&quot;,iCounter);&#xD;&#xA;varXDoc = new System.Xml.XmlDocument();&#xD;&#xA;varXDoc = xpath(UHErrors,xPathString);&#xD;&#xA;System.Diagnostics.Debug.WriteLine(varXDoc.OuterXml);&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;Going to Call ErrorsDBError.Load&quot;);&#xD;&#xA;Error = BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError.Load(varXDoc.OuterXml);&#xD;&#xA;System.Diagnostics.Debug.WriteLine(&quot;return from ErrorsDBError.Load&quot;);&#xD;&#xA;System.Diagnostics.Debug.WriteLine(Error.ToString());&#xD;&#xA;iCounter = iCounter + 1;&#xD;&#xA;\' />\n" +
"                            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                            <om:Property Name=\'Name\' Value=\'Expression_GetError\' />\n" +
"                            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                        </om:Element>\n" +
"                        <om:Element Type=\'Exec\' OID=\'d9a62ee8-7095-4a91-8ee9-3f5840aa83ac\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'91.1\' HigherBound=\'93.1\'>\n" +
"                            <om:Property Name=\'Invokee\' Value=\'BririMex.SylaZo.ErrorHandler.ErrorHandlerActionProcessor\' />\n" +
"                            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                            <om:Property Name=\'Name\' Value=\'StartOrchestration_Actions\' />\n" +
"                            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                            <om:Element Type=\'Parameter\' OID=\'a189fb27-eb54-43a4-a8ba-6e745a6f9bac\' ParentLink=\'InvokeStatement_Parameter\'>\n" +
"                                <om:Property Name=\'Direction\' Value=\'In\' />\n" +
"                                <om:Property Name=\'Name\' Value=\'Error\' />\n" +
"                                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError\' />\n" +
"                                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            </om:Element>\n" +
"                            <om:Element Type=\'Parameter\' OID=\'0d2baf10-883b-49ff-966b-cf627408fe2c\' ParentLink=\'InvokeStatement_Parameter\'>\n" +
"                                <om:Property Name=\'Direction\' Value=\'In\' />\n" +
"                                <om:Property Name=\'Name\' Value=\'Actns\' />\n" +
"                                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.DBActions\' />\n" +
"                                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            </om:Element>\n" +
"                            <om:Element Type=\'Parameter\' OID=\'9b7d83c4-03b9-47f6-911a-48e6f44cf530\' ParentLink=\'InvokeStatement_Parameter\'>\n" +
"                                <om:Property Name=\'Direction\' Value=\'In\' />\n" +
"                                <om:Property Name=\'Name\' Value=\'db\' />\n" +
"                                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.Logic.DBManager\' />\n" +
"                                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                            </om:Element>\n" +
"                        </om:Element>\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'VariableAssignment\' OID=\'a5b13aaa-3aa6-4985-b6c7-bf256a22208e\' ParentLink=\'ComplexStatement_Statement\' LowerBound=\'94.1\' HigherBound=\'97.1\'>\n" +
"                        <om:Property Name=\'Expression\' Value=\'System.Diagnostics.Debug.WriteLine(&quot;Going to delete errors older than &quot;+Cnfg.RetentiondPriod.ToString());&#xD;&#xA;db.DeleteOldErrors(Cnfg.RetentiondPriod);\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'Expression_DeleteOldErrors\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                    </om:Element>\n" +
"                    <om:Element Type=\'Catch\' OID=\'e14c9e4c-245b-4888-a324-e81e9f1856fd\' ParentLink=\'Scope_Catch\' LowerBound=\'100.1\' HigherBound=\'107.1\'>\n" +
"                        <om:Property Name=\'ExceptionName\' Value=\'Excep\' />\n" +
"                        <om:Property Name=\'ExceptionType\' Value=\'System.Exception\' />\n" +
"                        <om:Property Name=\'IsFaultMessage\' Value=\'False\' />\n" +
"                        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                        <om:Property Name=\'Name\' Value=\'CatchException_MainException\' />\n" +
"                        <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                        <om:Element Type=\'VariableAssignment\' OID=\'b89f9e32-a2dd-43d5-b3e2-d264ffc9b759\' ParentLink=\'Catch_Statement\' LowerBound=\'103.1\' HigherBound=\'106.1\'>\n" +
"                            <om:Property Name=\'Expression\' Value=\'System.Diagnostics.Debug.WriteLine(Excep.ToString());&#xD;&#xA;BririMex.FrameWork.ExceptionManagement.ExceptionManager.Publish(Excep);\' />\n" +
"                            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                            <om:Property Name=\'Name\' Value=\'Expression_HandleExceptions\' />\n" +
"                            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                        </om:Element>\n" +
"                    </om:Element>\n" +
"                </om:Element>\n" +
"            </om:Element>\n" +
"            <om:Element Type=\'PortDeclaration\' OID=\'b3633d6b-1418-4afa-8e01-8e029436af3b\' ParentLink=\'ServiceDeclaration_PortDeclaration\' LowerBound=\'25.1\' HigherBound=\'27.1\'>\n" +
"                <om:Property Name=\'PortModifier\' Value=\'Implements\' />\n" +
"                <om:Property Name=\'Orientation\' Value=\'Left\' />\n" +
"                <om:Property Name=\'PortIndex\' Value=\'4\' />\n" +
"                <om:Property Name=\'IsWebPort\' Value=\'False\' />\n" +
"                <om:Property Name=\'OrderedDelivery\' Value=\'False\' />\n" +
"                <om:Property Name=\'DeliveryNotification\' Value=\'None\' />\n" +
"                <om:Property Name=\'Type\' Value=\'BririMex.SylaZo.ErrorHandler.GetUnhandledErrors\' />\n" +
"                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
"                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
"                <om:Property Name=\'Name\' Value=\'BTGErrorHandler_GetUnhandledErrorsPort\' />\n" +
"                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
"                <om:Element Type=\'LogicalBindingAttribute\' OID=\'801660da-f8de-453d-aa24-0e3733ff83b8\' ParentLink=\'PortDeclaration_CLRAttribute\' LowerBound=\'25.1\' HigherBound=\'26.1\'>\n" +
"                    <om:Property Name=\'Signal\' Value=\'False\' />\n" +
"                </om:Element>\n" +
"            </om:Element>\n" +
"        </om:Element>\n" +
"    </om:Element>\n" +
"</om:MetaModel>\n";
        
        // Fills every static table before CacheStaticState is called at the end. The order
        // matters: the cache call must see the finished port, event and progress arrays.
        static ErrorHandlerProcessor() {
            __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
            __execable = false;
            // Hashes the type itself, so the id stays the same for every instance and every run of
            // this class.
            ErrorHandlerProcessor._serviceId = Microsoft.XLANGs.Core.HashHelper.HashServiceType(typeof(ErrorHandlerProcessor));
            // One lock object for the whole type, handed out by StaleStateLock.
            ErrorHandlerProcessor._lockIdentity = new object();
            ErrorHandlerProcessor._correlationTypes = null;
            // Builds the only PortInfo. It binds the procedure operation to the port field found
            // by reflection, marks the port as implemented (the orchestration receives on it), and
            // uses a hash of the type and port name as its key. The name string here must match
            // the field name exactly.
            ErrorHandlerProcessor._portInfo = new Microsoft.XLANGs.Core.PortInfo[] {
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            BririMex.SylaZo.ErrorHandler.GetUnhandledErrors.procedure}, typeof(ErrorHandlerProcessor).GetField("BTGErrorHandler_GetUnhandledErrorsPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance), Microsoft.XLANGs.BaseTypes.Polarity.implements, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(ErrorHandlerProcessor), "BTGErrorHandler_GetUnhandledErrorsPort"), null)};
            // Index order matters because FireEvent calls use fixed indices. The third argument
            // rises with nesting: 1 for the main scope, 2 for statements inside it, 3 for the
            // catch handler. Each shape appears twice, true when it starts and false when it ends;
            // for example, 3 and 4 are the receive.
            __eventLocations = new Microsoft.XLANGs.RuntimeTypes.Location[] {
                    new Microsoft.XLANGs.RuntimeTypes.Location(0, "00000000-0000-0000-0000-000000000000", 1, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(1, "e8b72987-237c-4a8d-85e4-6d37be3cd9ff", 1, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(2, "00000000-0000-0000-0000-000000000000", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(3, "27313f65-241d-4bde-8bc6-834eb2a55072", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(4, "27313f65-241d-4bde-8bc6-834eb2a55072", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(5, "00000000-0000-0000-0000-000000000000", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(6, "53ec3882-a10f-43da-8951-243b0b33917c", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(7, "53ec3882-a10f-43da-8951-243b0b33917c", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(8, "ab41ee9b-2767-4e03-b78b-eae1198205bb", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(9, "ab41ee9b-2767-4e03-b78b-eae1198205bb", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(10, "43a4842c-2121-4c27-be9b-631bbdbfc6c1", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(11, "43a4842c-2121-4c27-be9b-631bbdbfc6c1", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(12, "77d0ef0e-f00b-450d-8f15-a1be255c22a9", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(13, "7d1414b1-545f-4aa7-90cc-11b381aafae3", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(14, "7d1414b1-545f-4aa7-90cc-11b381aafae3", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(15, "d9a62ee8-7095-4a91-8ee9-3f5840aa83ac", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(16, "d9a62ee8-7095-4a91-8ee9-3f5840aa83ac", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(17, "77d0ef0e-f00b-450d-8f15-a1be255c22a9", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(18, "a5b13aaa-3aa6-4985-b6c7-bf256a22208e", 2, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(19, "a5b13aaa-3aa6-4985-b6c7-bf256a22208e", 2, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(20, "e14c9e4c-245b-4888-a324-e81e9f1856fd", 3, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(21, "b89f9e32-a2dd-43d5-b3e2-d264ffc9b759", 3, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(22, "b89f9e32-a2dd-43d5-b3e2-d264ffc9b759", 3, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(23, "00000000-0000-0000-0000-000000000000", 3, true),
                    new Microsoft.XLANGs.RuntimeTypes.Location(24, "00000000-0000-0000-0000-000000000000", 3, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(25, "e14c9e4c-245b-4888-a324-e81e9f1856fd", 3, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(26, "e8b72987-237c-4a8d-85e4-6d37be3cd9ff", 1, false),
                    new Microsoft.XLANGs.RuntimeTypes.Location(27, "00000000-0000-0000-0000-000000000000", 1, false)};
            // Operation kinds combined with Start or End. Indices are fixed by the FireEvent
            // calls; for example, [6] and [11] are the loop's start and end, and [12] and [13] are
            // the catch's start and end.
            ErrorHandlerProcessor.__eventData = new Microsoft.XLANGs.RuntimeTypes.EventData[] {
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Body),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Scope),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Receive),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Expression),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Expression),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Construct),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.While),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.WhileBody),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Exec),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Exec),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.WhileBody),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.While),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.Start | Microsoft.XLANGs.RuntimeTypes.Operation.Catch),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Catch),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Scope),
                    new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Body)};
            // segment0 Progress 0 to 2 report location 0 (body start); Progress 3 and 4 report
            // location 27 (body end).
            ErrorHandlerProcessor.__progressLocation0 = new int[] {
                    0,
                    0,
                    0,
                    27,
                    27};
            // segment1 Progress 5, the step after the scope returns, reports location 26, which
            // ends the main scope.
            ErrorHandlerProcessor.__progressLocation1 = new int[] {
                    0,
                    0,
                    1,
                    1,
                    1,
                    26,
                    27,
                    27,
                    27,
                    27};
            // Grouped by step: for example, Progress 18 to 26 all report location 11, the
            // initialization expression, whose work covers configuration, manager, actions, count
            // and counter.
            ErrorHandlerProcessor.__progressLocation2 = new int[] {
                    3,
                    3,
                    3,
                    4,
                    4,
                    4,
                    4,
                    4,
                    4,
                    6,
                    6,
                    7,
                    7,
                    8,
                    8,
                    9,
                    10,
                    10,
                    11,
                    11,
                    11,
                    11,
                    11,
                    11,
                    11,
                    11,
                    11,
                    12,
                    12,
                    12,
                    13,
                    13,
                    14,
                    14,
                    14,
                    14,
                    14,
                    14,
                    14,
                    14,
                    14,
                    15,
                    15,
                    16,
                    16,
                    17,
                    17,
                    17,
                    18,
                    18,
                    19,
                    19,
                    19,
                    19,
                    19};
            // Catch-handler progress: 0 and 1 report the catch start (20), 2 to 5 the expression
            // (21 and 22), and 6 and 7 the catch end (25).
            ErrorHandlerProcessor.__progressLocation3 = new int[] {
                    20,
                    20,
                    21,
                    21,
                    22,
                    22,
                    25,
                    25};
            // Order must follow segment numbers 0 to 3, since each segment's Progress is looked up
            // in the table at its own index.
            ErrorHandlerProcessor.__progressLocations = new int[][] {
                    ErrorHandlerProcessor.__progressLocation0,
                    ErrorHandlerProcessor.__progressLocation1,
                    ErrorHandlerProcessor.__progressLocation2,
                    ErrorHandlerProcessor.__progressLocation3};
            // Runs last so the cached state includes every array set above.
            CacheStaticState(ErrorHandlerProcessor._serviceId);
        }
        
        // Shared by both constructors. It wires the four segment methods, creates the root context
        // and allocates the context array before FinalConstruct runs.
        private void ConstructorHelper() {
            // Each Segment binds one method. The third number matches the _stateMgrs index that
            // method reads as its own context: 0 for segment0, 1 for segment1, 2 for segment2 and
            // for segment3, whose catch handler runs in the scope context.
            this._segments = new Microsoft.XLANGs.Core.Segment[] {
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment0), 0, 0, 0),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment1), 1, 1, 1),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment2), 1, 2, 2),
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment3), 1, 2, 3)};
            // Starts with no locks held.
            this._Locks = 0;
            // The root context owns the subscription wrapper that segment0 fills and segment2
            // reads.
            this._rootContext = new __ErrorHandlerProcessor_root_0(this);
            // Three slots, but only slot 0 is filled here. Slot 1 is filled in segment0 case 1 and
            // slot 2 in segment1 case 3, so earlier casts of those slots yield null.
            this._stateMgrs = new Microsoft.XLANGs.Core.IStateManager[3];
            this._stateMgrs[0] = this._rootContext;
            // Called after segments and contexts exist, so the base class sees a fully wired
            // instance.
            this.FinalConstruct();
        }
        
        // Constructor for a top-level instance that is started in a session with its own tracker.
        public ErrorHandlerProcessor(System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXSession session, Microsoft.BizTalk.XLANGs.BTXEngine.BTXEvents tracker) : 
                base(instanceId, session, "ErrorHandlerProcessor", tracker) {
            this.ConstructorHelper();
        }
        
        // Constructor for an instance started from a parent service at the given call index.
        public ErrorHandlerProcessor(int callIndex, System.Guid instanceId, Microsoft.BizTalk.XLANGs.BTXEngine.BTXService parent) : 
                base(callIndex, instanceId, parent, "ErrorHandlerProcessor") {
            this.ConstructorHelper();
        }
        
        // Same hashed id for every instance, read by ServiceId.
        public static System.Guid UUID {
            get {
                return ErrorHandlerProcessor._serviceId;
            }
        }
        
        // Returns the designer model text. It is data only; changing it does not change the
        // executed steps.
        public override string odXml {
            get {
                return _symODXML;
            }
        }
        
        // Null, because the service uses no correlation.
        public override global::Microsoft.XLANGs.Core.CorrelationType[] CorrelationTypes {
            get {
                return ErrorHandlerProcessor._correlationTypes;
            }
        }
        
        // The setter writes a static field, so every instance of this class sees the latest value.
        public override System.Guid[] ConvoySetGuids {
            get {
                return ErrorHandlerProcessor._convoySetIds;
            }
            set {
                ErrorHandlerProcessor._convoySetIds = value;
            }
        }
        
        // Returns null: there is no static convoy set information.
        public static object[] StaticConvoySetInformation {
            get {
                return null;
            }
        }
        
        // Returns the shared one-element port array built in the static constructor.
        public override global::Microsoft.XLANGs.Core.PortInfo[] PortInformation {
            get {
                return ErrorHandlerProcessor._portInfo;
            }
        }
        
        // Builds a fresh Hashtable on each call, keyed by port name, with the single port from
        // _portInfo.
        public static System.Collections.Hashtable PortsInformation {
            get {
                global::System.Collections.Hashtable portsInformation = new global::System.Collections.Hashtable();
                portsInformation[ErrorHandlerProcessor._portInfo[0].Name] = ErrorHandlerProcessor._portInfo[0];
                return portsInformation;
            }
        }
        
        // No services are invoked by call, so the array is empty.
        public static System.Type[] InvokedServicesTypes {
            get {
                return new System.Type[0];
            }
        }
        
        // No services are called either.
        public static System.Type[] CalledServicesTypes {
            get {
                return new System.Type[0];
            }
        }
        
        // Must list ErrorHandlerActionProcessor because segment2 case 43 starts it with
        // ExecService. Keep this list in step with the types passed there.
        public static System.Type[] ExecedServicesTypes {
            get {
                return new System.Type[] {
                        typeof(ErrorHandlerActionProcessor)};
            }
        }
        
        // One activating subscription for port 0. The 0 and true here echo the first and last
        // arguments of the StaticSubscription attribute on the class.
        public static object[] StaticSubscriptionsInformation {
            get {
                return new object[] {
                        new object[] {
                            ErrorHandlerProcessor._portInfo[0], 0, null, -1, true}};
            }
        }
        
        // Shared tracking locations from the static constructor.
        public override Microsoft.XLANGs.RuntimeTypes.Location[] EventLocations {
            get {
                return ErrorHandlerProcessor.__eventLocations;
            }
        }
        
        // Returns the type-level hashed id, not anything specific to the instance.
        public override System.Guid ServiceId {
            get {
                return ErrorHandlerProcessor.UUID;
            }
        }
        
        // Backed by a static field, so setting the ids from one instance changes them for all.
        protected override System.Guid[] ActivationSubGuids {
            get {
                return ErrorHandlerProcessor._activationSubIds;
            }
            set {
                ErrorHandlerProcessor._activationSubIds = value;
            }
        }
        
        // Hands the base class the single lock object shared by the type.
        protected override object StaleStateLock {
            get {
                return ErrorHandlerProcessor._lockIdentity;
            }
        }
        
        // Jagged table indexed first by segment, then by that segment's Progress.
        public override int[][] ProgressLocations {
            get {
                return ErrorHandlerProcessor.__progressLocations;
            }
        }
        
        // True because a message on the receive port creates the instance; the model marks that
        // receive with Activate True.
        protected override bool HasActivation {
            get {
                return true;
            }
        }
        
        // Empty body entry with no compensation declared; the work runs through the segment
        // methods.
        [Microsoft.XLANGs.BaseTypes.CallCompensation(Microsoft.XLANGs.BaseTypes.EXLangSCallCompensationInfo.eNone, new string[0], new string[0])]
        public static void __bodyProxy() {
        }
        
        // Root segment. It creates the port and the activation subscription, creates the
        // orchestration transaction context, starts it (which runs segment1) and returns Blocked.
        // When it runs again at case 3 it commits, finishes and marks the service done.
        public global::Microsoft.XLANGs.Core.StopConditions segment0(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[0];
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[0]));
            // Read from the array on every entry because the local does not survive between calls.
            // It is null until case 1 has stored the new context.
            __ErrorHandlerProcessor_1 __Orchestration = ((__ErrorHandlerProcessor_1)(this._stateMgrs[1]));
            __ErrorHandlerProcessor_root_0 __ctx_segment0 = ((__ErrorHandlerProcessor_root_0)(this._stateMgrs[0]));
            // Each call enters at the case given by segment.Progress, so a resumed call skips work
            // already done. Whenever PostProgressInc or PreProgressInc returns false, the method
            // returns Paused instead of going on to the next case.
            switch (segment.Progress) {
                case 0:
                    // The port must exist before the subscription wrapper below references it.
                    this.BTGErrorHandler_GetUnhandledErrorsPort = new BririMex.SylaZo.ErrorHandler.GetUnhandledErrors(0, this);
                    __ctx.PrologueCompleted = true;
                    // Wraps activation subscription [0] with the port. segment2 case 2 uses this
                    // wrapper to get the incoming message id.
                    __ctx_segment0.__subWrapper0 = new Microsoft.XLANGs.Core.SubscriptionWrapper(this.ActivationSubGuids[0], this.BTGErrorHandler_GetUnhandledErrorsPort, this);
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // If the caller's stopOn includes Initialized, the method stops after setup.
                    // With that bit set it returns Initialized; without it, control falls into
                    // case 1 and starts the body.
                    if (((stopOn & Microsoft.XLANGs.Core.StopConditions.Initialized) == 0)) {
                        goto case 1;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.Initialized;
                case 1:
                    // Creates the orchestration-level long-running transaction (index 1). Storing
                    // it in slot 1 lets segment1 and segment2 find it.
                    __Orchestration = new __ErrorHandlerProcessor_1(this);
                    this._stateMgrs[1] = __Orchestration;
                    if ((this.PostProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 2;
                case 2:
                    // Starting the context runs segment1. Control returns here with Blocked until
                    // segment1 reports completion.
                    __ctx_segment0.StartContext(segment, __Orchestration);
                    if ((this.PostProgressInc(segment, __ctx, 3) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Returning Blocked leaves the root waiting; the next entry, at case 3,
                    // happens after segment1 case 9 calls PredecessorDone on segment 0.
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 3:
                    // A false result keeps the root at case 3 and returns Blocked, so the cleanup
                    // is tried again on the next call.
                    if ((__ctx_segment0.CleanupAndPrepareToCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 4) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 4;
                case 4:
                    // Order matters: the orchestration context's Finally runs before the service
                    // is marked done, and the root commits last.
                    __Orchestration.Finally();
                    this.ServiceDone(segment, (Microsoft.XLANGs.Core.Context)this._stateMgrs[0]);
                    __ctx_segment0.OnCommit();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Orchestration body. It resets variables, fires body and scope start events, creates and
        // starts the scope context (running segment2), then closes the port, clears variables and
        // messages, fires the end events, commits and hands control back to the root segment.
        public global::Microsoft.XLANGs.Core.StopConditions segment1(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[1];
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[1]));
            __ErrorHandlerProcessor_1 __Orchestration = ((__ErrorHandlerProcessor_1)(this._stateMgrs[1]));
            // Null on the first passes, since slot 2 is filled only in case 3. This is why the
            // cleanup in case 5 checks it for null before each use.
            __Transaction_Scope_2 __ctx_segment1 = ((__Transaction_Scope_2)(this._stateMgrs[2]));
            switch (segment.Progress) {
                case 0:
                    // Resets the orchestration copies of every variable. segment2 case 0 copies
                    // these values into the scope context before it uses them.
                    __Orchestration.__Cnfg = default(BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration);
                    __Orchestration.__Actns = default(BririMex.SylaZo.ErrorHandler.Logic.DBActions);
                    __Orchestration.__db = default(BririMex.SylaZo.ErrorHandler.Logic.DBManager);
                    __Orchestration.__iCounter = default(int);
                    __Orchestration.__iErrorsCount = default(int);
                    __Orchestration.__xPathString = ((string)(null));
                    __Orchestration.__Error = default(BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError);
                    // Unlike the other variables, varXDoc gets a new proxy object rather than a
                    // default. segment2 copies it and, in case 8, sets its UnderlyingXmlDocument,
                    // which needs an existing proxy.
                    __Orchestration.__varXDoc = new Microsoft.XLANGs.RuntimeTypes.XmlDocumentSerializationProxy();
                    __ctx.PrologueCompleted = true;
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    if ((this.PreProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Fires the body start event (location 0). When a debugger is attached, the
                    // segment stops in a breakpoint instead of continuing to case 2.
                    this.Tracker.FireEvent(__eventLocations[0], __eventData[0], _stateMgrs[1].TrackDataStream);
                    // This IsDebugged check follows every tracking event in the file: if it is
                    // false, control goes straight to the next case; if it is true, the method
                    // returns InBreakpoint and resumes at that next case.
                    if ((this.IsDebugged == false)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if ((this.PreProgressInc(segment, __ctx, 3) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[1], __eventData[1], _stateMgrs[1].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    // Creates the transaction scope context (index 2). segment2 uses it and the
                    // catch segment3 uses it too, so it must exist before either runs.
                    __ctx_segment1 = new __Transaction_Scope_2(this);
                    this._stateMgrs[2] = __ctx_segment1;
                    if ((this.PostProgressInc(segment, __ctx, 4) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 4;
                case 4:
                    // Starts the scope, which runs segment2; this segment then blocks at case 5.
                    __Orchestration.StartContext(segment, __ctx_segment1);
                    if ((this.PostProgressInc(segment, __ctx, 5) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // segment2 case 54 calls PredecessorDone on segment 1, which lets this segment
                    // continue at case 5.
                    return Microsoft.XLANGs.Core.StopConditions.Blocked;
                case 5:
                    if ((this.PreProgressInc(segment, __ctx, 6) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The port is closed and set to null once the scope has finished, so no
                    // further messages are taken for this instance.
                    if ((this.BTGErrorHandler_GetUnhandledErrorsPort != null)) {
                        this.BTGErrorHandler_GetUnhandledErrorsPort.Close(__Orchestration, segment);
                        this.BTGErrorHandler_GetUnhandledErrorsPort = null;
                    }
                    this.Tracker.FireEvent(__eventLocations[26], __eventData[14], _stateMgrs[1].TrackDataStream);
                    // Calls Finally on the scope context before its fields are cleared.
                    __ctx_segment1.Finally();
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__varXDoc = default(Microsoft.XLANGs.RuntimeTypes.XmlDocumentSerializationProxy);
                    }
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__Error = default(BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError);
                    }
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__xPathString = ((string)(null));
                    }
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__db = default(BririMex.SylaZo.ErrorHandler.Logic.DBManager);
                    }
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__Actns = default(BririMex.SylaZo.ErrorHandler.Logic.DBActions);
                    }
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__Cnfg = default(BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration);
                    }
                    if (((__ctx_segment1 != null) 
                                && (__ctx_segment1.__UHErrors != null))) {
                        // Messages are unreferenced before being set to default, to balance the
                        // RefMessage calls made in segment2 when they were assigned. Each is
                        // checked for null first because a scope that failed early may never have
                        // set it.
                        __ctx_segment1.UnrefMessage(__ctx_segment1.__UHErrors);
                        __ctx_segment1.__UHErrors = default(BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema);
                    }
                    if (((__ctx_segment1 != null) 
                                && (__ctx_segment1.__RecievedUnhandledErrorsMsg != null))) {
                        __ctx_segment1.UnrefMessage(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                        __ctx_segment1.__RecievedUnhandledErrorsMsg = default(BririMex.SylaZo.ErrorHandler.UnhandledErrors);
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__varXDoc = default(Microsoft.XLANGs.RuntimeTypes.XmlDocumentSerializationProxy);
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__Error = default(BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError);
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__xPathString = ((string)(null));
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__db = default(BririMex.SylaZo.ErrorHandler.Logic.DBManager);
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__Actns = default(BririMex.SylaZo.ErrorHandler.Logic.DBActions);
                    }
                    if ((__Orchestration != null)) {
                        __Orchestration.__Cnfg = default(BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration);
                    }
                    // The same release is repeated on the orchestration context, which holds its
                    // own references to the two messages.
                    if (((__Orchestration != null) 
                                && (__Orchestration.__UHErrors != null))) {
                        __Orchestration.UnrefMessage(__Orchestration.__UHErrors);
                        __Orchestration.__UHErrors = default(BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema);
                    }
                    if (((__Orchestration != null) 
                                && (__Orchestration.__RecievedUnhandledErrorsMsg != null))) {
                        __Orchestration.UnrefMessage(__Orchestration.__RecievedUnhandledErrorsMsg);
                        __Orchestration.__RecievedUnhandledErrorsMsg = default(BririMex.SylaZo.ErrorHandler.UnhandledErrors);
                    }
                    if ((this.IsDebugged == false)) {
                        goto case 6;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 6:
                    if ((this.PreProgressInc(segment, __ctx, 7) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Body end event (location 27), fired after the variables are released and
                    // before commit.
                    this.Tracker.FireEvent(__eventLocations[27], __eventData[15], _stateMgrs[1].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // A false result returns Blocked and leaves Progress at case 7, so the commit
                    // preparation is tried again.
                    if ((__Orchestration.CleanupAndPrepareToCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 8) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 8;
                case 8:
                    if ((this.PreProgressInc(segment, __ctx, 9) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Commits the orchestration transaction before the segment reports completion.
                    __Orchestration.OnCommit();
                    goto case 9;
                case 9:
                    // Marks this segment finished and wakes the root segment, which continues at
                    // its case 3.
                    segment.SegmentDone();
                    this._segments[0].PredecessorDone(this);
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Body of the transaction scope. It receives the message, maps it, loads configuration,
        // manager and actions, counts DBError elements, loops over them by 1-based XPath position
        // to start one action processor per error, deletes old errors, then commits and wakes
        // segment1. An exception raised here goes to __Transaction_Scope_2.OnError.
        public global::Microsoft.XLANGs.Core.StopConditions segment2(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            global::Microsoft.XLANGs.Core.Envelope __env = ((global::Microsoft.XLANGs.Core.Envelope)(null));
            global::Microsoft.XLANGs.RuntimeTypes.EventData __evtDta = default(global::Microsoft.XLANGs.RuntimeTypes.EventData);
            // Holds the loop condition result for case 28.
            bool temp;
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[2];
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[2]));
            __ErrorHandlerProcessor_1 __Orchestration = ((__ErrorHandlerProcessor_1)(this._stateMgrs[1]));
            __ErrorHandlerProcessor_root_0 __ctx_segment0 = ((__ErrorHandlerProcessor_root_0)(this._stateMgrs[0]));
            __Transaction_Scope_2 __ctx_segment1 = ((__Transaction_Scope_2)(this._stateMgrs[2]));
            switch (segment.Progress) {
                case 0:
                    // The scope starts from the orchestration's values. Message references are
                    // counted with RefMessage only when non-null; on a first run both messages are
                    // still null.
                    __ctx_segment1.__RecievedUnhandledErrorsMsg = __Orchestration.__RecievedUnhandledErrorsMsg;
                    if ((__ctx_segment1.__RecievedUnhandledErrorsMsg != null)) {
                        __ctx_segment1.RefMessage(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                    }
                    __ctx_segment1.__Cnfg = __Orchestration.__Cnfg;
                    __ctx_segment1.__Actns = __Orchestration.__Actns;
                    __ctx_segment1.__xPathString = __Orchestration.__xPathString;
                    __ctx_segment1.__Error = __Orchestration.__Error;
                    __ctx_segment1.__varXDoc = __Orchestration.__varXDoc;
                    __ctx_segment1.__UHErrors = __Orchestration.__UHErrors;
                    if ((__ctx_segment1.__UHErrors != null)) {
                        __ctx_segment1.RefMessage(__ctx_segment1.__UHErrors);
                    }
                    __ctx_segment1.__db = __Orchestration.__db;
                    __ctx_segment1.__iErrorsCount = __Orchestration.__iErrorsCount;
                    __ctx_segment1.__iCounter = __Orchestration.__iCounter;
                    __ctx.PrologueCompleted = true;
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    if ((this.PreProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Fires the receive start event (location 3, event kind [2]).
                    this.Tracker.FireEvent(__eventLocations[3], __eventData[2], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    // Waits on the activation subscription created in segment0. Until a message id
                    // is available the call returns false and the segment returns Blocked, staying
                    // at case 2.
                    if ((this.BTGErrorHandler_GetUnhandledErrorsPort.GetMessageId(__ctx_segment0.__subWrapper0.getSubscription(this), segment, __ctx_segment1, out __env) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if ((__ctx_segment1.__RecievedUnhandledErrorsMsg != null)) {
                        __ctx_segment1.UnrefMessage(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                    }
                    // Any earlier message is unreferenced before a new message object replaces it,
                    // so reference counts stay balanced.
                    __ctx_segment1.__RecievedUnhandledErrorsMsg = new BririMex.SylaZo.ErrorHandler.UnhandledErrors("RecievedUnhandledErrorsMsg", __ctx_segment1);
                    __ctx_segment1.RefMessage(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                    // Fills the new message from the envelope through operation 0 on the port, in
                    // the scope context.
                    this.BTGErrorHandler_GetUnhandledErrorsPort.ReceiveMessage(0, __env, __ctx_segment1.__RecievedUnhandledErrorsMsg, null, (Microsoft.XLANGs.Core.Context)this._stateMgrs[2], segment);
                    if ((this.PostProgressInc(segment, __ctx, 3) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 3;
                case 3:
                    if ((this.PreProgressInc(segment, __ctx, 4) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The receive end event carries the received message and the port name, so
                    // tracking can show what arrived.
                    __evtDta = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Receive);
                    __evtDta.Messages.Add(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                    __evtDta.PortName = "BTGErrorHandler_GetUnhandledErrorsPort";
                    this.Tracker.FireEvent(__eventLocations[4], __evtDta, _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 4;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 4:
                    // Cases 4 to 8 give each variable its initial value. Cnfg and Actns are
                    // replaced in cases 19 and 23. Error is replaced inside the loop, so it keeps
                    // this instance when the loop body never runs.
                    __ctx_segment1.__Cnfg = new BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration();
                    if ((this.PostProgressInc(segment, __ctx, 5) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 5;
                case 5:
                    __ctx_segment1.__Actns = new BririMex.SylaZo.ErrorHandler.Logic.DBActions();
                    if ((this.PostProgressInc(segment, __ctx, 6) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 6;
                case 6:
                    // Starts as an empty string and is set to a positional XPath in case 31.
                    __ctx_segment1.__xPathString = "";
                    if ((this.PostProgressInc(segment, __ctx, 7) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 7;
                case 7:
                    // Placeholder error object that the loop replaces on each pass.
                    __ctx_segment1.__Error = new BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError();
                    if ((this.PostProgressInc(segment, __ctx, 8) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 8;
                case 8:
                    // Needs the proxy created in segment1 case 0 and copied in case 0 here.
                    __ctx_segment1.__varXDoc.UnderlyingXmlDocument = new System.Xml.XmlDocument();
                    if ((this.PostProgressInc(segment, __ctx, 9) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 9;
                case 9:
                    if ((this.PreProgressInc(segment, __ctx, 10) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[6], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 10;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 10:
                    // Written through Debug.WriteLine, which the #define DEBUG at the top keeps
                    // compiled in.
                    System.Diagnostics.Debug.WriteLine("I Just started will do the mapping");
                    if ((this.PostProgressInc(segment, __ctx, 11) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 11;
                case 11:
                    if ((this.PreProgressInc(segment, __ctx, 12) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[7], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 12;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 12:
                    BririMex.FrameWork.HelperMethods.IsValidModule("3C-00-3F-00-78-00-6D-00-6C-00-20-00-76-00-65-00-72-00-73-00-69-00-6F-00-6E-00-3D-00-22-00-31-00-2E-00-30-00-22-00-20-00-65-00-6E-00-63-00-6F-00-64-00-69-00-6E-00-67-00-3D-00-22-00-75-00-74-00-66-00-2D-00-31-00-36-00-22-00-3F-00-3E-00-0D-00-0A-00-3C-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-69-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-2D-00-69-00-6E-00-73-00-74-00-61-00-6E-00-63-00-65-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3A-00-78-00-73-00-64-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-77-00-33-00-2E-00-6F-00-72-00-67-00-2F-00-32-00-30-00-30-00-31-00-2F-00-58-00-4D-00-4C-00-53-00-63-00-68-00-65-00-6D-00-61-00-22-00-20-00-78-00-6D-00-6C-00-6E-00-73-00-3D-00-22-00-68-00-74-00-74-00-70-00-3A-00-2F-00-2F-00-77-00-77-00-77-00-2E-00-47-00-65-00-6E-00-65-00-74-00-69-00-63-00-54-00-68-00-6F-00-75-00-67-00-68-00-74-00-2E-00-63-00-6F-00-6D-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-53-00-63-00-68-00-65-00-6D-00-61-00-2E-00-78-00-73-00-64-00-22-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-44-00-61-00-74-00-61-00-3E-00-43-00-50-00-54-00-43-00-32-00-4E-00-51-00-61-00-48-00-51-00-58-00-4F-00-78-00-41-00-59-00-78-00-31-00-77-00-4A-00-72-00-35-00-5A-00-59-00-2B-00-79-00-6A-00-73-00-56-00-71-00-41-00-39-00-5A-00-66-00-4E-00-6B-00-34-00-61-00-44-00-73-00-4B-00-56-00-72-00-53-00-6B-00-44-00-61-00-67-00-72-00-74-00-7A-00-50-00-59-00-35-00-6E-00-73-00-4C-00-2B-00-49-00-63-00-63-00-45-00-30-00-6B-00-75-00-36-00-35-00-4E-00-76-00-58-00-71-00-39-00-42-00-45-00-36-00-39-00-61-00-51-00-47-00-30-00-6C-00-4B-00-77-00-67-00-77-00-74-00-75-00-6D-00-65-00-4F-00-56-00-77-00-4D-00-61-00-69-00-59-00-64-00-59-00-4C-00-77-00-52-00-6F-00-6E-00-55-00-37-00-34-00-4D-00-2B-00-33-00-44-00-4E-00-75-00-2F-00-35-00-6B-00-69-00-66-00-6F-00-77-00-57-00-59-00-58-00-52-00-4A-00-46-00-75-00-4B-00-63-00-57-00-4D-00-67-00-47-00-2F-00-54-00-48-00-50-00-54-00-6D-00-76-00-65-00-53-00-6F-00-52-00-6A-00-72-00-44-00-72-00-41-00-41-00-59-00-31-00-44-00-48-00-38-00-4B-00-70-00-6E-00-35-00-55-00-69-00-65-00-45-00-62-00-4C-00-43-00-61-00-57-00-35-00-71-00-34-00-6A-00-4C-00-44-00-73-00-55-00-75-00-61-00-32-00-2F-00-7A-00-4C-00-68-00-4B-00-37-00-37-00-52-00-32-00-53-00-48-00-36-00-6A-00-2B-00-2F-00-4D-00-4D-00-64-00-45-00-38-00-76-00-31-00-46-00-48-00-6B-00-6D-00-61-00-37-00-52-00-69-00-50-00-62-00-59-00-6C-00-44-00-6D-00-64-00-4E-00-65-00-39-00-34-00-6E-00-30-00-35-00-4A-00-4B-00-63-00-62-00-51-00-64-00-57-00-6C-00-45-00-56-00-34-00-75-00-4D-00-46-00-51-00-75-00-36-00-6D-00-51-00-72-00-65-00-30-00-74-00-36-00-34-00-45-00-31-00-66-00-37-00-4B-00-41-00-72-00-41-00-4A-00-61-00-4D-00-38-00-67-00-30-00-61-00-6F-00-6E-00-4B-00-56-00-6C-00-6D-00-6F-00-74-00-50-00-52-00-49-00-78-00-47-00-2B-00-51-00-43-00-47-00-42-00-55-00-2B-00-2B-00-77-00-55-00-34-00-6F-00-31-00-67-00-46-00-35-00-36-00-71-00-71-00-4D-00-32-00-45-00-31-00-30-00-51-00-2B-00-74-00-4F-00-36-00-64-00-37-00-32-00-79-00-61-00-7A-00-63-00-2F-00-2B-00-79-00-76-00-49-00-42-00-42-00-61-00-65-00-71-00-34-00-4C-00-61-00-61-00-70-00-6A-00-34-00-33-00-54-00-5A-00-49-00-44-00-62-00-38-00-6B-00-45-00-77-00-46-00-61-00-44-00-2B-00-7A-00-45-00-5A-00-36-00-4E-00-53-00-33-00-74-00-31-00-34-00-6C-00-61-00-34-00-6B-00-59-00-71-00-5A-00-6F-00-30-00-4B-00-51-00-51-00-32-00-5A-00-65-00-37-00-6A-00-48-00-59-00-6C-00-70-00-6B-00-71-00-6F-00-52-00-4A-00-66-00-66-00-39-00-71-00-46-00-44-00-4E-00-68-00-47-00-32-00-44-00-34-00-58-00-67-00-41-00-30-00-5A-00-6A-00-35-00-33-00-33-00-67-00-54-00-73-00-35-00-41-00-79-00-6E-00-41-00-34-00-68-00-39-00-5A-00-58-00-48-00-69-00-38-00-58-00-4C-00-77-00-31-00-56-00-49-00-68-00-66-00-79-00-34-00-2B-00-31-00-79-00-65-00-33-00-32-00-53-00-69-00-6C-00-68-00-7A-00-38-00-4F-00-43-00-4C-00-62-00-50-00-45-00-34-00-37-00-4A-00-64-00-5A-00-45-00-4F-00-41-00-4A-00-4C-00-4D-00-69-00-73-00-30-00-72-00-6B-00-77-00-52-00-71-00-61-00-75-00-44-00-30-00-2B-00-6C-00-2F-00-4F-00-48-00-57-00-4C-00-75-00-4E-00-75-00-71-00-6E-00-76-00-66-00-67-00-47-00-58-00-7A-00-75-00-58-00-63-00-43-00-34-00-5A-00-79-00-58-00-48-00-41-00-4B-00-6B-00-48-00-56-00-32-00-44-00-53-00-57-00-71-00-41-00-47-00-35-00-76-00-6D-00-30-00-32-00-68-00-41-00-62-00-71-00-76-00-47-00-70-00-45-00-55-00-4E-00-69-00-77-00-78-00-59-00-48-00-38-00-76-00-6B-00-74-00-68-00-35-00-2B-00-73-00-6B-00-33-00-41-00-4B-00-41-00-2B-00-52-00-73-00-4B-00-50-00-39-00-6F-00-3C-00-2F-00-44-00-61-00-74-00-61-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-75-00-72-00-63-00-7A-00-77-00-66-00-31-00-6B-00-2B-00-4E-00-6C-00-62-00-62-00-59-00-42-00-4A-00-58-00-72-00-6B-00-48-00-49-00-66-00-51-00-74-00-75-00-6B-00-36-00-64-00-70-00-2F-00-57-00-64-00-3C-00-2F-00-4B-00-65-00-79-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-20-00-20-00-3C-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-46-00-6B-00-51-00-63-00-6D-00-56-00-69-00-39-00-4A-00-2B-00-38-00-3D-00-3C-00-2F-00-49-00-56-00-53-00-74-00-72-00-69-00-6E-00-67-00-3E-00-0D-00-0A-00-3C-00-2F-00-53-00-65-00-63-00-75-00-72-00-65-00-4D-00-65-00-73-00-73-00-61-00-67-00-65-00-3E-00");
                    if ((this.PostProgressInc(segment, __ctx, 13) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 13;
                case 13:
                    if ((this.PreProgressInc(segment, __ctx, 14) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[8], __eventData[5], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 14;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 14:
                    // Builds the new message in a local first, so the scope's UHErrors is swapped
                    // only after the transform has succeeded.
                    BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema __msg_UHErrors_2 = new BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema("UHErrors", __ctx_segment1);
                    // Runs the map: the first array holds the destination part of the new message,
                    // the second the parameters part of the received message.
                    this.ApplyTransform(typeof(BririMex.SylaZo.ErrorHandler.SQLUnhandledErrorsToErrorsMap), new object[] {
                                __msg_UHErrors_2.part}, new object[] {
                                __ctx_segment1.__RecievedUnhandledErrorsMsg.parameters});
                    // The old UHErrors is released before being replaced, and the new one is
                    // referenced and marked fully constructed.
                    if ((__ctx_segment1.__UHErrors != null)) {
                        __ctx_segment1.UnrefMessage(__ctx_segment1.__UHErrors);
                    }
                    __ctx_segment1.__UHErrors = __msg_UHErrors_2;
                    __ctx_segment1.RefMessage(__ctx_segment1.__UHErrors);
                    ((Microsoft.XLANGs.Core.XMessage)(__ctx_segment1.__UHErrors)).ConstructionCompleteEvent(true);
                    if ((this.PostProgressInc(segment, __ctx, 15) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 15;
                case 15:
                    if ((this.PreProgressInc(segment, __ctx, 16) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The construct end event lists both the new and the source message.
                    __evtDta = new Microsoft.XLANGs.RuntimeTypes.EventData(Microsoft.XLANGs.RuntimeTypes.Operation.End | Microsoft.XLANGs.RuntimeTypes.Operation.Construct);
                    __evtDta.Messages.Add(__ctx_segment1.__UHErrors);
                    __evtDta.Messages.Add(__ctx_segment1.__RecievedUnhandledErrorsMsg);
                    this.Tracker.FireEvent(__eventLocations[9], __evtDta, _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 16;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 16:
                    if ((this.PreProgressInc(segment, __ctx, 17) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[10], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 17;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 17:
                    System.Diagnostics.Debug.WriteLine("I am going to read the configuration");
                    if ((this.PostProgressInc(segment, __ctx, 18) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 18;
                case 18:
                    if ((this.PreProgressInc(segment, __ctx, 19) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[11], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 19;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 19:
                    // Loads configuration. The database manager in case 21 and the retention
                    // period in case 49 both read from it, so it must come first.
                    __ctx_segment1.__Cnfg = BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration.Load();
                    if ((this.PostProgressInc(segment, __ctx, 20) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 20;
                case 20:
                    System.Diagnostics.Debug.WriteLine("I am going to create the Manager");
                    if ((this.PostProgressInc(segment, __ctx, 21) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 21;
                case 21:
                    // The manager is built from the configuration's connection string. The actions
                    // lookup in case 23 and the delete in case 51 both go through it.
                    __ctx_segment1.__db = new BririMex.SylaZo.ErrorHandler.Logic.DBManager(__ctx_segment1.__Cnfg.DatabaseConnectionString);
                    if ((this.PostProgressInc(segment, __ctx, 22) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 22;
                case 22:
                    System.Diagnostics.Debug.WriteLine("I am going to get the Rules");
                    if ((this.PostProgressInc(segment, __ctx, 23) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 23;
                case 23:
                    // Reads the enabled actions once; the same object is passed to every action
                    // processor started in the loop.
                    __ctx_segment1.__Actns = __ctx_segment1.__db.GetEnabledActions();
                    if ((this.PostProgressInc(segment, __ctx, 24) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 24;
                case 24:
                    // Counts every DBError element, in any namespace, at any depth of the mapped
                    // message. The XPath count gives a number that Convert.ToInt32 turns into the
                    // loop limit; for example, 3 DBError elements give 3, and none gives 0.
                    __ctx_segment1.__iErrorsCount = System.Convert.ToInt32(Microsoft.XLANGs.Core.Part.XPathLoad(__ctx_segment1.__UHErrors.part, "count(//*[local-name()=\'DBError\'])", typeof(object)));
                    if ((this.PostProgressInc(segment, __ctx, 25) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 25;
                case 25:
                    System.Diagnostics.Debug.WriteLine(("Errors # = " 
                                    + __ctx_segment1.__iErrorsCount.ToString()));
                    if ((this.PostProgressInc(segment, __ctx, 26) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 26;
                case 26:
                    // Starts at 1 because XPath positions are 1-based.
                    __ctx_segment1.__iCounter = 1;
                    if ((this.PostProgressInc(segment, __ctx, 27) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 27;
                case 27:
                    if ((this.PreProgressInc(segment, __ctx, 28) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Fires the loop start event (location 12). Case 46 returns to case 28, not
                    // here, so this event fires once per loop.
                    this.Tracker.FireEvent(__eventLocations[12], __eventData[6], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 28;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 28:
                    // Loop test. With iErrorsCount 2, iCounter takes the values 1 and 2 through
                    // the body and 3 exits to case 47. With a count of 0 the first test fails and
                    // no action processor is started.
                    temp = (__ctx_segment1.__iCounter <= __ctx_segment1.__iErrorsCount);
                    if ((temp == false)) {
                        // On exit, control skips the body to case 47, which ends the loop.
                        if ((this.PostProgressInc(segment, __ctx, 47) == false)) {
                            return Microsoft.XLANGs.Core.StopConditions.Paused;
                        }
                        goto case 47;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 29) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 29;
                case 29:
                    if ((this.PreProgressInc(segment, __ctx, 30) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The loop-body start event reuses location 12 with a different event kind
                    // ([7]).
                    this.Tracker.FireEvent(__eventLocations[12], __eventData[7], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 30;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 30:
                    if ((this.PreProgressInc(segment, __ctx, 31) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[13], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 31;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 31:
                    __ctx_segment1.__xPathString = string.Format("//*[local-name()=\'DBError\'][{0}]", __ctx_segment1.__iCounter);
                    if ((this.PostProgressInc(segment, __ctx, 32) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 32;
                case 32:
                    if ((this.PreProgressInc(segment, __ctx, 33) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[14], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 33;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 33:
                    // Sets a fresh XmlDocument, which case 34 replaces with the XPath result.
                    __ctx_segment1.__varXDoc.UnderlyingXmlDocument = new System.Xml.XmlDocument();
                    if ((this.PostProgressInc(segment, __ctx, 34) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 34;
                case 34:
                    // Selects the current DBError from the mapped message as an XmlDocument, whose
                    // OuterXml feeds the error loader.
                    __ctx_segment1.__varXDoc.UnderlyingXmlDocument = ((System.Xml.XmlDocument)(Microsoft.XLANGs.Core.Part.XPathLoad(__ctx_segment1.__UHErrors.part, __ctx_segment1.__xPathString, typeof(System.Xml.XmlDocument))));
                    if ((this.PostProgressInc(segment, __ctx, 35) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 35;
                case 35:
                    System.Diagnostics.Debug.WriteLine(__ctx_segment1.__varXDoc.UnderlyingXmlDocument.OuterXml);
                    if ((this.PostProgressInc(segment, __ctx, 36) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 36;
                case 36:
                    System.Diagnostics.Debug.WriteLine("Going to Call ErrorsDBError.Load");
                    if ((this.PostProgressInc(segment, __ctx, 37) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 37;
                case 37:
                    // Builds the error object from the selected element's XML. The action
                    // processor started in case 43 receives this value.
                    __ctx_segment1.__Error = BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError.Load(__ctx_segment1.__varXDoc.UnderlyingXmlDocument.OuterXml);
                    if ((this.PostProgressInc(segment, __ctx, 38) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 38;
                case 38:
                    System.Diagnostics.Debug.WriteLine("return from ErrorsDBError.Load");
                    if ((this.PostProgressInc(segment, __ctx, 39) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 39;
                case 39:
                    // Calls ToString on the loaded error, so a null return from Load would throw
                    // here and route to the catch handler.
                    System.Diagnostics.Debug.WriteLine(__ctx_segment1.__Error.ToString());
                    if ((this.PostProgressInc(segment, __ctx, 40) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 40;
                case 40:
                    // Incremented before the action processor starts, so a resumed run does not
                    // handle the same position twice in this scope.
                    __ctx_segment1.__iCounter = (__ctx_segment1.__iCounter + 1);
                    if ((this.PostProgressInc(segment, __ctx, 41) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 41;
                case 41:
                    if ((this.PreProgressInc(segment, __ctx, 42) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[15], __eventData[8], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 42;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 42:
                    // Prepares a pending commit of the scope before the child service starts. A
                    // false result returns Blocked and stays at case 42.
                    if ((__ctx_segment1.PrepareToPendingCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 43) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 43;
                case 43:
                    if ((this.PreProgressInc(segment, __ctx, 44) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Starts ErrorHandlerActionProcessor with the current error, the enabled
                    // actions and the manager, in that order. The order must match that service's
                    // parameters, and the type must also appear in ExecedServicesTypes.
                    this.ExecService(__ctx_segment1, typeof(BririMex.SylaZo.ErrorHandler.ErrorHandlerActionProcessor), new object[] {
                                __ctx_segment1.__Error,
                                __ctx_segment1.__Actns,
                                __ctx_segment1.__db});
                    // No progress is recorded between the start call and case 44; the next record
                    // comes from the PreProgressInc in case 44.
                    goto case 44;
                case 44:
                    if ((this.PreProgressInc(segment, __ctx, 45) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[16], __eventData[9], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 45;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 45:
                    if ((this.PreProgressInc(segment, __ctx, 46) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[17], __eventData[10], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 46;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 46:
                    // Goes back to the loop test, so each pass re-checks iCounter against the
                    // count.
                    if ((this.PostProgressInc(segment, __ctx, 28) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 28;
                case 47:
                    if ((this.PreProgressInc(segment, __ctx, 48) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // The loop end event shares location 17 with the body end in case 45 but uses
                    // event kind [11].
                    this.Tracker.FireEvent(__eventLocations[17], __eventData[11], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 48;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 48:
                    if ((this.PreProgressInc(segment, __ctx, 49) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[18], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 49;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 49:
                    // RetentiondPriod comes from the configuration loaded in case 19 and is reused
                    // in case 51.
                    System.Diagnostics.Debug.WriteLine(("Going to delete errors older than " 
                                    + __ctx_segment1.__Cnfg.RetentiondPriod.ToString()));
                    if ((this.PostProgressInc(segment, __ctx, 50) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 50;
                case 50:
                    if ((this.PreProgressInc(segment, __ctx, 51) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[19], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 51;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 51:
                    // Deletes old errors using the retention period. It runs once, after every
                    // loop pass has started its action processor.
                    __ctx_segment1.__db.DeleteOldErrors(__ctx_segment1.__Cnfg.RetentiondPriod);
                    if ((this.PostProgressInc(segment, __ctx, 52) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 52;
                case 52:
                    // A false result returns Blocked and keeps the scope at case 52.
                    if ((__ctx_segment1.CleanupAndPrepareToCommit(segment) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Blocked;
                    }
                    if ((this.PostProgressInc(segment, __ctx, 53) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 53;
                case 53:
                    if ((this.PreProgressInc(segment, __ctx, 54) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    // Commits the scope, then case 54 reports completion.
                    __ctx_segment1.OnCommit();
                    goto case 54;
                case 54:
                    // Marks this segment finished and wakes segment1, which continues at case 5
                    // with the port close and cleanup.
                    segment.SegmentDone();
                    // This PredecessorDone call is the only link from the scope back to the
                    // orchestration body in the normal path.
                    this._segments[1].PredecessorDone(this);
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
        
        // Root service context. It holds the activation subscription wrapper and maps itself to
        // segment 0 as both first and last segment, with no compensation.
        [System.SerializableAttribute()]
        public class __ErrorHandlerProcessor_root_0 : global::Microsoft.XLANGs.Core.ServiceContext {
            
            /// <summary>
            /// Set in segment0 case 0 and read in segment2 case 2 to find the subscription for the
            /// incoming message.
            /// </summary>
            internal global::Microsoft.XLANGs.Core.SubscriptionWrapper __subWrapper0;
            
            public __ErrorHandlerProcessor_root_0(global::Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerProcessor") {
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
            /// Has no handler at root level: it runs Finally and returns false, reporting the error
            /// as not handled.
            /// </summary>
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
        
        // Orchestration-level long-running transaction (index 1). It holds the same variables as
        // the scope; segment1 resets and clears them, and segment2 copies them in.
        [System.SerializableAttribute()]
        public class __ErrorHandlerProcessor_1 : global::Microsoft.XLANGs.Core.LongRunningTransaction {
            
            [global::Microsoft.XLANGs.Core.UserVariable("RecievedUnhandledErrorsMsg")]
            internal BririMex.SylaZo.ErrorHandler.UnhandledErrors __RecievedUnhandledErrorsMsg;
            
            /// <summary>
            /// The mapped errors message, holding the DBError elements that segment2 counts and
            /// extracts.
            /// </summary>
            [global::Microsoft.XLANGs.Core.UserVariable("UHErrors")]
            public BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema __UHErrors;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Cnfg")]
            internal BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration __Cnfg;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Actns")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBActions __Actns;
            
            [global::Microsoft.XLANGs.Core.UserVariable("db")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBManager __db;
            
            [global::Microsoft.XLANGs.Core.UserVariable("iCounter")]
            internal int __iCounter;
            
            [global::Microsoft.XLANGs.Core.UserVariable("iErrorsCount")]
            internal int __iErrorsCount;
            
            [global::Microsoft.XLANGs.Core.UserVariable("xPathString")]
            internal string __xPathString;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Error")]
            internal BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError __Error;
            
            [global::Microsoft.XLANGs.Core.UserVariable("varXDoc")]
            internal Microsoft.XLANGs.RuntimeTypes.XmlDocumentSerializationProxy __varXDoc;
            
            public __ErrorHandlerProcessor_1(global::Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "ErrorHandlerProcessor") {
            }
            
            public override int Index {
                get {
                    return 1;
                }
            }
            
            /// <summary>
            /// True for both transaction contexts, so a commit is combined with the parent's
            /// commit.
            /// </summary>
            public override bool CombineParentCommit {
                get {
                    return true;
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
            
            /// <summary>
            /// Like the root, this context has no catch: Finally runs and false is returned.
            /// </summary>
            public override bool OnError() {
                this.Finally();
                return false;
            }
        }
        
        // The transaction scope (index 2) in which segment2 does the work and segment3 handles
        // exceptions. Its OnError decides whether the catch segment runs.
        [System.SerializableAttribute()]
        public class __Transaction_Scope_2 : global::Microsoft.XLANGs.Core.LongRunningTransaction {
            
            [global::Microsoft.XLANGs.Core.UserVariable("RecievedUnhandledErrorsMsg")]
            internal BririMex.SylaZo.ErrorHandler.UnhandledErrors __RecievedUnhandledErrorsMsg;
            
            [global::Microsoft.XLANGs.Core.UserVariable("UHErrors")]
            public BririMex.SylaZo.ErrorHandler.__messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema __UHErrors;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Cnfg")]
            internal BririMex.SylaZo.ErrorHandler.Logic.BTGErrorHandlerConfiguration __Cnfg;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Actns")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBActions __Actns;
            
            [global::Microsoft.XLANGs.Core.UserVariable("db")]
            internal BririMex.SylaZo.ErrorHandler.Logic.DBManager __db;
            
            [global::Microsoft.XLANGs.Core.UserVariable("iCounter")]
            internal int __iCounter;
            
            [global::Microsoft.XLANGs.Core.UserVariable("iErrorsCount")]
            internal int __iErrorsCount;
            
            [global::Microsoft.XLANGs.Core.UserVariable("xPathString")]
            internal string __xPathString;
            
            [global::Microsoft.XLANGs.Core.UserVariable("Error")]
            internal BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError __Error;
            
            [global::Microsoft.XLANGs.Core.UserVariable("varXDoc")]
            internal Microsoft.XLANGs.RuntimeTypes.XmlDocumentSerializationProxy __varXDoc;
            
            /// <summary>
            /// Holds the current exception. It is read through __Excep_0 and cleared by the catch
            /// segment in cases 5 and 7.
            /// </summary>
            internal object __exv__;
            
            public __Transaction_Scope_2(global::Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "Transaction_Scope") {
            }
            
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
            
            public override global::Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return this._service._segments[2];
                }
            }
            
            public override global::Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return this._service._segments[2];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            /// <summary>
            /// Routes errors. An exception that is a System.Exception, but neither an
            /// UnknownException nor a FaultReceiveException, starts the catch segment and returns
            /// true. For example, a FaultReceiveException, or a null _exception (null is never a
            /// System.Exception), falls through to Finally and returns false.
            /// </summary>
            public override bool OnError() {
                this.__exv__ = this._exception;
                // UnknownException is excluded first, so it never reaches the catch handler.
                if (((this.__exv__ is Microsoft.XLANGs.Core.UnknownException) == false)) {
                    global::Microsoft.XLANGs.Core.FaultReceiveException __Excep_0 = (this.__exv__ as global::Microsoft.XLANGs.Core.FaultReceiveException);
                    // The local __Excep_0 here hides the property of the same name and holds only
                    // the FaultReceiveException cast. A non-null value skips the catch.
                    if (((__Excep_0 == null) 
                                && (this.__exv__ is System.Exception == true))) {
                        global::Microsoft.XLANGs.Core.Segment __catch;
                        __catch = this._service._segments[3];
                        // Resets segment 3 with 1 and signals it, so the catch handler runs in
                        // this scope's context.
                        __catch.Reset(1);
                        __catch.PredecessorDone(this._service);
                        return true;
                    }
                }
                // Reached for the excluded exception types. The scope finishes without handling
                // them and reports them as not handled.
                this.Finally();
                return false;
            }
            
            /// <summary>
            /// Typed view of __exv__ used by the catch segment. Setting it to default clears
            /// __exv__.
            /// </summary>
            internal System.Exception __Excep_0 {
                get {
                    return ((System.Exception)(this.__exv__));
                }
                set {
                    this.__exv__ = value;
                }
            }
        }
        
        // Catch handler for the scope. It begins the catch, writes the exception text to debug
        // output, publishes the exception through the framework exception manager, clears the
        // stored exception and ends the catch.
        public global::Microsoft.XLANGs.Core.StopConditions segment3(global::Microsoft.XLANGs.Core.StopConditions stopOn) {
            global::Microsoft.XLANGs.Core.Segment segment = this._segments[3];
            // Runs in the scope's context (slot 2), the same one OnError stored the exception in.
            global::Microsoft.XLANGs.Core.Context __ctx = ((global::Microsoft.XLANGs.Core.Context)(this._stateMgrs[2]));
            __Transaction_Scope_2 __ctx_segment1 = ((__Transaction_Scope_2)(this._stateMgrs[2]));
            switch (segment.Progress) {
                case 0:
                    // Opens catch handling for scope index 2; case 7 closes it with the matching
                    // OnEndCatchHandler.
                    this.OnBeginCatchHandler(2);
                    if ((this.PostProgressInc(segment, __ctx, 1) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 1;
                case 1:
                    if ((this.PreProgressInc(segment, __ctx, 2) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[20], __eventData[12], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 2;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 2:
                    if ((this.PreProgressInc(segment, __ctx, 3) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[21], __eventData[3], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 3;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 3:
                    // __exv__ is non-null here because OnError starts this segment only for values
                    // that are System.Exception, which excludes null.
                    System.Diagnostics.Debug.WriteLine(__ctx_segment1.__Excep_0.ToString());
                    if ((this.PostProgressInc(segment, __ctx, 4) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 4;
                case 4:
                    if ((this.PreProgressInc(segment, __ctx, 5) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[22], __eventData[4], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 5;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 5:
                    // Publishes the exception before it is cleared. Clearing first would pass null
                    // to Publish.
                    BririMex.FrameWork.ExceptionManagement.ExceptionManager.Publish(__ctx_segment1.__Excep_0);
                    // Setting __Excep_0 to default writes null into __exv__, so the scope no
                    // longer holds the handled exception.
                    if ((__ctx_segment1 != null)) {
                        __ctx_segment1.__Excep_0 = default(System.Exception);
                    }
                    if ((this.PostProgressInc(segment, __ctx, 6) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    goto case 6;
                case 6:
                    if ((this.PreProgressInc(segment, __ctx, 7) == false)) {
                        return Microsoft.XLANGs.Core.StopConditions.Paused;
                    }
                    this.Tracker.FireEvent(__eventLocations[25], __eventData[13], _stateMgrs[2].TrackDataStream);
                    if ((this.IsDebugged == false)) {
                        goto case 7;
                    }
                    return Microsoft.XLANGs.Core.StopConditions.InBreakpoint;
                case 7:
                    // Clears the stored exception again before the handler ends, then closes catch
                    // handling for scope 2.
                    __ctx_segment1.__exv__ = null;
                    // Ends catch handling for the same scope index 2 given to OnBeginCatchHandler
                    // in case 0.
                    this.OnEndCatchHandler(2, segment);
                    segment.SegmentDone();
                    break;
            }
            return Microsoft.XLANGs.Core.StopConditions.Completed;
        }
    }
}
