/*
 * Describes an XML error-report document to the XLANG schema runtime: XmlContent hands out the
 * embedded XSD text, RootNodes names its single root element, and RawSchema stores whatever object
 * is assigned to it in a static slot. The XSD defines one ErrorMessage root holding exactly one
 * Error element, which carries a Description and an ArchivePath plus nine attributes describing
 * where and why a message failed.
 */
using __BririMex_SylaZo_ErrorHandler = BririMex.SylaZo.ErrorHandler;


namespace BririMex.SylaZo.ErrorHandler{
    [global::Microsoft.XLANGs.BaseTypes.SchemaType(global::Microsoft.XLANGs.BaseTypes.SchemaTypeEnum.Document)]
    [global::Microsoft.XLANGs.BaseTypes.Schema(@"http://www.SyleVik.com/ErrorHandler/ErrorSchema",@"ErrorMessage")]
    [global::Microsoft.XLANGs.BaseTypes.SchemaRoots(new string[] {@"ErrorMessage"})]
    [System.SerializableAttribute()]
    public sealed class GTErrorSchema : global::Microsoft.XLANGs.BaseTypes.SchemaBase {
        
        // Static rather than per-instance, so a value assigned through RawSchema on any instance
        // is seen by every instance of this schema class.
        [System.NonSerializedAttribute()]
        private static object _rawSchema;
        
        // Because XSD elements default to minOccurs and maxOccurs of 1, Error, Description and
        // ArchivePath must each appear exactly once. Attributes default to optional, so all nine
        // may be absent. FailureCategory is the only one typed xs:int, so a value such as "abc"
        // fails validation.
        [System.NonSerializedAttribute()]
        private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns=""http://www.SyleVik.com/ErrorHandler/ErrorSchema"" targetNamespace=""http://www.SyleVik.com/ErrorHandler/ErrorSchema"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""ErrorMessage"">
    <xs:annotation>
      <xs:appinfo>
        <b:recordInfo rootTypeName=""ErrorMessage"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" />
      </xs:appinfo>
    </xs:annotation>
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""Error"">
          <xs:complexType>
            <xs:sequence>
              <xs:element name=""Description"" type=""xs:string"" />
              <xs:element minOccurs=""1"" maxOccurs=""1"" name=""ArchivePath"" type=""xs:string"" />
            </xs:sequence>
            <xs:attribute name=""ErrorType"" type=""xs:string"" />
            <xs:attribute name=""RoutingFailureReportID"" type=""xs:string"" />
            <xs:attribute name=""OutboundTransportLocation"" type=""xs:string"" />
            <xs:attribute name=""SendPortName"" type=""xs:string"" use=""optional"" />
            <xs:attribute name=""InboundTransportLocation"" type=""xs:string"" use=""optional"" />
            <xs:attribute name=""ReceivePortName"" type=""xs:string"" use=""optional"" />
            <xs:attribute name=""MessageType"" type=""xs:string"" />
            <xs:attribute name=""FailureCategory"" type=""xs:int"" />
            <xs:attribute name=""FailureCode"" type=""xs:string"" />
          </xs:complexType>
        </xs:element>
      </xs:sequence>
    </xs:complexType>
  </xs:element>
</xs:schema>";
        
        public GTErrorSchema() {
        }
        
        // Returns the same constant text on every call, so schema changes must be made inside
        // _strSchema.
        public override string XmlContent {
            get {
                return _strSchema;
            }
        }
        
        // Builds a new one-element array on each call, so a caller that changes the array does not
        // affect later calls. The name must match the root declared in _strSchema and in the
        // SchemaRoots attribute.
        public override string[] RootNodes {
            get {
                string[] _RootElements = new string [1];
                _RootElements[0] = "ErrorMessage";
                return _RootElements;
            }
        }
        
        protected override object RawSchema {
            get {
                return _rawSchema;
            }
            set {
                _rawSchema = value;
            }
        }
    }
}
