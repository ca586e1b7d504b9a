/*
 * Reads BizTalk groups from a WMI repository XML file and their ports from a management database
 * whose name is made fresh for each test. xUnit builds a new instance for each test and calls
 * Dispose afterwards. The constructor rewrites the repository file and creates the Ports table
 * before every test. Port routing flags are changed through one group object and checked through a
 * group loaded again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using BririMex.FrameWork.SQLData;
using BririMex.SylaZo.ErrorHandler.Logic;
using SqlServerStandIn;
using Xunit;

namespace BTGErrorHandler.Tests.Ports
{
    /// <summary>
    /// The groups come from the WMI repository file App.config names; each group's ports from a new management
    /// database made through the SQL Server stand-in. One class: the tests share that file.
    /// </summary>
    public class GroupTests : IDisposable
    {
        readonly string mgmtDb = "BizTalkMgmtDb_" + Guid.NewGuid().ToString("N");
        readonly string connectionString;
        /// <summary>
        /// The repository path comes from the WmiRepositoryFile app setting and is relative to the
        /// test output directory. Each test overwrites that file.
        /// </summary>
        readonly string repository = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["WmiRepositoryFile"]);

        public GroupTests()
        {
            // The first test compares this string with groups[0].Cat.ConnectionString. GetGroups
            // must therefore build it in the same way from MgmtDbServerName and MgmtDbName.
            connectionString = GT_BTSGroup.GetConnectionString("localhost", mgmtDb, true, string.Empty, string.Empty);
            // The group under root\cimv2 and the HostSetting entry are expected to be skipped.
            // Only the two GroupSetting entries of root\MicrosoftBizTalkServer are expected, in
            // document order.
            File.WriteAllText(repository,
                "<WmiRepository>" +
                "<Namespace Path='root\\cimv2'><MSBTS_GroupSetting Name='Other namespace' /></Namespace>" +
                "<Namespace Path='root\\MicrosoftBizTalkServer'>" +
                "<MSBTS_HostSetting Name='BizTalkServerApplication' />" +
                "<MSBTS_GroupSetting Name='BizTalk Group' MgmtDbServerName='localhost' MgmtDbName='" + mgmtDb + "' />" +
                "<MSBTS_GroupSetting Name='Second Group' MgmtDbServerName='db2' MgmtDbName='Mgmt2' />" +
                "</Namespace></WmiRepository>");
            SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "CREATE TABLE Ports (Name nvarchar(256) NOT NULL, IsSend bit NOT NULL, RouteFailedMessage bit NOT NULL)");
        }

        [Fact]
        public void GetGroupsReadsTheGroupSettingsOfTheBizTalkNamespace()
        {
            List<GT_BTSGroup> groups = GT_BTSGroup.GetGroups();

            Assert.Equal(new[] { "BizTalk Group", "Second Group" }, groups.ConvertAll(g => g.Name));
            Assert.Equal("db2", groups[1].MgmtDbServerName);
            Assert.Equal("Mgmt2", groups[1].MgmtDbName);
            Assert.Equal(connectionString, groups[0].Cat.ConnectionString);
            // With no namespaces at all, GetGroups throws InvalidOperationException instead of
            // returning an empty list.
            File.WriteAllText(repository, "<WmiRepository />");
            Assert.Throws<InvalidOperationException>(() => GT_BTSGroup.GetGroups());
        }

        [Fact]
        public void RoutingSwitchedOnPortsIsKeptForTheNextGroup()
        {
            // Each name appears once as a send port and once as a receive port, with opposite
            // RouteFailedMessage values.
            SqlHelper.ExecuteScalar(connectionString, CommandType.Text,
                "INSERT INTO Ports (Name, IsSend, RouteFailedMessage) VALUES (N'Orders', 1, 0), (N'Invoices', 1, 1), (N'Orders', 0, 1), (N'Invoices', 0, 0)");
            GT_BTSGroup group = GT_BTSGroup.GetGroups()[0];
            // The ports are expected in name order, Invoices before Orders, not in insert order.
            Assert.Equal(new[] { "Invoices", "Orders" }, group.GetSendPortsList());
            Assert.Equal(new[] { "Invoices", "Orders" }, group.GetReceivePortsList());

            // Index 1 is Orders, whose send flag starts at 0 and whose receive flag starts at 1.
            // After this step, both send flags are true and both receive flags are false.
            group.GetSendPorts()[1].EnableRouting();
            group.GetReceivePorts()[1].DisableRouting();

            // Loads the group again from the repository. The flags can only match if the changes
            // were written to the database.
            GT_BTSGroup next = GT_BTSGroup.GetGroups()[0];
            Assert.Equal(new[] { true, true }, next.GetSendPorts().ConvertAll(p => p.RouteFailedMessage));
            Assert.Equal(new[] { false, false }, next.GetReceivePorts().ConvertAll(p => p.RouteFailedMessage));
        }

        public void Dispose()
        {
            // Deletes the data file of this test's management database.
            File.Delete(new SqlServerConnection(connectionString).DatabaseFile);
        }
    }
}
