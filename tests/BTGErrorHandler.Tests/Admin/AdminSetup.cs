using System;
using System.Configuration;
using System.Data;
using System.IO;
using Admin.Logic;
using BririMex.FrameWork.SQLData;
using BririMex.SylaZo.ErrorHandler.Logic;
using BTGErrorHandler.Tests.Logic;
using Microsoft.Win32;
using SqlServerStandIn;
using Xunit;

namespace BTGErrorHandler.Tests.Admin
{
    /// <summary>
    /// AdminUIController reads its settings once per process, so the Administrator's tests share one setup and run
    /// alone (the WMI repository file is shared with the ports tests).
    /// </summary>
    [CollectionDefinition("Admin", DisableParallelization = true)]
    public class AdminCollection : ICollectionFixture<AdminSetup>
    {
    }

    /// <summary>
    /// An errors database, a BizTalk group with its management database, BizTalk's install folder as the registry
    /// names it (Mono keeps the registry in files under MONO_REGISTRY_PATH), and the settings file beside the program.
    /// </summary>
    public sealed class AdminSetup : IDisposable
    {
        internal readonly ErrorsDatabase Database = new ErrorsDatabase();
        public readonly string BizTalkPath;
        /// <summary>
        /// The file App.config names, relative to the test folder; the ports tests read the same
        /// file.
        /// </summary>
        public readonly string WmiRepository = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["WmiRepositoryFile"]);
        private readonly string mgmtConnectionString;

        public AdminSetup()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh database name per run, so leftovers of an earlier run never clash. Dispose
            // deletes its file.
            string mgmtDb = "BizTalkMgmtDb_" + Guid.NewGuid().ToString("N");
            mgmtConnectionString = GT_BTSGroup.GetConnectionString("localhost", mgmtDb, true, string.Empty, string.Empty);
            // One send and one receive port per name, with routing set the opposite way. Switching
            // Orders in both grids therefore turns on routing for all send ports and off for all
            // receive ports.
            SqlHelper.ExecuteScalar(mgmtConnectionString, CommandType.Text, "CREATE TABLE Ports (Name nvarchar(256) NOT NULL, IsSend bit NOT NULL, RouteFailedMessage bit NOT NULL); " +
                "INSERT INTO Ports (Name, IsSend, RouteFailedMessage) VALUES (N'Orders', 1, 0), (N'Invoices', 1, 1), (N'Orders', 0, 1), (N'Invoices', 0, 0)");
            // The only group, "Admin Group", points at the management database made above; the
            // settings below use that name as HostName.
            File.WriteAllText(WmiRepository,
                "<WmiRepository><Namespace Path='root\\MicrosoftBizTalkServer'><MSBTS_GroupSetting Name='Admin Group' MgmtDbServerName='localhost' MgmtDbName='" + mgmtDb + "' /></Namespace></WmiRepository>");

            // the program's folder is the test host's: keep the settings file beside the tests instead
            typeof(AdminUIConstants).GetField("ConfigFilePath").SetValue(null, Path.Combine(dir, "BTGeareErrorHandler.btg"));
            // Written before AdminUIController.Instance is first used, since it reads its settings
            // only once.
            BTGErrorHandlerConfiguration cnfg = new BTGErrorHandlerConfiguration();
            cnfg.DatabaseConnectionString = Database.ConnectionString;
            cnfg.HostName = "Admin Group";
            BTGErrorHandlerConfiguration.FileSerialize(AdminUIConstants.ConfigFilePath, cnfg);

            // Ends in a separator because the tests append file names to it directly.
            BizTalkPath = Path.Combine(dir, "BizTalk") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(BizTalkPath);
            // An empty file stands in for BizTalk's config; the settings test then reads a
            // ".config" file beside it.
            File.WriteAllText(BizTalkPath + AdminUIConstants.BTSConfigFileName, string.Empty);
            // Set before the key is written below, so the key lands under the test folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            Registry.LocalMachine.CreateSubKey(AdminUIConstants.BTSConfigRegKey).SetValue(AdminUIConstants.BTSConfigRegVal, BizTalkPath);
        }

        public void Dispose()
        {
            // The management database goes by deleting its file.
            Database.Dispose();
            File.Delete(new SqlServerConnection(mgmtConnectionString).DatabaseFile);
        }
    }
}
