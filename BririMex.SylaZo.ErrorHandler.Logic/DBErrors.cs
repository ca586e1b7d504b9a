/*
 * Maps the error rows read from the database into DBErrorsDBError objects, one per DBError
 * element. Every column arrives as an attribute and is kept as text, except Handled, which is read
 * as a boolean.
 */
using System;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// The errors of a FOR XML EXPLICIT query: rootless DBError elements.
    /// </summary>
    [XmlRoot("DBErrors", Namespace = "", IsNullable = false)]
    [Serializable]
    public class DBErrors : BaseSerilaizbleObject<DBErrors>
    {
        /// <summary>
        /// Each DBError directly under the root adds one item; an empty result leaves Items null.
        /// </summary>
        [XmlElement("DBError")]
        public DBErrorsDBError[] Items { get; set; }
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DBErrorsDBError
    {
        /// <summary>
        /// The timestamp stays a string, so no date format is checked when reading.
        /// </summary>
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
        /// Must be xs:boolean text (true, false, 1 or 0), whereas ErrorsDBError keeps Handled as a
        /// plain string.
        /// </summary>
        [XmlAttribute]
        public bool Handled { get; set; }
    }
}
