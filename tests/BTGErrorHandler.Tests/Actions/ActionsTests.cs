/*
 * Exercises the two built-in error actions against real files: FileAction copies an archived
 * message into its configured folder and points the error's ArchivePath at the copy, and
 * SMTPAction writes a mail into the pickup directory that the test's App.config names. Both tests
 * build their error with RuleMatcherTests.Error, so the send port and archive file name the mail
 * must contain come from that builder and from Archive.
 */
using System;
using System.IO;
using System.Linq;
using BririMex.SylaZo.ErrorHandler.Logic;
using Xunit;

namespace BTGErrorHandler.Tests.Actions
{
    public class ActionsTests
    {
        /// <summary>
        /// Each call makes its own GUID-named temp folder holding msg.xml, so no test sees
        /// another's files; the returned path becomes the error's ArchivePath.
        /// </summary>
        private static string Archive()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "msg.xml");
            File.WriteAllText(file, "<Order>42</Order>");
            return file;
        }

        [Fact]
        public void FileActionCopiesTheArchivedMessageIntoItsFolder()
        {
            string archive = Archive();
            string folder = Path.Combine(Path.GetDirectoryName(archive), "out");
            Directory.CreateDirectory(folder);
            FileAction action = new FileAction();
            action.Baseaction.Address = folder;
            ErrorsDBError error = RuleMatcherTests.Error(archive);

            action.Execute(error);

            // After the first copy, ArchivePath names the file in the target folder and its
            // content matches the archive.
            Assert.Equal(Path.Combine(folder, "msg.xml"), error.ArchivePath);
            Assert.Equal("<Order>42</Order>", File.ReadAllText(error.ArchivePath));
            // A second error with the same archive, run while folder/msg.xml already exists, is
            // expected to keep its original ArchivePath rather than be pointed at the existing
            // copy.
            ErrorsDBError again = RuleMatcherTests.Error(archive);
            action.Execute(again); // the copy is already there
            Assert.Equal(archive, again.ArchivePath);
        }

        [Fact]
        public void SMTPActionMailsTheErrorToThePickupDirectory()
        {
            string pickup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail"); // App.config's specifiedPickupDirectory
            Directory.CreateDirectory(pickup);
            // Files already in the pickup folder are noted first so that Single below finds only
            // the mail this run wrote, even when earlier runs left mails behind.
            string[] before = Directory.GetFiles(pickup);
            SMTPAction action = new SMTPAction();
            action.Baseaction.Address = "ops@example.com";
            action.Subject = "Failed message";
            action.CC = "lead@example.com";

            action.Execute(RuleMatcherTests.Error(Archive()));

            string mail = File.ReadAllText(Directory.GetFiles(pickup).Except(before).Single());
            Assert.Contains("To: ops@example.com", mail);
            Assert.Contains("Cc: lead@example.com", mail);
            Assert.Contains("Subject: Failed message", mail);
            // SP_Orders is the send port of the error built by RuleMatcherTests.Error, and msg.xml
            // is the archived file's name, so the body is checked to carry both.
            Assert.Contains("SP_Orders", mail);
            Assert.Contains("msg.xml", mail);
        }
    }
}
