/*
 * Holds shared static values: a configuration path name, a default retention period of 90, and the
 * WMI namespace and query that GT_BTSGroup.GetGroups uses to find BizTalk groups.
 */
using System;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    public class BTGErrorHandlerConstants
    {
        public static readonly string ConfigPath = "BTGErrorHandlerConfigurations";
        public static readonly int DefaultRetentionPeriod = 90;

        /// <summary>
        /// Search string for Connection String
        /// </summary>
        public static readonly string BizTalkWmiScope = @"root\MicrosoftBizTalkServer";
        public static readonly string BizTalkGroupSettingQuery = @"Select * from MSBTS_GroupSetting";

        
        public BTGErrorHandlerConstants()
        {
        }
    }
}
