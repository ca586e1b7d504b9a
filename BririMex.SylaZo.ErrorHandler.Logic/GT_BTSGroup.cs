/*
 * Finds the BizTalk groups known to WMI and exposes each one's settings and ports. GetGroups runs
 * the MSBTS_GroupSetting query and wraps every result in a GT_BTSGroup. Each GT_BTSGroup reads and
 * writes the group settings by property name through its base class. Its constructor uses two of
 * those settings, the management server and database names, to open a BtsCatalogExplorer. The port
 * methods then enumerate that catalog and return either port names or GT_BTSSendPort and
 * GT_BTSReceivePort wrappers around the same catalog objects.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.BizTalk.ExplorerOM;
using BririMex.FrameWork.ExceptionManagement;


namespace BririMex.SylaZo.ErrorHandler.Logic
{
    public class GT_BTSGroup : GT_MgmtObjectBase
    {
        #region Data Members
        /// <summary>
        /// Format templates for GetConnectionString: {0} is the server and {1} the database, and
        /// the SQL-login form adds {2} for the user and {3} for the password.
        /// </summary>
        public static readonly string isspconnectionstring = "SERVER={0};DATABASE={1};Integrated Security=SSPI";
        public static readonly string usrconnectionstring = "SERVER={0};DATABASE={1};User Id={2};Password={3}";
        #endregion
        #region Properties Names
        /// <summary>
        /// Each PN constant is the WMI property name that the matching property below passes to
        /// GetProperty or SetProperty, so it must name a property of the queried MSBTS_GroupSetting
        /// object.
        /// </summary>
        public static readonly string PNBamDBName = "BamDBName";
        public static readonly string PNBamDBServerName = "BamDBServerName";
        public static readonly string PNBizTalkAdministratorGroup = "BizTalkAdministratorGroup";
        public static readonly string PNCaption = "Caption";
        public static readonly string PNConfigurationCacheRefreshInterval = "ConfigurationCacheRefreshInterval";
        public static readonly string PNDescription = "Description";
        public static readonly string PNGlobalTrackingOption  = "GlobalTrackingOption";
        public static readonly string PNLMSFragmentSize  = "LMSFragmentSize";
        public static readonly string PNLMSThreshold  = "LMSThreshold";
        public static readonly string PNMajorVersion  = "MajorVersion";
        public static readonly string PNMgmtDbName  = "MgmtDbName";
        public static readonly string PNMgmtDbServerName  = "MgmtDbServerName";
        public static readonly string PNMinorVersion  = "MinorVersion";
        public static readonly string PNName  = "Name";
        public static readonly string PNRuleEngineDBName  = "RuleEngineDBName";
        public static readonly string PNRuleEngineDBServerName  = "RuleEngineDBServerName";
        public static readonly string PNSettingID = "SettingID";
        public static readonly string PNSignCertComment  = "SignCertComment";
        public static readonly string PNSignCertThumbprint  = "SignCertThumbprint";
        public static readonly string PNSSOServerName  = "SSOServerName";
        public static readonly string PNSubscriptionDBName  = "SubscriptionDBName";
        public static readonly string PNSubscriptionDBServerName  = "SubscriptionDBServerName";
        public static readonly string PNTrackingAnalysisDBName  = "TrackingAnalysisDBName";
        public static readonly string PNTrackingAnalysisDBServerName  = "TrackingAnalysisDBServerName";
        public static readonly string PNTrackingDBName  = "TrackingDBName";
        public static readonly string PNTrackingDBServerName  = "TrackingDBServerName";
        #endregion
        #region Constructors
        /// <summary>
        /// base(btsrvr) runs before this body, which is why MgmtDbServerName and MgmtDbName can
        /// already be read here.
        /// </summary>
        public GT_BTSGroup(ManagementObject btsrvr)
            : base(btsrvr)
        {
            try
            {
                // Always uses integrated security, so the empty login and password are ignored,
                // e.g. server "SRV1" and database "MgmtDb" give
                // "SERVER=SRV1;DATABASE=MgmtDb;Integrated Security=SSPI".
                string myconnstr = GetConnectionString(
                        MgmtDbServerName,
                        MgmtDbName,
                        true,
                        string.Empty,
                        string.Empty);

                Cat = new BtsCatalogExplorer();
                Cat.ConnectionString = myconnstr;

            }
            catch (Exception ex)
            {
                // Failures are published and swallowed, so the object is still built; if the
                // failure came before Cat was assigned, Cat stays null and the port methods below
                // throw NullReferenceException.
                ExceptionManager.Publish(ex);
            }
        }
        #region Data Members
        /// <summary>
        /// Public and settable by callers; every port method reads the catalog through this field.
        /// </summary>
        public BtsCatalogExplorer Cat;
        #endregion
        #endregion
        #region Utilities
        /// <summary>
        /// The list is pre-sized to the catalog's port count, and the names come in the catalog's
        /// enumeration order.
        /// </summary>
        public List<String>GetSendPortsList()
        {
            List<string> ret = new List<string>(Cat.SendPorts.Count);
            foreach (SendPort sp in Cat.SendPorts)
            {
                ret.Add(sp.Name);
            }
            return ret;
        }
        public List<string>GetReceivePortsList()
        {
            List<string> ret = new List<string>(Cat.ReceivePorts.Count);
            foreach (ReceivePort rp in Cat.ReceivePorts)
            {
                ret.Add(rp.Name);
            }
            return ret;
        }
        /// <summary>
        /// The wrappers share their SendPort objects with Cat. Routing changes made through them
        /// therefore live in this catalog, and they are stored only when SaveChanges is called on
        /// Cat, which this class never does.
        /// </summary>
        public List<GT_BTSSendPort> GetSendPorts()
        {
            List<GT_BTSSendPort> ret = new List<GT_BTSSendPort>(Cat.SendPorts.Count);
            foreach (SendPort sp in Cat.SendPorts)
            {
                ret.Add(new GT_BTSSendPort(sp));
            }
            return ret;
        }
        public List<GT_BTSReceivePort> GetReceivePorts()
        {
            List<GT_BTSReceivePort> ret = new List<GT_BTSReceivePort>(Cat.ReceivePorts.Count);
            foreach (ReceivePort rp in Cat.ReceivePorts)
            {
                ret.Add(new GT_BTSReceivePort(rp));
            }
            return ret;
        }
        #endregion
        #region Static Functions
        /// <summary>
        /// Values are inserted as given, with no escaping. With issp false, e.g. ("SRV1", "MgmtDb",
        /// false, "u1", "p1"), the result is "SERVER=SRV1;DATABASE=MgmtDb;User Id=u1;Password=p1".
        /// </summary>
        public static string GetConnectionString(string dbsrvr, string database, bool issp, string loginID, string password)
        {
            string myconnstr = string.Empty;
            if (issp)
            {
                myconnstr = string.Format(isspconnectionstring, dbsrvr, database);
            }
            else
            {
                myconnstr = string.Format(usrconnectionstring, dbsrvr, database, loginID, password);
            }
            return myconnstr;
        }
        /// <summary>
        /// Returns an empty list when WMI finds no group. Unlike the constructor, this method
        /// publishes an exception and then rethrows it, so the caller sees query failures.
        /// </summary>
        public static List<GT_BTSGroup> GetGroups()
        {
            List<GT_BTSGroup> ret = new List<GT_BTSGroup>();
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(
                                            BTGErrorHandlerConstants.BizTalkWmiScope,
                                            BTGErrorHandlerConstants.BizTalkGroupSettingQuery))
                using (ManagementObjectCollection groups = mos.Get())
                {
                    // Each constructor catches its own errors, so one group whose catalog cannot
                    // be opened does not stop the loop.
                    foreach (ManagementObject btsrvr in groups)
                    {
                        GT_BTSGroup newGroup = new GT_BTSGroup(btsrvr);
                        ret.Add(newGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
                throw;
            }
            return ret;
        }
        #endregion 
        #region Properties
        /// <summary>
        /// Every property follows one pattern: the getter returns GetProperty with its PN name, and
        /// the setter, where there is one, calls SetProperty with it.
        /// </summary>
        public string BamDBName
        {
            get
            {
                return GetProperty(PNBamDBName);
            }
            set
            {
                SetProperty(PNBamDBName, value);
            }
        }
        public string BamDBServerName
        {
            get
            {
                return GetProperty(PNBamDBServerName);
            }
            set
            {
                SetProperty(PNBamDBServerName, value);
            }
        }
        public string BizTalkAdministratorGroup
        {
            get
            {
                return GetProperty(PNBizTalkAdministratorGroup);
            }
            set
            {
                SetProperty(PNBizTalkAdministratorGroup, value);
            }
        }
        public string Caption
        {
            get
            {
                return GetProperty(PNCaption);
            }
            set
            {
                SetProperty(PNCaption, value);
            }
        }
        /// <summary>
        /// Numeric settings such as this interval are still exposed as strings, as GetProperty
        /// returns them.
        /// </summary>
        public string ConfigurationCacheRefreshInterval
        {
            get
            {
                return GetProperty(PNConfigurationCacheRefreshInterval);
            }
            set
            {
                SetProperty(PNConfigurationCacheRefreshInterval, value);
            }
        }
        public string Description
        {
            get
            {
                return GetProperty(PNDescription);
            }
            set
            {
                SetProperty(PNDescription, value);
            }
        }
        /// <summary>
        /// No setter: this and the version, name, management, SSO, subscription and tracking
        /// database properties below can only be read.
        /// </summary>
        public string GlobalTrackingOption
        {
            get
            {
                return GetProperty(PNGlobalTrackingOption);
            }
        }
        public string LMSFragmentSize
        {
            get
            {
                return GetProperty(PNLMSFragmentSize);
            }
            set
            {
                SetProperty(PNLMSFragmentSize, value);
            }
        }
        public string LMSThreshold
        {
            get
            {
                return GetProperty(PNLMSThreshold);
            }
            set
            {
                SetProperty(PNLMSThreshold, value);
            }
        }
        public string MajorVersion
        {
            get
            {
                return GetProperty(PNMajorVersion);
            }
        }
        /// <summary>
        /// The constructor reads this and MgmtDbServerName to build the catalog's connection
        /// string.
        /// </summary>
        public string MgmtDbName
        {
            get
            {
                return GetProperty(PNMgmtDbName);
            }
        }
        public string MgmtDbServerName
        {
            get
            {
                return GetProperty(PNMgmtDbServerName);
            }
        }
        public string MinorVersion
        {
            get
            {
                return GetProperty(PNMinorVersion);
            }
        }
        public string Name
        {
            get
            {
                return GetProperty(PNName);
            }
        }
        public string RuleEngineDBName
        {
            get
            {
                return GetProperty(PNRuleEngineDBName);
            }
            set
            {
                SetProperty(PNRuleEngineDBName, value);
            }
        }
        public string RuleEngineDBServerName
        {
            get
            {
                return GetProperty(PNRuleEngineDBServerName);
            }
            set
            {
                SetProperty(PNRuleEngineDBServerName, value);
            }
        }
        public string SettingID
        {
            get
            {
                return GetProperty(PNSettingID);
            }
        }
        public string SignCertComment
        {
            get
            {
                return GetProperty(PNSignCertComment);
            }
            set
            {
                SetProperty(PNSignCertComment, value);
            }
        }
        public string SignCertThumbprint
        {
            get
            {
                return GetProperty(PNSignCertThumbprint);
            }
            set
            {
                SetProperty(PNSignCertThumbprint, value);
            }
        }
        public string SSOServerName
        {
            get
            {
                return GetProperty(PNSSOServerName);
            }
        }
        public string SubscriptionDBName
        {
            get
            {
                return GetProperty(PNSubscriptionDBName);
            }
        }
        public string SubscriptionDBServerName
        {
            get
            {
                return GetProperty(PNSubscriptionDBServerName);
            }
        }
        /// <summary>
        /// Writable, although the matching TrackingAnalysisDBServerName below is read-only.
        /// </summary>
        public string TrackingAnalysisDBName
        {
            get
            {
                return GetProperty(PNTrackingAnalysisDBName);
            }
            set
            {
                SetProperty(PNTrackingAnalysisDBName, value);
            }
        }
        public string TrackingAnalysisDBServerName
        {
            get
            {
                return GetProperty(PNTrackingAnalysisDBServerName);
            }
        }
        public string TrackingDBName
        {
            get
            {
                return GetProperty(PNTrackingDBName);
            }
        }
        public string TrackingDBServerName
        {
            get
            {
                return GetProperty(PNTrackingDBServerName);
            }
        }
        #endregion
    }
}
