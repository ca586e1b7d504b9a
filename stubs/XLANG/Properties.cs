// Stand-in for BizTalk Server's global property schemas (ErrorReport.* of a routing failure report, BTS.MessageID)
// and its default pipelines, which can't be had here.
using System;

using Microsoft.XLANGs.BaseTypes;

namespace ErrorReport
{
    [Serializable] public sealed class ErrorType : MessageContextPropertyBase { }
    [Serializable] public sealed class Description : MessageContextPropertyBase { }
    [Serializable] public sealed class FailureCode : MessageContextPropertyBase { }
    [Serializable] public sealed class RoutingFailureReportID : MessageContextPropertyBase { }
    [Serializable] public sealed class MessageType : MessageContextPropertyBase { }
    [Serializable] public sealed class InboundTransportLocation : MessageContextPropertyBase { }
    [Serializable] public sealed class ReceivePortName : MessageContextPropertyBase { }
    [Serializable] public sealed class OutboundTransportLocation : MessageContextPropertyBase { }
    [Serializable] public sealed class SendPortName : MessageContextPropertyBase { }
}

namespace BTS
{
    [Serializable] public sealed class MessageID : MessageContextPropertyBase { }
}

namespace Microsoft.BizTalk.DefaultPipelines
{
    /// <summary>
    /// The send pipeline that hands the message body to the adapter as it is.
    /// </summary>
    public sealed class PassThruTransmit
    {
    }
}
