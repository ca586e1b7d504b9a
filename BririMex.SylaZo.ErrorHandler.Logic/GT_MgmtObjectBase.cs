/*
 * Wraps one WMI ManagementObject so that subclasses can read and write its properties as strings.
 */
using System;
using System.Management;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    public class GT_MgmtObjectBase
    {
        #region Data Members
        ManagementObject mgmtObject;
        #endregion
        #region Constructors
        public GT_MgmtObjectBase(ManagementObject mo)
        {
            mgmtObject = mo;
        }
        #endregion
        #region Utilities
        protected string GetProperty(string propertyName)
        {
            // Convert.ToString turns a null property value into an empty string.
            return Convert.ToString(mgmtObject[propertyName]);
        }
        protected void SetProperty(string propertyName, string value)
        {
            mgmtObject[propertyName] = value;
            // Put commits each change at once, so every call is one WMI write.
            mgmtObject.Put();
        }
        #endregion
    }
}
