/*
 * Dialog that edits one rule record: the field it tests, the comparison, the value, the action to
 * run and whether it is enabled. The constructor fills the drop-downs from the enums and copies
 * the record into the controls. Reading Rule copies the controls back into the same record and
 * serialises the action's settings into ActionClass. Picking a field reloads the value suggestions
 * from the controller, and picking an action enables the text boxes that action uses. Lookup and
 * deserialisation failures are published instead of ending the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Admin.Logic;
using BririMex.FrameWork.ExceptionManagement;
using BririMex.SylaZo.ErrorHandler.Logic;

namespace Admin.UIControls
{
    /// <summary>
    /// The rule dialog: field, operation, value (offered from the field's list), action and its settings, enabled.
    /// The action's settings are kept in ActionClass as the action's class serialises them.
    /// </summary>
    public class RuleForm : Form
    {
        /// <summary>
        /// The record edited in place. When the dialog adds a rule, a new empty record is used, so
        /// Rule never returns null.
        /// </summary>
        private readonly DBActionsDBAction rule;
        private readonly ComboBox cbField = new ComboBox();
        private readonly ComboBox cbOperation = new ComboBox();
        private readonly ComboBox cbValue = new ComboBox();
        private readonly ComboBox cbAction = new ComboBox();
        private readonly TextBox txtAddress = new TextBox();
        private readonly TextBox txtQualifier = new TextBox();
        private readonly TextBox txtSubject = new TextBox();
        private readonly TextBox txtCC = new TextBox();
        private readonly CheckBox chkEnabled = new CheckBox();

        public RuleForm(DBActionsDBAction rule)
        {
            this.rule = rule ?? new DBActionsDBAction();
            // The caption tests the parameter, not the field, because the field is never null
            // after the line above.
            Text = rule == null ? "Add Rule" : "Edit Rule";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 300);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            AddRow(layout, "Field", cbField, "cbField");
            AddRow(layout, "Operation", cbOperation, "cbOperation");
            AddRow(layout, "Value", cbValue, "cbValue");
            AddRow(layout, "Action", cbAction, "cbAction");
            AddRow(layout, "Address (mail, folder, class)", txtAddress, "txtAddress");
            AddRow(layout, "Assembly (custom)", txtQualifier, "txtQualifier");
            AddRow(layout, "Subject (mail)", txtSubject, "txtSubject");
            AddRow(layout, "CC (mail)", txtCC, "txtCC");
            AddRow(layout, "Enabled", chkEnabled, "chkEnabled");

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
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The buttons carry their own DialogResult, so either one closes the dialog with that
            // result without a click handler.
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(layout);
            Controls.Add(buttons);

            cbField.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOperation.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAction.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items go in enum order with the last name left out. Rule and the switches below cast
            // the selected index straight back to the enum.
            cbField.Items.AddRange(Names(typeof(FieldEnum)));
            cbOperation.Items.AddRange(Names(typeof(operationEnum)));
            cbAction.Items.AddRange(Names(typeof(actionEnum)));
            // The handlers are attached before the indexes are set below. Setting an index then
            // fires them, so the value suggestions and the enabled text boxes match the stored
            // rule.
            cbField.SelectedIndexChanged += delegate { ShowValues(); };
            cbAction.SelectedIndexChanged += delegate { ShowSettings(); };

            cbField.SelectedIndex = this.rule.FieldID;
            cbOperation.SelectedIndex = this.rule.OperationEnum;
            cbAction.SelectedIndex = this.rule.ActionEnum;
            // cbValue keeps the default editable style, so the stored value shows even when it is
            // not one of the suggested items.
            cbValue.Text = this.rule.Value;
            // A new rule starts enabled; an existing one shows its stored flag.
            chkEnabled.Checked = rule == null || this.rule.Enabled;
            // LoadSettings picks the deserialiser from rule.ActionEnum and fills the address,
            // qualifier, subject and CC boxes.
            LoadSettings();
        }

        /// <summary>
        /// The rule as the dialog shows it.
        /// </summary>
        public DBActionsDBAction Rule
        {
            get
            {
                // Each read writes the controls back into the same record and rebuilds
                // ActionClass. So the caller gets the record it passed in, now edited.
                rule.FieldID = (short)cbField.SelectedIndex;
                rule.OperationEnum = (short)cbOperation.SelectedIndex;
                rule.Value = cbValue.Text;
                rule.ActionEnum = (short)cbAction.SelectedIndex;
                rule.Enabled = chkEnabled.Checked;
                switch ((actionEnum)rule.ActionEnum)
                {
                    case actionEnum.SendEmail:
                        SMTPAction smtp = new SMTPAction();
                        // One address box serves every action: it is the mail address, the folder
                        // or the class, as the row caption says.
                        smtp.Baseaction.Address = txtAddress.Text;
                        smtp.Subject = txtSubject.Text;
                        smtp.CC = txtCC.Text;
                        rule.ActionClass = smtp.Serialize(smtp);
                        break;
                    case actionEnum.SendToFolder:
                        FileAction file = new FileAction();
                        file.Baseaction.Address = txtAddress.Text;
                        rule.ActionClass = file.Serialize(file);
                        break;
                    // Every action value other than mail and folder, SendToCustom included, is
                    // stored as a CustomAction with both qualifier and address.
                    default:
                        CustomAction custom = new CustomAction();
                        custom.Baseaction.Qualifier = txtQualifier.Text;
                        custom.Baseaction.Address = txtAddress.Text;
                        rule.ActionClass = custom.Serialize(custom);
                        break;
                }
                return rule;
            }
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control, string name)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            control.Name = name;
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(label);
            layout.Controls.Add(control);
        }

        /// <summary>
        /// The enum's names without its closing Max member.
        /// </summary>
        private static object[] Names(Type enumType)
        {
            string[] names = Enum.GetNames(enumType);
            // For names A, B and Max this returns A and B. Enum.GetNames returns names in value
            // order, so the dropped name is the one with the highest value.
            object[] items = new object[names.Length - 1];
            Array.Copy(names, items, items.Length);
            return items;
        }

        private void ShowValues()
        {
            // The typed value is saved before the items are cleared and put back after, so
            // changing the field keeps what the user entered.
            string text = cbValue.Text;
            cbValue.Items.Clear();
            cbValue.Items.AddRange(ValuesOf((FieldEnum)cbField.SelectedIndex).ToArray());
            cbValue.Text = text;
        }

        private static List<string> ValuesOf(FieldEnum field)
        {
            // Maps each field to the controller's list for that field. A field with no case, or a
            // lookup that throws, gives an empty list; the exception is published, not shown to
            // the user.
            AdminUIController controller = AdminUIController.Instance;
            try
            {
                switch (field)
                {
                    case FieldEnum.ErrorType: return controller.GetErrorTypesList();
                    case FieldEnum.OutboundTransportLocation: return controller.GetOutboundTransportLocationList();
                    case FieldEnum.SendPortName: return controller.GetSendPortsList();
                    case FieldEnum.ReceivePortName: return controller.GetReceivePortsList();
                    case FieldEnum.InboundTransportLocation: return controller.GetInboundTransportLocationlist();
                    case FieldEnum.MessageType: return controller.GetMessageTypeList();
                    case FieldEnum.FailureCategory: return controller.GetFailureCategoryList();
                    case FieldEnum.FailureCode: return controller.GetFailureCodeList();
                    case FieldEnum.Description: return controller.GetDescriptionList();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
            return new List<string>();
        }

        private void ShowSettings()
        {
            actionEnum action = (actionEnum)cbAction.SelectedIndex;
            // The qualifier is enabled only for custom actions, and subject and CC only for mail.
            // The address box stays enabled for every action.
            txtQualifier.Enabled = action == actionEnum.SendToCustom;
            txtSubject.Enabled = action == actionEnum.SendEmail;
            txtCC.Enabled = action == actionEnum.SendEmail;
        }

        private void LoadSettings()
        {
            // A new rule, or one with no stored settings, leaves the text boxes empty.
            if (string.IsNullOrEmpty(rule.ActionClass))
            {
                return;
            }
            try
            {
                switch ((actionEnum)rule.ActionEnum)
                {
                    case actionEnum.SendEmail:
                        SMTPAction smtp = new SMTPAction().Deserialize(rule.ActionClass);
                        txtAddress.Text = smtp.Baseaction.Address;
                        txtSubject.Text = smtp.Subject;
                        txtCC.Text = smtp.CC;
                        break;
                    case actionEnum.SendToFolder:
                        txtAddress.Text = new FileAction().Deserialize(rule.ActionClass).Baseaction.Address;
                        break;
                    default:
                        // As in Rule, every action but mail and folder is read back as a
                        // CustomAction.
                        CustomAction custom = new CustomAction().Deserialize(rule.ActionClass);
                        txtQualifier.Text = custom.Baseaction.Qualifier;
                        txtAddress.Text = custom.Baseaction.Address;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A malformed ActionClass is published. The dialog still opens, with any boxes
                // filled before the failure keeping their text.
                ExceptionManager.Publish(ex);
            }
        }
    }
}
