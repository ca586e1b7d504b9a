using System;
using System.Windows.Forms;

using Admin.Logic;
using BririMex.DeskTop.UIControls;
using BririMex.SylaZo.ErrorHandler.Logic;

namespace Admin.UIControls
{
    /// <summary>
    /// Pages through the rules; adds, edits, deletes, enables, disables, exports and imports them.
    /// </summary>
    public class ucRules : UserControl
    {
        private readonly PagingControl pager = new PagingControl();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public ucRules()
        {
            pager.Name = "pager";
            pager.Dock = DockStyle.Fill;
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            AddButton("btnAdd", "Add", delegate { EditRule(null); });
            AddButton("btnEdit", "Edit", delegate
            {
                DBActionsDBAction rule = pager.SelectedItem as DBActionsDBAction;
                if (rule != null)
                {
                    EditRule(rule);
                }
            });
            AddButton("btnDelete", "Delete", delegate { WithSelected(AdminUIController.Instance.DeleteRule); });
            AddButton("btnDeleteAll", "Delete all", delegate
            {
                if (MessageBox.Show(AdminUIConstants.DeleteAllRules, AdminUIConstants.ConfirmAction, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    AdminUIController.Instance.DeleteAllRules();
                    pager.Init(new RulesGridDataProvider());
                }
            });
            AddButton("btnEnable", "Enable", delegate { WithSelected(AdminUIController.Instance.EnableRule); });
            AddButton("btnDisable", "Disable", delegate { WithSelected(AdminUIController.Instance.DisableRule); });
            AddButton("btnExport", "Export", delegate
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        AdminUIController.Instance.ExportRules(dialog.FileName);
                    }
                }
            });
            AddButton("btnImport", "Import", delegate
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        AdminUIController.Instance.ImportRules(dialog.FileName);
                        pager.Init(new RulesGridDataProvider());
                    }
                }
            });
            Controls.Add(pager);
            Controls.Add(buttons);
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            buttons.Controls.Add(button);
        }

        private void WithSelected(Action<string> action)
        {
            DBActionsDBAction rule = pager.SelectedItem as DBActionsDBAction;
            if (rule != null)
            {
                action(rule.ActionID);
                pager.RefreshPage();
            }
        }

        /// <summary>
        /// Adds a rule (rule null) or edits the rule in the rule dialog.
        /// </summary>
        private void EditRule(DBActionsDBAction rule)
        {
            using (RuleForm form = new RuleForm(rule))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    if (rule == null)
                    {
                        AdminUIController.Instance.InsertRule(form.Rule);
                        pager.Init(new RulesGridDataProvider());
                    }
                    else
                    {
                        AdminUIController.Instance.UpdateRule(form.Rule);
                        pager.RefreshPage();
                    }
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !DesignMode)
            {
                pager.Init(new RulesGridDataProvider());
            }
        }
    }
}
