/*
 * Wraps one ExplorerOM ReceivePort and exposes its name and whether failed messages are routed,
 * and lets callers switch that routing on or off.
 */
using System.Management;
using Microsoft.BizTalk.ExplorerOM;



namespace BririMex.SylaZo.ErrorHandler.Logic
{
    public class GT_BTSReceivePort
    {
        #region Data Members 
        ReceivePort port;
        #endregion
        #region Constructors
        public GT_BTSReceivePort(ReceivePort rp )
        {
            port = rp;
        }
        #endregion
        #region Properties
        public string PortName
        {
            get
            {
                return port.Name;
            }
        }
        public bool RouteFailedMessage
        {
            get
            {
                return port.RouteFailedMessage;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Sets the flag on the wrapped catalog object only; it is stored when the owning
        /// BtsCatalogExplorer saves its changes.
        /// </summary>
        public void EnableRouting()
        {
            port.RouteFailedMessage = true;
        }
        public void DisableRouting()
        {
            port.RouteFailedMessage = false;
        }
        #endregion

    }
}
