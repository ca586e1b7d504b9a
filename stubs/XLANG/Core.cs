// Stand-in for BizTalk Server's XLANG/s engine (Microsoft.XLANGs.Core), which can't be had here: it runs the
// segments of a compiled orchestration (their progress, the contexts they start, the catch segments the contexts'
// OnError choose), holds its messages and subscriptions and sends through its ports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.BaseTypes;

namespace Microsoft.XLANGs.Core
{
    [Flags]
    public enum StopConditions { Completed = 0, Paused = 1, Blocked = 2, Initialized = 4, InBreakpoint = 8, OutgoingRqst = 16 }

    public enum ActivityFlags { None }

    public interface IServiceProxy
    {
    }

    public interface IStateManager
    {
        object TrackDataStream { get; }
    }

    /// <summary>
    /// An orchestration instance: its segments run one after the other from a ready queue until none is ready.
    /// </summary>
    public abstract class Service : IServiceProxy
    {
        public Segment[] _segments;
        protected IStateManager[] _stateMgrs;
        protected Context _rootContext;
        protected int _Locks;
        private readonly Queue<Segment> ready = new Queue<Segment>();
        private readonly Dictionary<Guid, Subscription> subscriptions = new Dictionary<Guid, Subscription>();
        internal BTXSession session;

        /// <summary>
        /// The arguments the service was exec'd with.
        /// </summary>
        public object[] Args;

        /// <summary>
        /// True when the service ran to its end.
        /// </summary>
        public bool Completed;

        /// <summary>
        /// The exception no scope of the service caught.
        /// </summary>
        public Exception Fault;

        public virtual Guid ServiceId { get { return Guid.Empty; } }
        protected virtual Guid[] ActivationSubGuids { get { return null; } set { } }
        protected virtual object StaleStateLock { get { return null; } }
        protected virtual bool HasActivation { get { return false; } }
        public virtual string odXml { get { return null; } }
        public virtual CorrelationType[] CorrelationTypes { get { return null; } }
        public virtual Guid[] ConvoySetGuids { get { return null; } set { } }
        public virtual PortInfo[] PortInformation { get { return new PortInfo[0]; } }
        public virtual RuntimeTypes.Location[] EventLocations { get { return null; } }
        public virtual int[][] ProgressLocations { get { return null; } }

        protected bool IsDebugged
        {
            get { return false; }
        }

        protected void FinalConstruct()
        {
        }

        protected bool PreProgressInc(Segment seg, Context ctx, int progress)
        {
            seg.Progress = progress;
            return true;
        }

        protected bool PostProgressInc(Segment seg, Context ctx, int progress)
        {
            seg.Progress = progress;
            return true;
        }

        protected void ServiceDone(Segment seg, Context ctx)
        {
            Completed = true;
        }

        protected void OnBeginCatchHandler(int context)
        {
            ((Context)_stateMgrs[context]).inCatch = true;
        }

        /// <summary>
        /// The catch handler ended the scope: the segment that started the scope goes on.
        /// </summary>
        protected void OnEndCatchHandler(int context, Segment seg)
        {
            Context scope = (Context)_stateMgrs[context];
            scope.inCatch = false;
            scope.starter.PredecessorDone(this);
        }

        /// <summary>
        /// Maps the first input part into the first output part with the map's XSLT.
        /// </summary>
        public void ApplyTransform(Type map, object[] outParts, object[] inParts)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            using (XmlReader reader = XmlReader.Create(new StringReader(((TransformBase)Activator.CreateInstance(map)).XmlContent)))
            {
                xslt.Load(reader);
            }
            MemoryStream output = new MemoryStream();
            using (XmlReader input = ((Part)inParts[0]).CreateReader())
            {
                xslt.Transform(input, null, output);
            }
            ((Part)outParts[0]).Data = output.ToArray();
        }

        /// <summary>
        /// Starts the service with its arguments as a new instance of the session.
        /// </summary>
        protected void ExecService(Context ctx, Type service, object[] args)
        {
            session.Exec(service, args);
        }

        internal void Schedule(Segment seg)
        {
            ready.Enqueue(seg);
        }

