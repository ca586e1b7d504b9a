/*
 * Reads a list procedure's rows as DBStr elements, each giving its Str attribute; the rows arrive
 * without a root, and an empty result leaves Items null.
 */
using System;
using System.Xml.Serialization;

using BririMex.FrameWork;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /// <summary>
    /// The strings of a list procedure: rootless DBStr elements.
    /// </summary>
    [XmlRoot("DBStrList", Namespace = "", IsNullable = false)]
    [Serializable]
    public class DBStrList : BaseSerilaizbleObject<DBStrList>
    {
        [XmlElement("DBStr")]
        public DBStrListDBStr[] Items { get; set; }
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DBStrListDBStr
    {
        [XmlAttribute]
        public string Str { get; set; }
    }
}
