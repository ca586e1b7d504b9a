// Stand-in for ExplorerOM's SendPort and ReceivePort (and their collections): a port of the stand-in
// management database; setting RouteFailedMessage writes it there at once (the callers only set it).
using System.Collections;

namespace Microsoft.BizTalk.ExplorerOM
{
    public class SendPort
    {
        private readonly string connectionString;
        private readonly string name;
        private bool routeFailedMessage;

        internal SendPort(string connectionString, string name, bool routeFailedMessage)
        {
            this.connectionString = connectionString;
            this.name = name;
            this.routeFailedMessage = routeFailedMessage;
        }

        public string Name
        {
            get { return name; }
        }

        public bool RouteFailedMessage
        {
            get { return routeFailedMessage; }
            set
            {
                ManagementDatabase.SetRouteFailedMessage(connectionString, name, true, value);
                routeFailedMessage = value;
            }
        }
    }

    public class ReceivePort
    {
        private readonly string connectionString;
        private readonly string name;
        private bool routeFailedMessage;

        internal ReceivePort(string connectionString, string name, bool routeFailedMessage)
        {
            this.connectionString = connectionString;
            this.name = name;
            this.routeFailedMessage = routeFailedMessage;
        }

        public string Name
        {
            get { return name; }
        }

        public bool RouteFailedMessage
        {
            get { return routeFailedMessage; }
            set
            {
                ManagementDatabase.SetRouteFailedMessage(connectionString, name, false, value);
                routeFailedMessage = value;
            }
        }
    }

    public class SendPortCollection : ReadOnlyCollectionBase
    {
        internal void Add(SendPort port)
        {
            InnerList.Add(port);
        }
    }

    public class ReceivePortCollection : ReadOnlyCollectionBase
    {
        internal void Add(ReceivePort port)
        {
            InnerList.Add(port);
        }
    }
}
