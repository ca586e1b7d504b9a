/*
 * Wraps one ExplorerOM SendPort and exposes its name and whether failed messages are routed, and
 * lets callers switch that routing on or off.
 */
using System.Management;
using Microsoft.BizTalk.ExplorerOM;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    public class GT_BTSSendPort
    {
        #region Data Members 
        SendPort  sendport;
        #endregion
        #region Constructor
        public GT_BTSSendPort( SendPort sp)
        {
            sendport = sp;
        }
        #endregion
        #region Property
        public string PortName
        {
            get
            {
                return sendport.Name;
            }
        }
        public bool RouteFailedMessage
        {
            get
            {
                return sendport.RouteFailedMessage;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Sets the flag on the wrapped catalog object only; it is stored when the owning
        /// BtsCatalogExplorer saves its changes.
        /// </summary>
        public void EnableRouting()
        {
            sendport.RouteFailedMessage = true;
        }
        public void DisableRouting()
        {
            sendport.RouteFailedMessage = false;
        }
        #endregion
    }
}
