/*
 * Checks the compiled BizTalk assembly in two ways: by running BTSNTSvc.exe under mono against a
 * test database, and by calling its maps and SQL adapters directly. Host writes a .btg
 * configuration, points the executable's config file at it, and returns the process output for the
 * orchestration tests to assert on. The map tests load an input into a message part and apply a
 * map through a receiver service, as Map does. They then validate the result against the schema
 * class the adapters use. Scratch and Orchestration are also used by ActionProcessorTests.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using BririMex.SylaZo.ErrorHandler;
using BririMex.SylaZo.ErrorHandler.Logic;
using BTGErrorHandler.Tests.Logic;
using BTSHost;
using ErrorsDBError = BririMex.SylaZo.ErrorHandler.Logic.ErrorsDBError;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.BaseTypes;
using Microsoft.XLANGs.Core;
using SqlServerStandIn;
using Xunit;

namespace BTGErrorHandler.Tests.BizTalk
{
    /// <summary>
    /// The BizTalk assembly on the XLANG engine stand-in: started by the host (BTSNTSvc.exe) both orchestrations end at
    /// the licence refusal; the maps and the SQL adapters behind it run on their own.
    /// </summary>
    public class BizTalkTests
    {
        /// <summary>
        /// The namespace given to the receive adapter for the polled unhandled-errors message.
        /// </summary>
        private const string UnhandledErrorsNs = "http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors";

        [Fact]
        public void ReceiverStartedByTheHostEndsAtTheLicenceRefusalAndCompletes()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                string dir = Scratch();
                // The receive command takes a message file and a properties file holding
                // name=value lines.
                File.WriteAllText(Path.Combine(dir, "failed.xml"), "<Order xmlns=\"http://example/orders\"><Id>42</Id></Order>");
                File.WriteAllText(Path.Combine(dir, "failed.properties"), "ErrorReport.ErrorType=FailedMessage\nErrorReport.Description=No subscribers\n");
                string output = Host(db, dir, "receive", Path.Combine(dir, "failed.xml"), Path.Combine(dir, "failed.properties"));
                // The receiver reaches the licence check and stops there, yet the process still
                // reports completion.
                Assert.Contains("BT Error Manager 1.0.0.0 is not licensed", output);
                Assert.Contains("ErrorHandlerReceiver completed.", output);
                // The folder still holds only the two inputs, and the database has no errors:
                // GetAllErrors returns null, not an empty list, when the table is empty.
                Assert.Equal(2, Directory.GetFiles(dir).Length);
                Assert.Null(db.Db.GetAllErrors());
            }
        }

        [Fact]
        public void ProcessorStartedByTheHostOnPolledErrorsEndsAtTheLicenceRefusalAndCompletes()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                // Inserts one unhandled error for the poll command to pick up.
                db.InsertError("FailedMessage");
                string output = Host(db, Scratch(), "poll");
                // The processor's mapping step starts before the licence check refuses it.
                Assert.Contains("I Just started will do the mapping", output);
                Assert.Contains("BT Error Manager 1.0.0.0 is not licensed", output);
                Assert.Contains("ErrorHandlerProcessor completed.", output);
                // After the refusal the polled error is still unhandled.
                Assert.False(db.Db.GetAllErrors().Items[0].Handled);
            }
        }

        [Fact]
        public void ErrorToInsertErrorTransMakesTheRequestItsSchemaDescribes()
        {
            ErrorMessage error = Error();
            // The output part is the request type of the InsertErrors SQL schema, and Map fills it
            // from the ErrorMessage XML.
            XmlDocument request = Map(typeof(ErrorToInsertErrorTrans), error.ToXML(), new __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResquest__(null, "parameters", 0));
            // XmlDocument.Validate with no handler throws on the first schema violation, which
            // fails the test.
            Validate(request, new SQLService_InsertErrors_1());
            // The request's first child is the stored procedure element, and its attributes carry
            // the error's fields.
            XmlElement insert = (XmlElement)request.DocumentElement.FirstChild;
            Assert.Equal("BTGEH_InsertError", insert.LocalName);
            Assert.Equal(error.Error.RoutingFailureReportID, insert.GetAttribute("RoutingFailureReportID"));
            Assert.Equal(error.Error.ArchivePath, insert.GetAttribute("ArchivePath"));
            Assert.Equal(error.Error.Description, insert.GetAttribute("Description"));
            // Error never sets SendPortName, and the map writes no attribute for it.
            Assert.False(insert.HasAttribute("SendPortName"));
        }

        [Fact]
        public void SqlSendAdapterStoresTheMappedRequestAsARow()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                ErrorMessage error = Error();
                XmlDocument request = Map(typeof(ErrorToInsertErrorTrans), error.ToXML(), new __BririMex_SylaZo_ErrorHandler_SQLService_InsertErrors_1_InsertErrorResquest__(null, "parameters", 0));
                // The adapter runs the mapped request against the database and answers with a
                // message whose root is InsertErrorResponse.
                Envelope response = new SqlSendAdapter("InsertErrorResponse").Transmit(Message(request.OuterXml), db.ConnectionString);
                Assert.Equal("InsertErrorResponse", Validate(Document(response), new SQLService_InsertErrors_1()).DocumentElement.LocalName);
                DBErrorsDBError row = Assert.Single(db.Db.GetAllErrors().Items);
                // The id is compared ignoring case because the database returns ids in upper case.
                Assert.Equal(error.Error.RoutingFailureReportID, row.RoutingFailureReportID, true);
                Assert.Equal(error.Error.Description, row.Description);
                Assert.Equal(error.Error.ArchivePath, row.ArchivePath);
                Assert.Equal(error.Error.MessageType, row.MessageType);
                Assert.False(row.Handled);
            }
        }

        [Fact]
        public void SQLUnhandledErrorsToErrorsMapMakesThePolledErrorsTheErrorsItsSchemaDescribes()
        {
            using (ErrorsDatabase db = new ErrorsDatabase())
            {
                // One error stays unhandled and one is marked handled; only the first should come
                // back from the poll.
                string id = db.InsertError("FailedMessage", archivePath: "/archive/1.bad");
                db.Db.MarkHandleError(db.InsertError("Handled"));
                // Polls the stored procedure as the SQL receive adapter does, wrapping the rows in
                // an UnHandledErrors root in UnhandledErrorsNs.
                Envelope polled = new SqlReceiveAdapter().Poll(db.ConnectionString, "exec [BTGEH_GetUnhandledErrors]", "UnHandledErrors", UnhandledErrorsNs);
                Validate(Document(polled), new SQLService_UnhandledErrors());
                __BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__ errors = new __BririMex_SylaZo_ErrorHandler_UnhandledErrorsSchema__(null, "part", 0);
                // Maps the polled body into an UnhandledErrors part, then validates the mapped
                // result against that schema.
                Validate(Map(typeof(SQLUnhandledErrorsToErrorsMap), Encoding.UTF8.GetString(polled.Body), errors), new UnhandledErrorsSchema());
                // count() yields a number, read as object and converted. Exactly one DBError shows
                // that the handled row was left out.
                Assert.Equal(1, Convert.ToInt32(Part.XPathLoad(errors, "count(//*[local-name()='DBError'])", typeof(object))));
                // The first DBError is read out as a document and parsed into the class the action
                // processor takes.
                ErrorsDBError error = ErrorsDBError.Load(((XmlDocument)Part.XPathLoad(errors, "//*[local-name()='DBError'][1]", typeof(XmlDocument))).OuterXml);
                Assert.Equal(id, error.RoutingFailureReportID, true);
                Assert.Equal("FailedMessage", error.ErrorType);
                Assert.Equal("/archive/1.bad", error.ArchivePath);
            }
        }

        /// <summary>
        /// Builds a full error with a fresh Guid id and an archive path made from that id, so each
        /// test's row is distinct.
        /// </summary>
        private static ErrorMessage Error()
        {
            ErrorMessage error = new ErrorMessage();
            error.Error.ErrorType = "FailedMessage";
            error.Error.Description = "No subscribers were found";
            error.Error.RoutingFailureReportID = Guid.NewGuid().ToString();
            error.Error.MessageType = "http://example/orders#Order";
            error.Error.FailureCategory = 20;
            error.Error.ArchivePath = "/archive/" + error.Error.RoutingFailureReportID + ".bad";
            return error;
        }

        internal static Type Orchestration(string name)
        {
            // Resolves an orchestration type by name in the assembly holding GTErrorSchema;
            // throwOnError makes a wrong name fail at once.
            return typeof(GTErrorSchema).Assembly.GetType("BririMex.SylaZo.ErrorHandler." + name, true);
        }

        /// <summary>
        /// Applies the map as the orchestrations do (Service.ApplyTransform) and reads the output part back.
        /// </summary>
        private static XmlDocument Map(Type map, string input, Part output)
        {
            // Both kinds of input, the ErrorMessage XML and the polled body, are loaded into a
            // GTErrorSchema part.
            Part source = new __BririMex_SylaZo_ErrorHandler_GTErrorSchema__(null, "part", 0);
            source.LoadFrom(input);
            // An ErrorHandlerReceiver instance supplies ApplyTransform. It is built with a new id,
            // session and event sink, as its constructor takes them.
            Service service = (Service)Activator.CreateInstance(Orchestration("ErrorHandlerReceiver"), Guid.NewGuid(), new BTXSession(), new BTXEvents());
            service.ApplyTransform(map, new object[] { output }, new object[] { source });
            // Reads the output part's root element back as an XmlDocument.
            return (XmlDocument)Part.XPathLoad(output, "/*", typeof(XmlDocument));
        }

        private static XmlDocument Validate(XmlDocument document, SchemaBase schema)
        {
            // The schema text is added under its own target namespace (null argument), so Validate
            // can check the document against it.
            document.Schemas.Add(null, XmlReader.Create(new StringReader(schema.XmlContent)));
            document.Validate(null);
            return document;
        }

        private static Envelope Message(string xml)
        {
            // Wraps the XML as UTF-8 bytes, the body form the adapters take and return.
            Envelope message = new Envelope();
            message.Body = Encoding.UTF8.GetBytes(xml);
            return message;
        }

        private static XmlDocument Document(Envelope message)
        {
            XmlDocument document = new XmlDocument();
            // XmlDocument.Load detects the encoding from the bytes, so the UTF-8 body reads back
            // unchanged.
            document.Load(new MemoryStream(message.Body));
            return document;
        }

        internal static string Scratch()
        {
            // Each call makes a unique folder under the temp path, so tests do not see each
            // other's files.
            string dir = Path.Combine(Path.GetTempPath(), "BizTalkTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Points the host's configuration at a .btg for the database and archive folder, as the Administrator's
        /// settings do, and at the tests' database files, and runs BTSNTSvc.exe.
        /// </summary>
        private static string Host(ErrorsDatabase db, string archive, params string[] args)
        {
            // The configuration names the test database and the archive folder; the .btg file goes
            // into its own scratch folder.
            BTGErrorHandlerConfiguration cnfg = new BTGErrorHandlerConfiguration();
            cnfg.DatabaseConnectionString = db.ConnectionString;
            cnfg.ArchivePath = archive;
            string btg = Path.Combine(Scratch(), "BTGeareErrorHandler.btg");
            BTGErrorHandlerConfiguration.FileSerialize(btg, cnfg);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BTSNTSvc.exe");
            // Opens the config file that sits next to BTSNTSvc.exe, so the separate host process
            // reads the settings written here.
            Configuration config = ConfigurationManager.OpenExeConfiguration(exe);
            // The ConfigPath key must already be in the host's config, because the indexer returns
            // null for a missing key.
            config.AppSettings.Settings[BTGErrorHandlerConstants.ConfigPath].Value = btg;
            // Remove then Add copies this process's data directory setting to the host whether or
            // not the key was there, so both processes open the same database files.
            config.AppSettings.Settings.Remove(SqlServerConnection.DataDirectorySetting);
            config.AppSettings.Settings.Add(SqlServerConnection.DataDirectorySetting, ConfigurationManager.AppSettings[SqlServerConnection.DataDirectorySetting]);
            config.Save();
            // Runs the executable under mono and quotes each argument, so a path with spaces stays
            // one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + string.Join("\" \"", args) + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process host = Process.Start(start))
            {
                // Standard output is read to its end before WaitForExit, so the host never waits
                // on a full output pipe. Standard error is read only to build the failure message.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                // A non-zero exit code fails the test, with both streams as the message.
                Assert.True(host.ExitCode == 0, output + host.StandardError.ReadToEnd());
                return output;
            }
        }
    }
}
