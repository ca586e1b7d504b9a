/*
 * Wraps the InsertErrorResponse type as a message with a single part named "parameters" at index
 * 0. This is the response side of the "procedure" operation on PortType_SQLInsertErrors.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, global::Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eNone, "", new System.Type[] {typeof(__BririMex_SylaZo_ErrorHandler.SQLService_InsertErrors_1.InsertErrorResponse)}, new string[] {@"parameters"}, new System.Type[] {typeof(global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResponse__)}, 0, @"http://www.SyleVik.com/BTGErrorHandler/InsertErrors#InsertErrorResponse")]
    [System.SerializableAttribute()]
    internal sealed class MultipartType_InsertResponse : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        // Set during construction by __CreatePartWrappers. It remains null only if that call is
        // removed.
        public global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResponse__ parameters;
        
        private void __CreatePartWrappers() {
            // The name "parameters" and index 0 have to agree with the part list in the
            // MessageTypeAttribute.
            parameters = new global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResponse__(this, "parameters", 0);
            this.AddPart("parameters", 0, parameters);
        }
        
        /// <summary>
        ///Constructor which should be called to get an instance of the message type.
        ///</summary>
        public MultipartType_InsertResponse(string msgName, global::Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            // Registers the part right after the base message is built, so it is available as soon
            // as the constructor returns.
            __CreatePartWrappers();
        }
    }
}
