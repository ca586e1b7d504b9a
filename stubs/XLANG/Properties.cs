// Stand-in for BizTalk Server's global property schemas (ErrorReport.* of a routing failure report, BTS.MessageID)
// and its default pipelines, which can't be had here.
using System;

using Microsoft.XLANGs.BaseTypes;

namespace ErrorReport
{
    public sealed class ErrorType : MessageContextPropertyBase { }
    public sealed class Description : MessageContextPropertyBase { }
    public sealed class FailureCode : MessageContextPropertyBase { }
    public sealed class RoutingFailureReportID : MessageContextPropertyBase { }
    public sealed class MessageType : MessageContextPropertyBase { }
    public sealed class InboundTransportLocation : MessageContextPropertyBase { }
    public sealed class ReceivePortName : MessageContextPropertyBase { }
    public sealed class OutboundTransportLocation : MessageContextPropertyBase { }
    public sealed class SendPortName : MessageContextPropertyBase { }
}

namespace BTS
{
    public sealed class MessageID : MessageContextPropertyBase { }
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