        internal Subscription Subscribe(Guid id)
        {
            Subscription subscription;
            if (!subscriptions.TryGetValue(id, out subscription))
            {
                subscription = new Subscription();
                subscriptions[id] = subscription;
            }
            return subscription;
        }

        /// <summary>
        /// Delivers the activating message to the activation subscription and runs the segments.
        /// </summary>
        internal void Start(Envelope activation)
        {
            if (activation != null)
            {
                if (ActivationSubGuids == null)
                {
                    ActivationSubGuids = new Guid[] { Guid.NewGuid() };
                }
                Subscribe(ActivationSubGuids[0]).Messages.Enqueue(activation);
            }
            _rootContext.InitialSegment.PredecessorDone(this);
            while (ready.Count > 0)
            {
                Segment seg = ready.Dequeue();
                try
                {
                    seg.Code(StopConditions.Completed);
                }
                catch (Exception ex)
                {
                    OnError(seg, ex);
                }
            }
        }

        /// <summary>
        /// Hands the exception to the segment's context and then to its parents until one's OnError starts a catch segment.
        /// </summary>
        private void OnError(Segment seg, Exception ex)
        {
            Context ctx = (Context)_stateMgrs[seg.ContextIndex];
            if (ctx.inCatch)
            {
                ctx = ctx.parent;
            }
            for (; ctx != null; ctx = ctx.parent)
            {
                ctx._exception = ex;
                if (ctx.OnError())
                {
                    return;
                }
            }
            Fault = ex;
        }
    }

    /// <summary>
    /// A piece of an orchestration's code: runs from its Progress when its predecessors are done.
    /// </summary>
    public class Segment
    {
        public delegate StopConditions SegmentCode(StopConditions stopOn);

        internal readonly SegmentCode Code;
        internal readonly int ContextIndex;
        private int predecessors;
        public int Progress;

        public Segment(SegmentCode code, int predecessors, int context, int index)
        {
            Code = code;
            this.predecessors = predecessors;
            ContextIndex = context;
        }

        public void Reset(int predecessors)
        {
            Progress = 0;
            this.predecessors = predecessors;
        }

        public void PredecessorDone(Service service)
        {
            if (predecessors > 0)
            {
                predecessors--;
            }
            if (predecessors == 0)
            {
                service.Schedule(this);
            }
        }

        public void SegmentDone()
        {
        }
    }

    /// <summary>
    /// A scope of an orchestration: its variables, the segment it starts with, the parent it hands errors to.
    /// </summary>
    public abstract class Context : IStateManager
    {
        protected Service _service;
        protected internal Exception _exception;
        internal Context parent;
        internal Segment starter;
        internal bool inCatch;
        public bool PrologueCompleted;

        protected Context(Service svc, string name)
        {
            _service = svc;
        }

        public abstract int Index { get; }
        public abstract Segment InitialSegment { get; }
        public abstract Segment FinalSegment { get; }
        public abstract int CompensationSegment { get; }

        public virtual bool CombineParentCommit
        {
            get { return false; }
        }

        public object TrackDataStream
        {
            get { return null; }
        }

        public abstract bool OnError();

        public virtual void Finally()
        {
        }

        /// <summary>
        /// Starts the child scope; the starting segment goes on when the child's segment (or catch handler) is done.
        /// </summary>
        public void StartContext(Segment seg, Context child)
        {
            child.parent = this;
            child.starter = seg;
            child.InitialSegment.PredecessorDone(_service);
        }

        public bool CleanupAndPrepareToCommit(Segment seg)
        {
            return true;
        }

        public bool PrepareToPendingCommit(Segment seg)
        {
            return true;
        }

        public void OnCommit()
        {
        }

        public void RefMessage(XMessage msg)
        {
        }

        public void UnrefMessage(XMessage msg)
        {
        }
    }

    public abstract class ServiceContext : Context
    {
        protected ServiceContext(Service svc, string name) : base(svc, name)
        {
        }
    }

    public abstract class ExceptionHandlingContext : Context
    {
        protected ExceptionHandlingContext(Service svc, string name) : base(svc, name)
        {
        }
    }

    public abstract class LongRunningTransaction : ExceptionHandlingContext
    {
        protected LongRunningTransaction(Service svc, string name) : base(svc, name)
        {
        }
    }

    /// <summary>
    /// A message as it travels: the body and the context properties.
    /// </summary>
    public class Envelope
    {
        public byte[] Body;
        public readonly Dictionary<Type, object> Properties = new Dictionary<Type, object>();
    }

    public class Subscription
    {
        internal readonly Queue<Envelope> Messages = new Queue<Envelope>();
    }

    public class SubscriptionWrapper
    {
        private readonly Subscription subscription;

        public SubscriptionWrapper(Guid id, PortBase port, Service svc)
        {
            subscription = svc.Subscribe(id);
        }

        internal SubscriptionWrapper(Subscription subscription)
        {
            this.subscription = subscription;
        }

        public Subscription getSubscription(Service svc)
        {
            return subscription;
        }

        public void Destroy(Service svc, Context ctx)
        {
        }
    }

    /// <summary>
    /// A message of the orchestration: its parts and its context properties.
    /// </summary>
    public abstract class XMessage
    {
        private readonly List<Part> parts = new List<Part>();
        private readonly Dictionary<Type, object> properties = new Dictionary<Type, object>();

        protected XMessage(string msgName, Context ctx)
        {
        }

        public void AddPart(string name, int index, Part part)
        {
            parts.Insert(index, part);
        }

        public object GetPropertyValueThrows(Type property)
        {
            object value;
            if (!properties.TryGetValue(property, out value))
            {
                throw new MissingPropertyException(property);
            }
            return value;
        }

        public void ConstructionCompleteEvent(bool constructed)
        {
        }

        internal void Load(Envelope envelope)
        {
            parts[0].Data = envelope.Body;
            foreach (KeyValuePair<Type, object> property in envelope.Properties)
            {
                properties[property.Key] = property.Value;
            }
        }

        internal Envelope ToEnvelope()
        {
            Envelope envelope = new Envelope();
            envelope.Body = parts[0].Data;
            foreach (KeyValuePair<Type, object> property in properties)
            {
                envelope.Properties[property.Key] = property.Value;
            }
            return envelope;
        }
    }

    /// <summary>
    /// A part of a message: its content.
    /// </summary>
    public abstract class Part
    {
        internal byte[] Data;

        protected Part(XMessage msg, string name, int index)
        {
        }

        /// <summary>
        /// Takes the content from the XML text.
        /// </summary>
        public void LoadFrom(object source)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml((string)source);
            MemoryStream content = new MemoryStream();
            document.Save(content);
            Data = content.ToArray();
        }

        internal XmlReader CreateReader()
        {
            return XmlReader.Create(new MemoryStream(Data));
        }

        /// <summary>
        /// Evaluates the XPath on the part: the first node selected as an XmlDocument, or the value as the type asks.
        /// </summary>
        public static object XPathLoad(Part part, string xpath, Type type)
        {
            XPathNavigator navigator;
            using (XmlReader reader = part.CreateReader())
            {
                navigator = new XPathDocument(reader).CreateNavigator();
            }
            object result = navigator.Evaluate(xpath);
            XPathNodeIterator nodes = result as XPathNodeIterator;
            if (nodes != null)
            {
                if (!nodes.MoveNext())
                {
                    return null;
                }
                if (type == typeof(XmlDocument))
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(nodes.Current.OuterXml);
                    return document;
                }
                result = nodes.Current.Value;
            }
            return type == typeof(object) ? result : Convert.ChangeType(result, type);
        }
    }

    public abstract class XSDPart : Part
    {
        protected XSDPart(XMessage msg, string name, int index) : base(msg, name, index)
        {
        }
    }

    /// <summary>
    /// One operation of a port type.
    /// </summary>
    public class OperationInfo
    {
        public OperationInfo(string name, OperationFlow flow, Type portType, Type request, Type response, Type[] faults, string[] faultNames)
        {
        }
    }

    /// <summary>
    /// A port of a service: the field that holds it and whether its address is set by the orchestration.
    /// </summary>
    public class PortInfo
    {
        public readonly string Name;
        internal readonly bool IsDynamic;

        public PortInfo(OperationInfo[] operations, FieldInfo field, Polarity polarity, bool isDynamic, Guid id, object binding)
        {
            Name = field.Name;
            IsDynamic = isDynamic;
        }
    }

    /// <summary>
    /// A port of an orchestration: receives through subscriptions, sends through the adapter the session binds to it.
    /// </summary>
    public abstract class PortBase
    {
        private readonly Service service;
        private readonly PortInfo info;
        private readonly Dictionary<Type, object> properties = new Dictionary<Type, object>();

        protected PortBase(int portInfo, IServiceProxy s)
        {
            service = (Service)s;
            info = service.PortInformation[portInfo];
        }

        protected PortBase(PortBase p)
        {
            service = p.service;
            info = p.info;
            properties = new Dictionary<Type, object>(p.properties);
        }

        public abstract PortBase Clone();

        public void SetPropertyValue(Type property, object value)
        {
            properties[property] = value;
        }

        public void Close(Context ctx, Segment seg)
        {
        }

        public bool GetMessageId(Subscription subscription, Segment seg, Context ctx, out Envelope envelope)
        {
            envelope = subscription.Messages.Count > 0 ? subscription.Messages.Dequeue() : null;
            return envelope != null;
        }

        public bool GetMessageId(Subscription subscription, Segment seg, Context ctx, out Envelope envelope, CachedObject location)
        {
            return GetMessageId(subscription, seg, ctx, out envelope);
        }

        public void ReceiveMessage(int operation, Envelope envelope, XMessage msg, object[] correlations, Context ctx, Segment seg)
        {
            msg.Load(envelope);
        }

        public void SendMessage(int operation, XMessage msg, object[] initCorrelations, object[] followCorrelations, Context ctx, Segment seg, ActivityFlags flags)
        {
            Transmit(msg);
        }

        /// <summary>
        /// Request-response: the response waits in the subscription the wrapper gives.
        /// </summary>
        public void SendMessage(int operation, XMessage msg, object[] initCorrelations, object[] followCorrelations, out SubscriptionWrapper response, Context ctx, Segment seg)
        {
            Subscription subscription = new Subscription();
            subscription.Messages.Enqueue(Transmit(msg));
            response = new SubscriptionWrapper(subscription);
        }

        private Envelope Transmit(XMessage msg)
        {
            object address = null;
            if (info.IsDynamic && !properties.TryGetValue(typeof(Address), out address))
            {
                throw new InvalidOperationException("The dynamic port " + info.Name + " has no address.");
            }
            return service.session.Transmit(info.Name, (string)address, msg.ToEnvelope());
        }
    }

    public class CachedObject
    {
        public CachedObject(Guid id)
        {
        }
    }

    public class CorrelationType
    {
    }

    public abstract class PredicateBase
    {
        public enum Operators { Exists }

        internal abstract bool Matches(Envelope envelope);
    }

    public class FullySpecifiedPredicate : PredicateBase
    {
        private readonly MessageContextPropertyBase property;

        public FullySpecifiedPredicate(MessageContextPropertyBase property, Operators op, object value)
        {
            this.property = property;
        }

        internal override bool Matches(Envelope envelope)
        {
            return envelope.Properties.ContainsKey(property.GetType());
        }
    }

    /// <summary>
    /// Predicates that all must match for a subscription to take a message.
    /// </summary>
    public class PredicateGroup
    {
        private readonly List<PredicateBase> predicates;

        public PredicateGroup(int count)
        {
            predicates = new List<PredicateBase>(count);
        }

        public void Add(PredicateBase predicate)
        {
            predicates.Add(predicate);
        }

        internal bool Matches(Envelope envelope)
        {
            return predicates.TrueForAll(p => p.Matches(envelope));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class UserVariableAttribute : Attribute
    {
        public UserVariableAttribute(string name)
        {
        }
    }

    public class UnknownException : Exception
    {
    }

    public class FaultReceiveException : Exception
    {
    }

    /// <summary>
    /// Ids of services and ports from their names.
    /// </summary>
    public static class HashHelper
    {
        public static Guid HashServiceType(Type service)
        {
            return Hash(service.FullName);
        }

        public static Guid HashPort(Type service, string port)
        {
            return Hash(service.FullName + "/" + port);
        }

        private static Guid Hash(string name)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
            }
        }
    }
}
