/*
 * Declares an internal port type whose single operation, "procedure", is request-response. It
 * sends MultipartType_InsertRequest and expects MultipartType_InsertResponse back. The static
 * OperationInfo ties both message types to the operation, the constructors bind or copy the port,
 * and OperationsInformation returns the operation keyed by its name.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.PortTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [global::Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("procedure", new System.Type[] {typeof(BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest), typeof(BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse)}, new string[] {})]
    [System.SerializableAttribute()]
    internal sealed class PortType_SQLInsertErrors : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Mirrors the eInternal access level declared in the PortType attribute.
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // Unlike the one-way ports in this namespace, this passes a response type in the fifth
        // argument, with RequestResponse flow. The request and response types must stay in the
        // same order as in the PortTypeOperation attribute above.
        static public global::Microsoft.XLANGs.Core.OperationInfo procedure = new global::Microsoft.XLANGs.Core.OperationInfo("procedure", global::System.Web.Services.Description.OperationFlow.RequestResponse, typeof(global::BririMex.SylaZo.ErrorHandler.PortType_SQLInsertErrors), typeof(BririMex.SylaZo.ErrorHandler.MultipartType_InsertRequest), typeof(BririMex.SylaZo.ErrorHandler.MultipartType_InsertResponse), new System.Type[] {}, new string[]{});
        
        /// <summary>
        /// Constructor with arguments.
        /// </summary>
        /// <param name="portInfo">Port info for the source/destination port.</param>
        /// <param name="s">Service to which this port is bound.</param>
        public PortType_SQLInsertErrors(int portInfo, global::Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        // Copy constructor used by Clone so the base class can duplicate a bound port.
        public PortType_SQLInsertErrors(PortType_SQLInsertErrors p) : 
                base(p) {
        }
        
        // Returns a new port copied from this one, not the same reference.
        public override global::Microsoft.XLANGs.Core.PortBase Clone() {
            PortType_SQLInsertErrors newInstance = new PortType_SQLInsertErrors(this);
            return newInstance;
        }
        
        /// <summary>
        /// Get information from all the operations.
        /// </summary>
        public static global::System.Collections.Hashtable OperationsInformation {
            get {
                // Each access creates a new Hashtable holding one entry. The key "procedure" must
                // equal the OperationInfo name.
                global::System.Collections.Hashtable operations = new global::System.Collections.Hashtable();
                operations.Add("procedure", procedure);
                return operations;
            }
        }
    }
}
