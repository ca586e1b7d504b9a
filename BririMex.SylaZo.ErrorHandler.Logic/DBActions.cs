/*
 * Maps the rule rows read from the database into DBActionsDBAction objects, one per DBAction
 * element, with each attribute filling the property of the same name. ActionEnum, FieldID and
 * OperationEnum are parsed as 16-bit integers, so non-numeric text or a number outside
 * -32768..32767 makes deserialising throw.
 */
using System;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// The rules of a FOR XML EXPLICIT query: rootless DBAction elements.
    /// </summary>
    [XmlRoot("DBActions", Namespace = "", IsNullable = false)]
    [Serializable]
    public class DBActions : BaseSerilaizbleObject<DBActions>
    {
        /// <summary>
        /// There is no wrapping array element: each DBAction directly under the root adds one item,
        /// and with none Items stays null.
        /// </summary>
        [XmlElement("DBAction")]
        public DBActionsDBAction[] Items { get; set; }
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DBActionsDBAction
    {
        [XmlAttribute]
        public string ActionID { get; set; }

        /// <summary>actionEnum value</summary>
        [XmlAttribute]
        public short ActionEnum { get; set; }

        /// <summary>FieldEnum value</summary>
        [XmlAttribute]
        public short FieldID { get; set; }

        /// <summary>operationEnum value</summary>
        [XmlAttribute]
        public short OperationEnum { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Holds the serialised action that RuleMatcher.CreateAction reads according to ActionEnum.
        /// </summary>
        [XmlAttribute]
        public string ActionClass { get; set; }

        /// <summary>
        /// Accepts only xs:boolean text, that is true, false, 1 or 0.
        /// </summary>
        [XmlAttribute]
        public bool Enabled { get; set; }
    }
}
