/*
 * Wraps the SQLService_UnhandledErrors type as a message with a single part named "parameters" at
 * index 0. It is the message carried by the one-way "procedure" operation of GetUnhandledErrors.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, global::Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eNone, "", new System.Type[] {typeof(__BririMex_SylaZo_ErrorHandler.SQLService_UnhandledErrors)}, new string[] {@"parameters"}, new System.Type[] {typeof(global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_UnhandledErrors__)}, 0, @"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors#UnHandledErrors")]
    [System.SerializableAttribute()]
    internal sealed class UnhandledErrors : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        // Assigned by __CreatePartWrappers while the constructor runs.
        public global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_UnhandledErrors__ parameters;
        
        private void __CreatePartWrappers() {
            // The name and index have to match the MessageTypeAttribute's part list, which has the
            // single entry "parameters".
            parameters = new global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_UnhandledErrors__(this, "parameters", 0);
            this.AddPart("parameters", 0, parameters);
        }
        
        /// <summary>
        ///Constructor which should be called to get an instance of the message type.
        ///</summary>
        public UnhandledErrors(string msgName, global::Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            // Called after the base constructor so the part is registered against an already-built
            // message.
            __CreatePartWrappers();
        }
    }
}
