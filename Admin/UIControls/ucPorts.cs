/*
 * Shows the BizTalk group's send ports and receive ports in two read-only grids. Both grids reload
 * from the controller each time the control becomes visible. Each grid has a button that flips
 * failed-message routing on the current row's port: off when it is on, on when it is off. A
 * failure while loading is published, and the grids keep their previous contents.
 */
using System;
using System.Windows.Forms;

using Admin.Logic;
using BririMex.FrameWork.ExceptionManagement;
using BririMex.SylaZo.ErrorHandler.Logic;

namespace Admin.UIControls
{
    /// <summary>
    /// The send and receive ports of the BizTalk group with their failed-message routing; switches it for the selected port.
    /// </summary>
    public class ucPorts : UserControl
    {
        private readonly DataGridView gridSendPorts = new DataGridView();
        private readonly DataGridView gridReceivePorts = new DataGridView();

        public ucPorts()
        {
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(PortsBox("Send ports", gridSendPorts, "gridSendPorts", "btnSwitchSendPort"));
            split.Panel2.Controls.Add(PortsBox("Receive ports", gridReceivePorts, "gridReceivePorts", "btnSwitchReceivePort"));
            Controls.Add(split);
        }

        private GroupBox PortsBox(string caption, DataGridView grid, string gridName, string buttonName)
        {
            GroupBox box = new GroupBox();
            box.Text = caption;
            box.Dock = DockStyle.Fill;
            grid.Name = gridName;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Button button = new Button();
            button.Name = buttonName;
            button.Text = "Switch routing";
            button.Dock = DockStyle.Bottom;
            // The delegate captures this box's grid, so each button acts only on its own grid's
            // current row.
            button.Click += delegate { SwitchRouting(grid); };
            box.Controls.Add(grid);
            box.Controls.Add(button);
            return box;
        }

        private void SwitchRouting(DataGridView grid)
        {
            if (grid.CurrentRow == null)
            {
                return;
            }
            // The bound row is tried as both port types. The send-port branches are checked first;
            // any row that is not a send port is treated as a receive port.
            GT_BTSSendPort sendPort = grid.CurrentRow.DataBoundItem as GT_BTSSendPort;
            GT_BTSReceivePort receivePort = grid.CurrentRow.DataBoundItem as GT_BTSReceivePort;
            if (sendPort != null && sendPort.RouteFailedMessage)
            {
                sendPort.DisableRouting();
            }
            else if (sendPort != null)
            {
                sendPort.EnableRouting();
            }
            else if (receivePort.RouteFailedMessage)
            {
                receivePort.DisableRouting();
            }
            else
            {
                receivePort.EnableRouting();
            }
            // Redraws the grid from the bound objects; the port lists are not fetched again.
            grid.Refresh();
        }

        private void ShowPorts()
        {
            try
            {
                gridSendPorts.DataSource = AdminUIController.Instance.GetSendPorts();
                gridReceivePorts.DataSource = AdminUIController.Instance.GetReceivePorts();
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !DesignMode)
            {
                // Reloading on every show means that returning to this page picks up the group's
                // current ports and routing.
                ShowPorts();
            }
        }
    }
}
