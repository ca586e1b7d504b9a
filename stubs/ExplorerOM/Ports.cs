// Stand-in for ExplorerOM's SendPort and ReceivePort (and their collections): a port of the stand-in
// management database; setting RouteFailedMessage writes it there at once (the callers only set it).
using System.Collections;

namespace Microsoft.BizTalk.ExplorerOM
{
    public abstract class Port
    {
        private readonly string connectionString;
        private readonly string name;
        private readonly bool isSend;
        private bool routeFailedMessage;

        internal Port(string connectionString, string name, bool isSend, bool routeFailedMessage)
        {
            this.connectionString = connectionString;
            this.name = name;
            this.isSend = isSend;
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
                // ExplorerOM holds such a change until BtsCatalogExplorer.SaveChanges. Here the
                // change reaches the database before the setter returns, and there is no way to
                // discard it.
                ManagementDatabase.SetRouteFailedMessage(connectionString, name, isSend, value);
                routeFailedMessage = value;
            }
        }
    }

    public class SendPort : Port
    {
        internal SendPort(string connectionString, string name, bool routeFailedMessage)
            : base(connectionString, name, true, routeFailedMessage)
        {
        }
    }

    public class ReceivePort : Port
    {
        internal ReceivePort(string connectionString, string name, bool routeFailedMessage)
            : base(connectionString, name, false, routeFailedMessage)
        {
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
