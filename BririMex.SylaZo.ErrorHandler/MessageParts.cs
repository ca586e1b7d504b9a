/*
 * Declares the part wrapper classes that XLANG messages in this namespace use, each an XSDPart
 * created with its owning message, part name and part index. The Any wrapper binds no schema, so
 * its part can hold any XML. Each of the other four keeps one static instance of its schema class
 * and exposes it through the static PartSchema property, without any part instance being needed.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    /// <summary>
    /// Wrapper for the single "part" of the XmlDocument message type; it adds nothing to XSDPart
    /// and offers no PartSchema.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class __Microsoft_XLANGs_BaseTypes_Any__ : global::Microsoft.XLANGs.Core.XSDPart {
        
        public __Microsoft_XLANGs_BaseTypes_Any__(global::Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
    }
    
    [System.SerializableAttribute()]
    public sealed class __BririMex_SylaZo_ErrorHandler_SQLService_UnhandledErrors__ : global::Microsoft.XLANGs.Core.XSDPart {
        
        /// <summary>
        /// Created once when the class is initialised, then shared by every part of this type in
        /// every message.
        /// </summary>
        private static global::BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors _schema = new global::BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors();
        
        public __BririMex_SylaZo_ErrorHandler_SQLService_UnhandledErrors__(global::Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        
        /// <summary>
        /// Static, so the schema can be looked up from the wrapper type alone, before any message
        /// exists.
        /// </summary>
        public static global::Microsoft.XLANGs.BaseTypes.SchemaBase PartSchema {
            get {
                return _schema;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public sealed class __BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__ : global::Microsoft.XLANGs.Core.XSDPart {
        
        /// <summary>
        /// Same pattern: one shared UnhandledErrorsSchema instance for all parts of this wrapper.
        /// </summary>
        private static global::BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema _schema = new global::BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema();
        
        public __BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__(global::Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        
        public static global::Microsoft.XLANGs.BaseTypes.SchemaBase PartSchema {
            get {
                return _schema;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public sealed class __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResquest__ : global::Microsoft.XLANGs.Core.XSDPart {
        
        /// <summary>
        /// The schema class name is spelt InsertErrorResquest, and the wrapper name repeats that
        /// spelling, so any rename has to touch both.
        /// </summary>
        private static global::BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResquest _schema = new global::BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResquest();
        
        public __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResquest__(global::Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        
        public static global::Microsoft.XLANGs.BaseTypes.SchemaBase PartSchema {
            get {
                return _schema;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public sealed class __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResponse__ : global::Microsoft.XLANGs.Core.XSDPart {
        
        /// <summary>
        /// Schema instance for the response part, created once per class and shared in the same way
        /// as the request's.
        /// </summary>
        private static global::BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResponse _schema = new global::BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResponse();
        
        public __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResponse__(global::Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        
        public static global::Microsoft.XLANGs.BaseTypes.SchemaBase PartSchema {
            get {
                return _schema;
            }
        }
    }
}
