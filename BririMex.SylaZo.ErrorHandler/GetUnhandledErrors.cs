/*
 * Declares an internal port type with a single one-way operation, "procedure", which carries the
 * UnhandledErrors message. The static OperationInfo describes that operation, the constructors
 * bind a port instance to a service, and OperationsInformation exposes the operation under the
 * same key as its name.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.PortTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [global::Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("procedure", new System.Type[] {typeof(BririMex.SylaZo.ErrorHandler.UnhandledErrors)}, new string[] {})]
    [System.SerializableAttribute()]
    internal sealed class GetUnhandledErrors : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Matches the eInternal access given in the PortType attribute above.
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // The null argument is the response-message slot. A one-way operation has no response,
        // whereas the request-response port elsewhere in this namespace passes a response type
        // here.
        static public global::Microsoft.XLANGs.Core.OperationInfo procedure = new global::Microsoft.XLANGs.Core.OperationInfo("procedure", global::System.Web.Services.Description.OperationFlow.OneWay, typeof(global::BririMex.SylaZo.ErrorHandler.GetUnhandledErrors), typeof(BririMex.SylaZo.ErrorHandler.UnhandledErrors), null, new System.Type[] {}, new string[]{});
        
        /// <summary>
        /// Constructor with arguments.
        /// </summary>
        /// <param name="portInfo">Port info for the source/destination port.</param>
        /// <param name="s">Service to which this port is bound.</param>
        public GetUnhandledErrors(int portInfo, global::Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        // Copy constructor used by Clone, so the base class receives the source port to copy from.
        public GetUnhandledErrors(GetUnhandledErrors p) : 
                base(p) {
        }
        
        // Returns a new GetUnhandledErrors built from this one rather than this instance itself.
        public override global::Microsoft.XLANGs.Core.PortBase Clone() {
            GetUnhandledErrors newInstance = new GetUnhandledErrors(this);
            return newInstance;
        }
        
        /// <summary>
        /// Get information from all the operations.
        /// </summary>
        public static global::System.Collections.Hashtable OperationsInformation {
            get {
                // A fresh Hashtable is built on each access, so callers may change it freely. The
                // key "procedure" matches the OperationInfo name, and Add would throw if the same
                // key were added twice.
                global::System.Collections.Hashtable operations = new global::System.Collections.Hashtable();
                operations.Add("procedure", procedure);
                return operations;
            }
        }
    }
}
