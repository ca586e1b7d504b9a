// Stand-in for BizTalk Server's catalog explorer (Microsoft.BizTalk.ExplorerOM), which can't be had:
// the ports are the rows of the table Ports (Name, IsSend, RouteFailedMessage) of a stand-in BizTalk
// management database, reached by ConnectionString through the ADO.NET provider that
// appSettings["SqlProviderInvariantName"] names (System.Data.SqlClient when not set).
using System.Collections.Generic;

namespace Microsoft.BizTalk.ExplorerOM
{
    public class BtsCatalogExplorer
    {
        private string connectionString;
        private SendPortCollection sendPorts;
        private ReceivePortCollection receivePorts;

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                sendPorts = null;
                receivePorts = null;
            }
        }

        public SendPortCollection SendPorts
        {
            get
            {
                if (sendPorts == null)
                {
                    sendPorts = new SendPortCollection();
                    foreach (KeyValuePair<string, bool> port in ManagementDatabase.ReadPorts(connectionString, true))
                    {
                        sendPorts.Add(new SendPort(connectionString, port.Key, port.Value));
                    }
                }
                return sendPorts;
            }
        }

        public ReceivePortCollection ReceivePorts
        {
            get
            {
                if (receivePorts == null)
                {
                    receivePorts = new ReceivePortCollection();
                    foreach (KeyValuePair<string, bool> port in ManagementDatabase.ReadPorts(connectionString, false))
                    {
                        receivePorts.Add(new ReceivePort(connectionString, port.Key, port.Value));
                    }
                }
                return receivePorts;
            }
        }
    }
}
