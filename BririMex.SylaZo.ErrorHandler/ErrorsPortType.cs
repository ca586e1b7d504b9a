/*
 * Defines an internal, one-way XLANG port type with a single operation, Operation_RecieveError,
 * which carries one message of the untyped XmlDocument message type. The attributes describe the
 * operation to the engine, and the static OperationInfo is its runtime descriptor. The
 * constructors and Clone let the BTXPortBase machinery create instances bound to a service and
 * copy them.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.PortTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [global::Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("Operation_RecieveError", new System.Type[] {typeof(__messagetype_System_Xml_XmlDocument)}, new string[] {})]
    [System.SerializableAttribute()]
    internal sealed class ErrorsPortType : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Repeats the eInternal access given in the PortTypeAttribute above, so the two should be
        // changed together.
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // One-way flow, so after the request message type comes null for a reply type and empty
        // arrays for fault types and fault names.
        static public global::Microsoft.XLANGs.Core.OperationInfo Operation_RecieveError = new global::Microsoft.XLANGs.Core.OperationInfo("Operation_RecieveError", global::System.Web.Services.Description.OperationFlow.OneWay, typeof(global::BririMex.SylaZo.ErrorHandler.ErrorsPortType), typeof(__messagetype_System_Xml_XmlDocument), null, new System.Type[] {}, new string[]{});
        
        /// <summary>
        /// Constructor with arguments.
        /// </summary>
        /// <param name="portInfo">Port info for the source/destination port.</param>
        /// <param name="s">Service to which this port is bound.</param>
        public ErrorsPortType(int portInfo, global::Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        // Copy constructor used by Clone; it only hands the source port to the base.
        public ErrorsPortType(ErrorsPortType p) : 
                base(p) {
        }
        
        // Builds the copy through the copy constructor, so whatever gets copied is decided by
        // BTXPortBase.
        public override global::Microsoft.XLANGs.Core.PortBase Clone() {
            ErrorsPortType newInstance = new ErrorsPortType(this);
            return newInstance;
        }
        
        /// <summary>
        /// Get information from all the operations.
        /// </summary>
        public static global::System.Collections.Hashtable OperationsInformation {
            get {
                // A fresh Hashtable is built on every get, so a caller that changes it affects
                // nobody else. Hashtable.Add throws on a duplicate key, so the same operation name
                // must not be added twice.
                global::System.Collections.Hashtable operations = new global::System.Collections.Hashtable();
                operations.Add("Operation_RecieveError", Operation_RecieveError);
                return operations;
            }
        }
    }
}
