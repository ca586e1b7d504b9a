// Stand-in for BizTalk Server's Microsoft.XLANGs.RuntimeTypes (tracking locations and events, the XmlDocument
// variable wrapper), which can't be had here.
using System;
using System.Collections;
using System.Xml;

namespace Microsoft.XLANGs.RuntimeTypes
{
    [Flags]
    public enum Operation
    {
        Start = 1, End = 2, Body = 4, Scope = 8, Receive = 16, Send = 32, Expression = 64, Catch = 128,
        Construct = 256, While = 512, WhileBody = 1024, Exec = 2048
    }

    /// <summary>
    /// A shape of the orchestration a tracking event is fired at.
    /// </summary>
    public class Location
    {
        public readonly string ShapeId;

        public Location(int index, string shapeId, int scope, bool start)
        {
            ShapeId = shapeId;
        }
    }

    /// <summary>
    /// What a tracking event reports: the operation, its messages and port.
    /// </summary>
    public class EventData
    {
        public readonly Operation Operation;
        public readonly ArrayList Messages = new ArrayList();
        public string PortName;

        public EventData(Operation operation)
        {
            Operation = operation;
        }
    }

    /// <summary>
    /// An orchestration variable of type XmlDocument.
    /// </summary>
    public class XmlDocumentSerializationProxy
    {
        private XmlDocument document;

        public XmlDocument UnderlyingXmlDocument
        {
            get { return document; }
            set { document = value; }
        }
    }
}
