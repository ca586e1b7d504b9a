/*
 * Defines an internal, one-way XLANG port type whose only operation, Operation_1, sends one
 * untyped XmlDocument message. It mirrors the error port type in shape: the attributes declare the
 * operation, the static OperationInfo describes it at run time, and the constructors plus Clone
 * serve BTXPortBase.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.PortTypeAttribute(global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, "")]
    [global::Microsoft.XLANGs.BaseTypes.PortTypeOperationAttribute("Operation_1", new System.Type[] {typeof(__messagetype_System_Xml_XmlDocument)}, new string[] {})]
    [System.SerializableAttribute()]
    internal sealed class PortType_DynamixSend : global::Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        // Must agree with the eInternal access in the PortTypeAttribute.
        public static readonly global::Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = global::Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        // OneWay means there is no reply, so the reply type is null and the fault type and fault
        // name arrays are empty.
        static public global::Microsoft.XLANGs.Core.OperationInfo Operation_1 = new global::Microsoft.XLANGs.Core.OperationInfo("Operation_1", global::System.Web.Services.Description.OperationFlow.OneWay, typeof(global::BririMex.SylaZo.ErrorHandler.PortType_DynamixSend), typeof(__messagetype_System_Xml_XmlDocument), null, new System.Type[] {}, new string[]{});
        
        /// <summary>
        /// Constructor with arguments.
        /// </summary>
        /// <param name="portInfo">Port info for the source/destination port.</param>
        /// <param name="s">Service to which this port is bound.</param>
        public PortType_DynamixSend(int portInfo, global::Microsoft.XLANGs.Core.IServiceProxy s) : 
                base(portInfo, s) {
        }
        
        // Used by Clone to make a copy from an existing port.
        public PortType_DynamixSend(PortType_DynamixSend p) : 
                base(p) {
        }
        
        // The copy is built through the copy constructor, so how much state it shares is left to
        // the base class.
        public override global::Microsoft.XLANGs.Core.PortBase Clone() {
            PortType_DynamixSend newInstance = new PortType_DynamixSend(this);
            return newInstance;
        }
        
        /// <summary>
        /// Get information from all the operations.
        /// </summary>
        public static global::System.Collections.Hashtable OperationsInformation {
            get {
                // A new table is made for each read. Its key must equal the operation name that
                // the attribute and OperationInfo use.
                global::System.Collections.Hashtable operations = new global::System.Collections.Hashtable();
                operations.Add("Operation_1", Operation_1);
                return operations;
            }
        }
    }
}
