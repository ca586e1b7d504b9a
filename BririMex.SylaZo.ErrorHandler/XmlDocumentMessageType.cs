/*
 * Declares the XLANG message type for an untyped System.Xml.XmlDocument with exactly one part,
 * "part", held by the Any wrapper. Both port types name it as the message of their one-way
 * operation.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    /// <summary>
    /// The part name "part", the Any wrapper type and index 0 listed here must match what
    /// __CreatePartWrappers registers.
    /// </summary>
    [global::Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, global::Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "System.Xml.XmlDocument", new System.Type[] {typeof(System.Xml.XmlDocument)}, new string[] {@"part"}, new System.Type[] {typeof(global::BririMex.SylaZo.ErrorHandler.__Microsoft_XLANGs_BaseTypes_Any__)}, 0, @"Any")]
    [System.SerializableAttribute()]
    public sealed class __messagetype_System_Xml_XmlDocument : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        
        public global::BririMex.SylaZo.ErrorHandler.__Microsoft_XLANGs_BaseTypes_Any__ part;
        
        // Creates the single part and registers it under the same name and index it was given, so
        // the field and the message's part list refer to one object.
        private void __CreatePartWrappers() {
            part = new global::BririMex.SylaZo.ErrorHandler.__Microsoft_XLANGs_BaseTypes_Any__(this, "part", 0);
            this.AddPart("part", 0, part);
        }
        
        /// <summary>
        ///Constructor which should be called to get an instance of the message type.
        ///</summary>
        public __messagetype_System_Xml_XmlDocument(string msgName, global::Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            // Runs after the base constructor, so part is set before the message is handed back to
            // any caller.
            __CreatePartWrappers();
        }
    }
}
