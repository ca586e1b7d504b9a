/*
 * Checks the XML the data classes read and write. ErrorMessage.ToXML must produce the shape the
 * insert map reads, and ErrorsDBError.Load must read a single DBError element. The configuration
 * must survive a round trip through the file named by the ConfigPath app setting.
 */
using System.Xml;
using BririMex.SylaZo.ErrorHandler.Logic;
using Xunit;

namespace BTGErrorHandler.Tests.Logic
{
    public class DataClassTests
    {
        [Fact]
        public void ErrorMessageWritesTheGTErrorSchemaShapeThatErrorToInsertErrorTransReads()
        {
            ErrorMessage message = new ErrorMessage();
            message.Error.ErrorType = "FailedMessage";
            message.Error.FailureCategory = 20;
            message.Error.Description = "no subscribers";
            message.Error.ArchivePath = @"C:\Archive\m.bad";

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(message.ToXML());
            // Only the root is namespace-qualified; Error and its children are unqualified, so
            // only the root step uses s0.
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s0", "http://www.SyleVik.com/ErrorHandler/ErrorSchema");
            Assert.Equal(@"C:\Archive\m.bad", doc.SelectSingleNode("/s0:ErrorMessage/Error/ArchivePath/text()", ns).Value);
            Assert.Equal("no subscribers", doc.SelectSingleNode("/s0:ErrorMessage/Error/Description/text()", ns).Value);
            // ErrorType and FailureCategory are attributes and ArchivePath and Description are
            // child elements. An unset SendPortName writes no attribute.
            Assert.Equal("FailedMessage", doc.SelectSingleNode("/s0:ErrorMessage/Error/@ErrorType", ns).Value);
            Assert.Equal("20", doc.SelectSingleNode("/s0:ErrorMessage/Error/@FailureCategory", ns).Value);
            Assert.Null(doc.SelectSingleNode("/s0:ErrorMessage/Error/@SendPortName", ns));
            // ToString lists the fields as name=value pairs.
            Assert.Contains("FailureCategory=20", message.ToString());
        }

        [Fact]
        public void ErrorsDBErrorLoadsOneDBErrorOfTheUnhandledErrorsMessage()
        {
            // A prefixed element in the UnhandledErrors namespace loads, and DateTimeStamp is kept
            // exactly as the string given.
            ErrorsDBError error = ErrorsDBError.Load(
                "<ns0:DBError xmlns:ns0=\"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors\" DateTimeStamp=\"2024-01-02T03:04:05.678\" RoutingFailureReportID=\"R1\" ArchivePath=\"/a/m.bad\" Handled=\"0\" />");
            Assert.Equal("R1", error.RoutingFailureReportID);
            Assert.Equal("/a/m.bad", error.ArchivePath);
            Assert.Equal("2024-01-02T03:04:05.678", error.DateTimeStamp);
            // ToString writes the attributes back in quoted form.
            Assert.Contains("RoutingFailureReportID=\"R1\"", error.ToString());
        }

        [Fact]
        public void ConfigurationIsLoadedFromTheFileTheAppSettingNames()
        {
            BTGErrorHandlerConfiguration saved = new BTGErrorHandlerConfiguration();
            // A new configuration starts with the default retention period.
            Assert.Equal(BTGErrorHandlerConstants.DefaultRetentionPeriod, saved.RetentiondPriod);
            saved.DatabaseConnectionString = "SERVER=.;DATABASE=BTG";
            saved.ArchivePath = "/var/archive";
            saved.RetentiondPriod = 7;
            // The configuration is saved to the path the test's own app settings name, which is
            // where Load reads it from.
            BTGErrorHandlerConfiguration.FileSerialize(System.Configuration.ConfigurationManager.AppSettings[BTGErrorHandlerConstants.ConfigPath], saved);

            BTGErrorHandlerConfiguration loaded = BTGErrorHandlerConfiguration.Load();
            Assert.Equal("SERVER=.;DATABASE=BTG", loaded.DatabaseConnectionString);
            Assert.Equal("/var/archive", loaded.ArchivePath);
            Assert.Equal(7, loaded.RetentiondPriod);
            // HostName, never set before saving, loads as an empty string.
            Assert.Equal(string.Empty, loaded.HostName);
        }
    }
}
