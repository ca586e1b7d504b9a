/*
 * Drives the Administrator's WinForms screens and AdminUIController against the errors database,
 * BizTalk group, registry key and settings file that AdminSetup prepares for the whole "Admin"
 * collection. Screens are hosted on a shown form and worked through their named child controls, as
 * a user would, and the results are checked both on screen and through the controller. Because the
 * controller is one shared Instance over one shared database, the tests that count errors or rules
 * clear them first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Admin;
using Admin.Logic;
using Admin.UIControls;
using BririMex.DeskTop.UIControls;
using BririMex.SylaZo.ErrorHandler.Logic;
using Microsoft.Win32;
using Xunit;

namespace BTGErrorHandler.Tests.Admin
{
    /// <summary>
    /// The Administrator's screens behind the licence check, over AdminSetup's database and BizTalk group.
    /// </summary>
    [Collection("Admin")]
    public class AdminTests
    {
        private readonly AdminSetup setup;
        /// <summary>
        /// The process-wide controller, whose settings were read from the file AdminSetup wrote
        /// before any test ran.
        /// </summary>
        private readonly AdminUIController controller = AdminUIController.Instance;

        public AdminTests(AdminSetup setup)
        {
            this.setup = setup;
        }

        /// <summary>
        /// Docks the screen on a shown form and pumps pending messages once so it is laid out
        /// before the test reads it; callers dispose the returned form.
        /// </summary>
        private static Form Host(Control screen)
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(900, 500);
            screen.Dock = DockStyle.Fill;
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested children by name; Single throws when the name is missing or
            // appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        private static void Select(DataGridView grid, int row)
        {
            // Making a cell of that row current selects the row the screen's buttons then act on.
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        private static DataGridView Grid(Control screen)
        {
            // The screens' grid sits inside the PagingControl named "pager", not directly on the
            // screen.
            return Find<PagingControl>(screen, "pager").Controls.OfType<DataGridView>().Single();
        }

        private static string Errors(PagingControl pager)
        {
            // Renders a page as "Page x of y: E1,E2+" with "+" marking handled errors, so one
            // string checks paging and handled state together.
            return pager.PageText + ": " + string.Join(",", pager.Items.Cast<DBErrorsDBError>().Select(e => e.ErrorType + (e.Handled ? "+" : "")));
        }

        [Fact]
        public void StartClosesAtTheSplashThatRefusesTheLicence()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            // With the licence refused, the main form is already disposed right after Show and one
            // round of pending messages.
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ErrorsPageInDateOrderAndAreMarkedDeletedAndCleared()
        {
            // The six inserted errors must be the only ones, whatever earlier tests left in the
            // shared database.
            controller.ClearErrors();
            for (int i = 1; i <= 6; i++)
            {
                setup.Database.InsertError("E" + i);
            }
            ucErrorsList screen = new ucErrorsList();
            using (Host(screen))
            {
                PagingControl pager = Find<PagingControl>(screen, "pager");
                Assert.Equal("Page 1 of 1: E1,E2,E3,E4,E5,E6", Errors(pager));
                // Six errors at three per page make two pages: E1..E3 and E4..E6.
                pager.ChangePageSize(3);
                Assert.Equal("Page 1 of 2: E1,E2,E3", Errors(pager));
                pager.MoveLast();
                Assert.Equal("Page 2 of 2: E4,E5,E6", Errors(pager));
                // A separate provider on the same data: after moving to its last page (2 of 2),
                // changing the page size to 2 puts it back on page 1 rather than on a page of the
                // new size.
                ErrorGridDataProvider errors = new ErrorGridDataProvider();
                errors.Init();
                errors.UpdatePageRecords(3);
                errors.GetLastPage();
                errors.UpdatePageRecords(2);
                Assert.Equal(1, errors.CurrentPage);

                // Row 1 of page 2 is E5, so only E5 gains the handled mark.
                Select(Grid(screen), 1);
                Click(screen, "btnMarkHandled");
                Assert.Equal("Page 2 of 2: E4,E5+,E6", Errors(pager));
                Select(Grid(screen), 1);
                Click(screen, "btnMarkUnhandled");
                // E5 is unmarked again and then deleted; the five remaining errors still make two
                // pages at size 3.
                Select(Grid(screen), 1);
                Click(screen, "btnDelete");
                Assert.Equal("Page 2 of 2: E4,E6", Errors(pager));
                // Clear empties the database, so the pager shows zero pages and the controller
                // counts no errors.
                Click(screen, "btnClear");
                Assert.Equal("Page 0 of 0: ", Errors(pager));
                Assert.Equal(0, controller.GetErrorsCount());
            }
        }

        [Fact]
        public void RulesAreAddedEditedSwitchedExportedAndImportedBack()
        {
            // Starts from no rules so the counts and values checked at the end come only from this
            // test.
            controller.DeleteAllRules();
            using (RuleForm add = new RuleForm(null))
            {
                // Combo indexes are set from the enum values, so each combo's items follow enum
                // order; the value list offers the group's send port names, Invoices and Orders.
                Find<ComboBox>(add, "cbField").SelectedIndex = (int)FieldEnum.SendPortName;
                Assert.Equal(new[] { "Invoices", "Orders" }, Find<ComboBox>(add, "cbValue").Items.Cast<string>());
                Find<ComboBox>(add, "cbValue").Text = "Orders";
                Find<ComboBox>(add, "cbOperation").SelectedIndex = (int)operationEnum.Equal;
                Find<ComboBox>(add, "cbAction").SelectedIndex = (int)actionEnum.SendEmail;
                Find<TextBox>(add, "txtAddress").Text = "ops@example.org";
                Find<TextBox>(add, "txtSubject").Text = "Failed";
                // The form is never shown; its Rule is built straight from the control values.
                controller.InsertRule(add.Rule);
            }
            // This rule has only its action chosen, so its Value stays empty.
            using (RuleForm add = new RuleForm(null))
            {
                Find<ComboBox>(add, "cbAction").SelectedIndex = (int)actionEnum.SendToFolder;
                controller.InsertRule(add.Rule);
            }
            DBActionsDBAction mail;
            ucRules screen = new ucRules();
            using (Host(screen))
            {
                PagingControl pager = Find<PagingControl>(screen, "pager");
                // Two rules at one per page make two pages.
                pager.ChangePageSize(1);
                Assert.Equal("Page 1 of 2", pager.PageText);
                // Same check as for errors: moving to the last page and then resizing returns the
                // provider to page 1.
                RulesGridDataProvider rules = new RulesGridDataProvider();
                rules.Init();
                rules.UpdatePageRecords(1);
                rules.GetLastPage();
                rules.UpdatePageRecords(10);
                Assert.Equal(1, rules.CurrentPage);
                pager.ChangePageSize(10);
                // The email rule is picked by its action, not its position, since the rules' order
                // is not fixed here.
                mail = pager.Items.Cast<DBActionsDBAction>().Single(a => a.ActionEnum == (short)actionEnum.SendEmail);
                // Opening the form on an existing rule loads its SMTPAction into the text boxes;
                // only CC is changed before saving.
                using (RuleForm edit = new RuleForm(mail))
                {
                    Assert.Equal("Failed", Find<TextBox>(edit, "txtSubject").Text);
                    Find<TextBox>(edit, "txtCC").Text = "lead@example.org";
                    controller.UpdateRule(edit.Rule);
                }
                pager.RefreshPage();
                // After the refresh the row is found again by ActionID and its stored ActionClass
                // is deserialized to show the edit was saved.
                int row = Array.FindIndex(pager.Items, a => ((DBActionsDBAction)a).ActionID == mail.ActionID);
                SMTPAction action = new SMTPAction().Deserialize(((DBActionsDBAction)pager.Items[row]).ActionClass);
                Assert.Equal(new[] { "ops@example.org", "Failed", "lead@example.org" }, new[] { action.Baseaction.Address, action.Subject, action.CC });
                Select(Grid(screen), row);
                // Disable and Enable change the selected rule, and the pager's Items show the new
                // state without another refresh.
                Click(screen, "btnDisable");
                Assert.False(((DBActionsDBAction)pager.Items[row]).Enabled);
                Select(Grid(screen), row);
                Click(screen, "btnEnable");
                Assert.True(((DBActionsDBAction)pager.Items[row]).Enabled);
            }

            string file = Path.GetTempFileName();
            // The export holds both rules; after the email rule is deleted one remains, and
            // importing adds the exported two to it.
            controller.ExportRules(file);
            controller.DeleteRule(mail.ActionID);
            Assert.Equal(1, controller.GetActionsCount());
            controller.ImportRules(file);
            // The target's parent folder is the exported file itself, so writing there raises an
            // IOException.
            Assert.ThrowsAny<IOException>(() => controller.ExportRules(Path.Combine(file, "rules.xml")));
            File.WriteAllText(file, "not rules");
            Assert.ThrowsAny<Exception>(() => controller.ImportRules(file));
            File.Delete(file);
            // Worked count: the folder rule, its imported copy and the imported email rule give
            // the values "", "" and "Orders".
            Assert.Equal(new[] { "", "", "Orders" }, controller.GetRules().Select(a => a.Value).OrderBy(v => v));
            controller.DeleteAllRules();
            Assert.Equal(0, controller.GetActionsCount());
        }

        [Fact]
        public void PortsSwitchTheirRouting()
        {
            // AdminSetup's send ports are Orders (routing off) and Invoices (on), its receive
            // ports Orders (on) and Invoices (off); the expected result holds only if row 1 is
            // Orders in both grids, so that switching it turns every send port on and every
            // receive port off.
            ucPorts screen = new ucPorts();
            using (Host(screen))
            {
                Select(Find<DataGridView>(screen, "gridSendPorts"), 1);
                Click(screen, "btnSwitchSendPort");
                Select(Find<DataGridView>(screen, "gridReceivePorts"), 1);
                Click(screen, "btnSwitchReceivePort");
            }
            // The ports are read back through a fresh group lookup, not from the screen.
            GT_BTSGroup group = GT_BTSGroup.GetGroups().Single();
            Assert.Equal(new[] { true, true }, group.GetSendPorts().Select(p => p.RouteFailedMessage));
            Assert.Equal(new[] { false, false }, group.GetReceivePorts().Select(p => p.RouteFailedMessage));
        }

        [Fact]
        public void SettingsAreSavedForTheNextController()
        {
            string archive = Path.Combine(Path.GetTempPath(), "archive");
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                // The group list comes from the WMI repository file, which names one group.
                Assert.Equal(new[] { "Admin Group" }, Find<ComboBox>(form, "cbGroup").Items.Cast<string>());
                Find<TextBox>(form, "txtArchivePath").Text = archive;
                Find<NumericUpDown>(form, "numRetention").Value = 12;
                Click(form, "btnOK");
            }
            // A new controller made through its non-public constructor reads the settings file
            // again, which the shared Instance would not.
            AdminUIController next = (AdminUIController)Activator.CreateInstance(typeof(AdminUIController), true);
            Assert.Equal(new object[] { setup.Database.ConnectionString, "Admin Group", archive, 12 },
                new object[] { next.Cnfg.DatabaseConnectionString, next.Cnfg.HostName, next.Cnfg.ArchivePath, next.Cnfg.RetentiondPriod });
            // Saving also writes the config file in BizTalk's folder, found through the registry,
            // so that it names the settings file.
            Assert.Contains(AdminUIConstants.ConfigFilePath, File.ReadAllText(setup.BizTalkPath + AdminUIConstants.BTSConfigFileName + ".config"));

            // With the registry key gone, BizTalk's folder cannot be found and the update throws;
            // the key is put back for the tests that follow.
            Registry.LocalMachine.DeleteSubKeyTree(AdminUIConstants.BTSConfigRegKey);
            Assert.ThrowsAny<Exception>(() => controller.UpdateConfigurtaions());
            Registry.LocalMachine.CreateSubKey(AdminUIConstants.BTSConfigRegKey).SetValue(AdminUIConstants.BTSConfigRegVal, setup.BizTalkPath);

            FieldInfo path = typeof(AdminUIConstants).GetField("ConfigFilePath");
            string saved = AdminUIConstants.ConfigFilePath;
            // A missing settings file and an empty WMI repository give the next controller no
            // settings; its constructor's failure is caught from the Trace output the listener
            // records.
            path.SetValue(null, saved + ".missing");
            string groups = File.ReadAllText(setup.WmiRepository);
            File.WriteAllText(setup.WmiRepository, "<WmiRepository />");
            StringWriter published = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(published);
            Trace.Listeners.Add(listener);
            AdminUIController unset = (AdminUIController)Activator.CreateInstance(typeof(AdminUIController), true);
            Trace.Listeners.Remove(listener);
            // Both the repository and the path are restored before asserting, so a failed
            // assertion leaves the shared setup intact.
            File.WriteAllText(setup.WmiRepository, groups);
            path.SetValue(null, saved);
            Assert.Matches(new Regex("Invalid namespace.*AdminUIController..ctor", RegexOptions.Singleline), published.ToString());
            // A controller without settings may fail to count errors, but not through a null
            // reference; listing errors and rules must throw.
            Assert.IsNotType<NullReferenceException>(Record.Exception(() => unset.GetErrorsCount()));
            Assert.ThrowsAny<Exception>(() => unset.GetAllErrors());
            Assert.ThrowsAny<Exception>(() => unset.GetRules());
        }

        [Fact]
        public void ReportListsEachErrorWithItsHandlings()
        {
            controller.ClearErrors();
            // Two errors, of which only the first has a recorded handling.
            string first = setup.Database.InsertError("E1");
            setup.Database.InsertError("E2");
            string action = Guid.NewGuid().ToString();
            setup.Database.Db.InsertErrorHandling(first, action, "SendToFolder", "<FileAction/>");

            MainForm main = new MainForm();
            // The private toolbar handler is invoked directly to build the report, and the
            // viewer's first child holds its text.
            typeof(MainForm).GetMethod("tsbReport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            Control viewer = (Control)typeof(MainForm).GetField("reportViewer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

            string[] lines = viewer.Controls[0].Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Matches("(?i)E1 \\| " + first, lines[3]);
            Assert.Matches("(?i)^ +.* \\| SendToFolder \\| " + action + "$", lines[5]);
            Assert.Matches("E2 \\| ", lines[6]);
            Assert.Equal(8, lines.Length);
        }
    }
}
