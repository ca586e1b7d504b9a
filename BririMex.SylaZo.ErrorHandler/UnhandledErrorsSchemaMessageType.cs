/*
 * Wraps the UnhandledErrorsSchema type as a message with one part named "part" at index 0. Unlike
 * the other message types in this namespace, it is declared public with ePublic access.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, global::Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema", new System.Type[] {typeof(BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema)}, new string[] {@"part"}, new System.Type[] {typeof(global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__)}, 0, @"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors#Errors")]
    [System.SerializableAttribute()]
    public sealed class __messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        // Created and registered by __CreatePartWrappers when the message is constructed.
        public global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__ part;
        
        private void __CreatePartWrappers() {
            // The part name "part" and index 0 must match the single entry in the
            // MessageTypeAttribute's part list.
            part = new global::BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__(this, "part", 0);
            this.AddPart("part", 0, part);
        }
        
        /// <summary>
        ///Constructor which should be called to get an instance of the message type.
        ///</summary>
        public __messagetype_BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema(string msgName, global::Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            // Runs after the base constructor, so the part exists from the moment construction
            // completes.
            __CreatePartWrappers();
        }
    }
}
