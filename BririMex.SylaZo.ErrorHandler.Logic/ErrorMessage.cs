/*
 * Represents a failed message's report as an XML document whose root is in the error schema's
 * namespace, while its Error child and that child's elements are unqualified. ToXML serialises the
 * report through the inherited serialiser, and ToString flattens the error fields into one
 * name=value line.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// The failed message's report as GTErrorSchema (ErrorMessage) describes it (ErrorHandlerReceiver).
    /// </summary>
    [XmlRoot("ErrorMessage", Namespace = "http://www.SyleVik.com/ErrorHandler/ErrorSchema", IsNullable = false)]
    [Serializable]
    public class ErrorMessage : BaseSerilaizbleObject<ErrorMessage>
    {
        /// <summary>
        /// Starts non-null, so ToString on a new instance prints empty fields instead of throwing;
        /// setting Error to null makes ToString throw.
        /// </summary>
        private ErrorMessageError error = new ErrorMessageError();

        /// <summary>
        /// Unqualified form writes &lt;Error&gt; without the root's namespace; incoming XML must
        /// use the same form, or the element isn't read into this property.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ErrorMessageError Error
        {
            get { return error; }
            set { error = value; }
        }

        public string ToXML()
        {
            return Serialize(this);
        }

        public override string ToString()
        {
            // Null fields print as empty text; OutboundTransportLocation and
            // InboundTransportLocation are not included.
            return string.Format(
                        "ErrorType={0}; RoutingFailureReportID={1}; MessageType={2}; FailureCategory={3}; FailureCode={4}; SendPortName={5}; ReceivePortName={6}; ArchivePath={7}; Description={8}",
                        error.ErrorType, error.RoutingFailureReportID, error.MessageType, error.FailureCategory, error.FailureCode,
                        error.SendPortName, error.ReceivePortName, error.ArchivePath, error.Description);
        }
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    public class ErrorMessageError
    {
        /// <summary>
        /// Description and ArchivePath are child elements of Error; all the other fields are
        /// attributes.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Description { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ArchivePath { get; set; }

        [XmlAttribute]
        public string ErrorType { get; set; }

        [XmlAttribute]
        public string RoutingFailureReportID { get; set; }

        [XmlAttribute]
        public string OutboundTransportLocation { get; set; }

        [XmlAttribute]
        public string SendPortName { get; set; }

        [XmlAttribute]
        public string InboundTransportLocation { get; set; }

        [XmlAttribute]
        public string ReceivePortName { get; set; }

        [XmlAttribute]
        public string MessageType { get; set; }

        /// <summary>
        /// Must parse as an integer here, while the database classes keep FailureCategory as a
        /// string.
        /// </summary>
        [XmlAttribute]
        public int FailureCategory { get; set; }

        [XmlAttribute]
        public string FailureCode { get; set; }
    }
}
