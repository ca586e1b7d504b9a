using System;
using System.Windows.Forms;

using Admin.Logic;
using BririMex.DeskTop.UIControls;
using BririMex.SylaZo.ErrorHandler.Logic;

namespace Admin.UIControls
{
    /// <summary>
    /// Pages through the errors; marks the selected one handled or unhandled, deletes it, clears all.
    /// </summary>
    public class ucErrorsList : UserControl
    {
        private readonly PagingControl pager = new PagingControl();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public ucErrorsList()
        {
            pager.Name = "pager";
            pager.Dock = DockStyle.Fill;
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            AddButton("btnMarkHandled", "Mark handled", delegate { WithSelected(AdminUIController.Instance.MarkErrorHandled); });
            AddButton("btnMarkUnhandled", "Mark unhandled", delegate { WithSelected(AdminUIController.Instance.MarkErrorUnhandled); });
            AddButton("btnDelete", "Delete", delegate { WithSelected(AdminUIController.Instance.DeleteError); });
            AddButton("btnClear", "Clear all", delegate
            {
                AdminUIController.Instance.ClearErrors();
                pager.Init(new ErrorGridDataProvider());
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
            DBErrorsDBError error = pager.SelectedItem as DBErrorsDBError;
            if (error != null)
            {
                action(error.RoutingFailureReportID);
                pager.RefreshPage();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !DesignMode)
            {
                pager.Init(new ErrorGridDataProvider());
            }
        }
    }
}
