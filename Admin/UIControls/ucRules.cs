/*
 * Rule list page. Buttons add or edit a rule through RuleForm; delete, enable or disable the
 * selected rule by its ActionID; delete all rules after confirmation; and export or import rules
 * through a file the user picks. Adding, deleting all and importing reload from the first page.
 * Editing and the per-rule buttons refresh the current page.
 */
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
    public class ucRules : ucPagedList
    {
        public ucRules()
        {
            AddButton("btnAdd", "Add", delegate { EditRule(null); });
            AddButton("btnEdit", "Edit", delegate
            {
                // Edit does nothing without a selected rule. Add passes null, which RuleForm
                // treats as a new rule.
                DBActionsDBAction rule = pager.SelectedItem as DBActionsDBAction;
                if (rule != null)
                {
                    EditRule(rule);
                }
            });
            AddButton("btnDelete", "Delete", delegate { WithSelected(AdminUIController.Instance.DeleteRule); });
            AddButton("btnDeleteAll", "Delete all", delegate
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show(AdminUIConstants.DeleteAllRules, AdminUIConstants.ConfirmAction, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    AdminUIController.Instance.DeleteAllRules();
                    Reload();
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
                        // Reload after import so the list restarts at page one with the new rule
                        // count. Export changes no rules and so does not reload.
                        Reload();
                    }
                }
            });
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
                    // form.Rule is read after ShowDialog returns and before the using block
                    // disposes the form. A new rule is inserted and the list reloaded; an edited
                    // rule is updated and the current page refreshed.
                    if (rule == null)
                    {
                        AdminUIController.Instance.InsertRule(form.Rule);
                        Reload();
                    }
                    else
                    {
                        AdminUIController.Instance.UpdateRule(form.Rule);
                        pager.RefreshPage();
                    }
                }
            }
        }

        protected override IPagingDataSource NewDataSource()
        {
            return new RulesGridDataProvider();
        }

        protected override string IdOf(object item)
        {
            return ((DBActionsDBAction)item).ActionID;
        }
    }
}
