using System;

namespace Admin.Logic
{
	/// <summary>
	/// Summary description for AdminUIConstants.
	/// </summary>
	internal class AdminUIConstants
	{
        public AdminUIConstants()
        {
        }

        /// <summary>
        /// The error handler configuration file sits next to this program's executable.
        /// </summary>
        public static readonly string ConfigFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "BTGeareErrorHandler.btg");
        //The Help File 
        public static readonly string HelpFilePath = "file:///" + System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Help", "Help.htm");

        //the working directory of the Help files 
        public static readonly string HelpWorkingDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Help");
          
        //BTS Constants
        //The registry location of the BTS config path
        public static readonly string BTSConfigRegKey = @"SOFTWARE\Microsoft\BizTalk Server\3.0\ConfigFramework";
        /// <summary>
        /// Its value is joined straight onto BTSConfigFileName, so it has to end with a path
        /// separator.
        /// </summary>
        public static readonly string BTSConfigRegVal = "Path";
        public static readonly string BTSConfigFileName = "BTSNTSvc.exe";

        public static readonly string DeleteAllRules =  @"Are you sure you want to delete all the rules in the database";
        public static readonly string ConfirmAction =  @"Confirm Action";



	}
}
