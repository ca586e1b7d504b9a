/*
 * Dialog over the controller's configuration. The constructor copies the connection string,
 * BizTalk group name, archive path and retention into controls and lists the available groups. OK
 * copies the values back and asks the controller to save them. The database row and the
 * archive-path row each get a browse button that fills their text box. Cancel closes without
 * writing to the configuration.
 */
using System;
using System.Windows.Forms;

using Admin.Logic;
using BririMex.FrameWork.ExceptionManagement;
using BririMex.FrameWork.InterOP;
using BririMex.SylaZo.ErrorHandler.Logic;

namespace Admin.UIControls
{
    /// <summary>
    /// Edits the handler's settings: database, BizTalk group, archive path and retention period.
    /// </summary>
    public class SettingsForm : Form
    {
        private readonly TextBox txtConnection = new TextBox();
        private readonly ComboBox cbGroup = new ComboBox();
        private readonly TextBox txtArchivePath = new TextBox();
        private readonly NumericUpDown numRetention = new NumericUpDown();

        public SettingsForm()
        {
            Text = "Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(520, 170);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            // The third column holds a browse button or an empty label. Every row then has three
            // cells, which keeps the table's cell order aligned.
            layout.ColumnCount = 3;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            AddRow(layout, "Database", txtConnection, "txtConnection", delegate
            {
                // Passes the current text to SQLInterop.GetSqlConnection and replaces it with
                // whatever comes back.
                txtConnection.Text = SQLInterop.GetSqlConnection(txtConnection.Text);
            });
            AddRow(layout, "BizTalk group", cbGroup, "cbGroup", null);
            AddRow(layout, "Archive path", txtArchivePath, "txtArchivePath", delegate
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = txtArchivePath.Text;
                    // The folder dialog starts at the current path, and only OK replaces it.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        txtArchivePath.Text = dialog.SelectedPath;
                    }
                }
            });
            AddRow(layout, "Retention (days)", numRetention, "numRetention", null);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancel = new Button();
            cancel.Name = "btnCancel";
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Name = "btnOK";
            ok.Text = "OK";
            // OK has no DialogResult of its own. Save sets it as its last step, so the dialog
            // closes only after UpdateConfigurtaions returns.
            ok.Click += delegate { Save(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(layout);
            Controls.Add(buttons);

            BTGErrorHandlerConfiguration cnfg = AdminUIController.Instance.Cnfg;
            try
            {
                // A failure to list the groups is published and leaves the list empty. The stored
                // group name still shows, because cbGroup is editable.
                foreach (GT_BTSGroup group in GT_BTSGroup.GetGroups())
                {
                    cbGroup.Items.Add(group.Name);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            // Raised before Value is set, because NumericUpDown's default maximum of 100 would
            // reject a larger stored retention. Values above 36500 remain out of range for the
            // control.
            numRetention.Maximum = 36500;
            txtConnection.Text = cnfg.DatabaseConnectionString;
            cbGroup.Text = cnfg.HostName;
            txtArchivePath.Text = cnfg.ArchivePath;
            // A negative stored retention is shown as 0, the control's default minimum.
            numRetention.Value = Math.Max(0, cnfg.RetentiondPriod);
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control, string name, EventHandler browse)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            control.Name = name;
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(label);
            layout.Controls.Add(control);
            if (browse != null)
            {
                Button button = new Button();
                button.Name = name + "Browse";
                button.Text = "...";
                button.Dock = DockStyle.Fill;
                button.Click += browse;
                layout.Controls.Add(button);
            }
            else
            {
                layout.Controls.Add(new Label());
            }
        }

        /// <summary>
        /// Keeps the settings in the controller's configuration and saves it.
        /// </summary>
        private void Save()
        {
            // Writes into the object Cnfg returns, then calls UpdateConfigurtaions to save. The
            // decimal-to-int cast loses nothing, since the control has no decimal places.
            BTGErrorHandlerConfiguration cnfg = AdminUIController.Instance.Cnfg;
            cnfg.DatabaseConnectionString = txtConnection.Text;
            cnfg.HostName = cbGroup.Text;
            cnfg.ArchivePath = txtArchivePath.Text;
            cnfg.RetentiondPriod = (int)numRetention.Value;
            AdminUIController.Instance.UpdateConfigurtaions();
            DialogResult = DialogResult.OK;
        }
    }
}
