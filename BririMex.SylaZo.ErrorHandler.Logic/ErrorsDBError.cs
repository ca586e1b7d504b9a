/*
 * Models one error row as a namespaced DBError element whose attributes are all text. Load and
 * ToString convert it from and to XML through the inherited serialiser, and RuleMatcher tests
 * rules against its fields.
 */
using System;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// One DBError of the UnhandledErrorsSchema message (ErrorHandlerProcessor).
    /// </summary>
    [XmlRoot("DBError", Namespace = "http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors", IsNullable = false)]
    [Serializable]
    public class ErrorsDBError : BaseSerilaizbleObject<ErrorsDBError>
    {
        [XmlAttribute]
        public string DateTimeStamp { get; set; }

        [XmlAttribute]
        public string ErrorType { get; set; }

        [XmlAttribute]
        public string RoutingFailureReportID { get; set; }

        [XmlAttribute]
        public string OutboundTransportLocation { get; set; }

        [XmlAttribute]
        public string SendPortName { get; set; }

        [XmlAttribute]
        public string ReceivePortName { get; set; }

        [XmlAttribute]
        public string InboundTransportLocation { get; set; }

        [XmlAttribute]
        public string MessageType { get; set; }

        [XmlAttribute]
        public string FailureCategory { get; set; }

        [XmlAttribute]
        public string FailureCode { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string ArchivePath { get; set; }

        /// <summary>
        /// Text here, so any Handled value is accepted when reading.
        /// </summary>
        [XmlAttribute]
        public string Handled { get; set; }

        /// <summary>
        /// Reads a DBError element (its outer XML).
        /// </summary>
        public static ErrorsDBError Load(string xml)
        {
            // A DBError element in the schema namespace is taken as the root itself. Any other
            // top-level elements are wrapped in a new, empty DBError root, and their attributes
            // aren't read.
            return new ErrorsDBError().Deserialize(xml);
        }

        public override string ToString()
        {
            // Returns the XML text rather than a summary line.
            return Serialize(this);
        }
    }
}
