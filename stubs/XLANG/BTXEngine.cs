// Stand-in for BizTalk Server's Microsoft.BizTalk.XLANGs.BTXEngine (the BizTalk flavour of the XLANG/s engine:
// services, messages, ports, tracking and the session that activates services and binds ports to adapters),
// which can't be had here.
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Microsoft.XLANGs.Core;
using Microsoft.XLANGs.RuntimeTypes;

namespace Microsoft.BizTalk.XLANGs.BTXEngine
{
    /// <summary>
    /// A send adapter: transmits the message to the address; a request-response adapter returns the response.
    /// </summary>
    public interface ITransmitAdapter
    {
        Envelope Transmit(Envelope message, string address);
    }

    /// <summary>
    /// Activates and execs services and hands what their ports send to the adapters bound to the ports.
    /// </summary>
    public class BTXSession
    {
        private readonly Dictionary<string, KeyValuePair<ITransmitAdapter, string>> bindings = new Dictionary<string, KeyValuePair<ITransmitAdapter, string>>();

        /// <summary>
        /// Binds the port (by its name in the orchestration) to the adapter and its address (null for a dynamic port).
        /// </summary>
        public void Bind(string port, ITransmitAdapter adapter, string address)
        {
            bindings[port] = new KeyValuePair<ITransmitAdapter, string>(adapter, address);
        }

        /// <summary>
        /// Starts a new instance of the service with the message, when its activation subscription takes the message.
        /// </summary>
        public Service Activate(Type service, Envelope message)
        {
            object[] subscription = (object[])((object[])service.GetProperty("StaticSubscriptionsInformation").GetValue(null, null))[0];
            PredicateGroup[] filter = (PredicateGroup[])subscription[2];
            if (filter != null && !Array.Exists(filter, group => group.Matches(message)))
            {
                throw new InvalidOperationException("The message does not match the activation subscription of " + service.Name + ".");
            }
            return Run(service, null, message);
        }

        /// <summary>
        /// Starts a new instance of the service with its arguments.
        /// </summary>
        public Service Exec(Type service, params object[] args)
        {
            return Run(service, args, null);
        }

        private Service Run(Type type, object[] args, Envelope message)
        {
            Service service = (Service)Activator.CreateInstance(type, Guid.NewGuid(), this, new BTXEvents());
            service.Args = args;
            service.Start(message);
            if (service.Completed)
            {
                Trace.WriteLine(type.Name + " completed.", "XLANG");
            }
            else
            {
                Trace.TraceError("{0} did not complete: {1}", type.Name, service.Fault);
            }
            return service;
        }

        internal Envelope Transmit(string port, string address, Envelope message)
        {
            KeyValuePair<ITransmitAdapter, string> binding;
            if (!bindings.TryGetValue(port, out binding))
            {
                throw new InvalidOperationException("The port " + port + " is not bound.");
            }
            return binding.Key.Transmit(message, address ?? binding.Value);
        }
    }

    /// <summary>
    /// Tracking: the events are written to Trace.
    /// </summary>
    public class BTXEvents
    {
        public void FireEvent(Location location, EventData data, object trackDataStream)
        {
            Trace.WriteLine(data.Operation + " " + location.ShapeId, "XLANG");
        }
    }

    public abstract class BTXService : Service
    {
        protected BTXEvents Tracker;

        protected BTXService(Guid instanceId, BTXSession session, string name, BTXEvents tracker)
        {
            this.session = session;
            Tracker = tracker;
        }

        protected BTXService(int callIndex, Guid instanceId, BTXService parent, string name)
        {
            session = parent.session;
            Tracker = parent.Tracker;
        }

        public static void CacheStaticState(Guid serviceId)
        {
        }
    }

    public abstract class BTXMessage : XMessage
    {
        protected BTXMessage(string msgName, Context ctx) : base(msgName, ctx)
        {
        }
    }

    public abstract class BTXPortBase : PortBase
    {
        protected BTXPortBase(int portInfo, IServiceProxy s) : base(portInfo, s)
        {
        }

        protected BTXPortBase(BTXPortBase p) : base(p)
        {
        }
    }
}
