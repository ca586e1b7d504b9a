/*
 * The main administration window shows one of three user controls or the error report viewer, all
 * docked to fill the area below the toolbar. Each toolbar handler calls HideAll first, so only one
 * view is visible at a time. The report button points both table adapters at the configured
 * database, fills the errors table and refreshes the report. The viewer then calls
 * LocalReport_SubreportProcessing for each subreport instance, which refills a shared handlings
 * table for one failure ID. Load and closing bracket the session with HelperMethods.Initialize and
 * HelperMethods.End.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using Admin.Logic;
using Admin.UIControls;

using BririMex.FrameWork;
using BririMex.FrameWork.UIControls;
using Microsoft.Reporting.WinForms;


namespace Admin
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            // The subreport handler fills this dataset's table, so it must exist before any report
            // is refreshed.
            handlingsDataSet = new ErrorHandlingsDataSet();

            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            BTG_ErrorHandler_ErrorHandlingsTableAdapter = new Admin.ErrorHandlingsDataSetTableAdapters.BTG_ErrorHandler_ErrorHandlingsTableAdapter();
            // Each subreport call fills the same table, so clearing keeps only the rows for the
            // current failure ID.
            BTG_ErrorHandler_ErrorHandlingsTableAdapter.ClearBeforeFill = true;
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            string sSQL = "SELECT     DateTimeStamp, ErrorRoutingFailureID, ActionID, ActionEnum, ActionClass FROM BTG_ErrorHandler_ErrorHandlings where ErrorRoutingFailureID = @ErrorRoutingFailureID";
            // The adapter's first command is overwritten on every call, and its parameters are
            // cleared so it holds only the one @ErrorRoutingFailureID.
            IDbCommand cmd = BTG_ErrorHandler_ErrorHandlingsTableAdapter.CommandCollection[0];
            cmd.CommandText = sSQL;
            cmd.Parameters.Clear();
            IDbDataParameter prm = cmd.CreateParameter();
            prm.ParameterName = "@ErrorRoutingFailureID";
            // Only the first value of the subreport's first parameter is used; a null value is
            // sent as DBNull.
            prm.Value = (object)e.Parameters[0].Values[0] ?? DBNull.Value;
            cmd.Parameters.Add(prm);
            
            BTG_ErrorHandler_ErrorHandlingsTableAdapter.Fill(handlingsDataSet.BTG_ErrorHandler_ErrorHandlings);
            ReportDataSource rds = new ReportDataSource();
            BindingSource bds = new BindingSource();
            bds.DataMember = "BTG_ErrorHandler_ErrorHandlings";
            bds.DataSource = handlingsDataSet;
            // This name must match the data source name that the subreport definition expects, or
            // the subreport finds no data.
            rds.Name = "ErrorHandlingsDataSet_BTG_ErrorHandler_ErrorHandlings";
            rds.Value = bds;

            e.DataSources.Add(rds);
        }

        private void tsmfile_settings_Click(object sender, EventArgs e)
        {
            using (SettingsForm sf = new SettingsForm())
            {
                sf.ShowDialog();
            }
        }

        private void tsmview_errorsList_Click(object sender, EventArgs e)
        {
            ucErrorsList.Visible = !ucErrorsList.Visible;
        }

        private void tsbErrors_Click(object sender, EventArgs e)
        {
            HideAll();
            // HideAll has just set this to false, so the toggle always shows the control.
            ucErrorsList.Visible = !ucErrorsList.Visible; 
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            using (SettingsForm sf = new SettingsForm())
            {
                sf.ShowDialog();
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            HelperMethods.End();
            Close();
        }

        private void HideAll()
        {
            ucErrorsList.Visible = false;
            ucRules.Visible = false;
            ucPorts.Visible = false;
            reportViewer.Visible = false;
        }

        private void tbsRules_Click(object sender, EventArgs e)
        {
            HideAll();
            ucRules.Visible = !ucRules.Visible; 
        }

        private void tsbPorts_Click(object sender, EventArgs e)
        {
            HideAll();
            ucPorts.Visible = !ucPorts.Visible;
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // The help file opens with HelpWorkingDir as its working directory.
            ProcessStartInfo psi = new ProcessStartInfo(AdminUIConstants.HelpFilePath);
            psi.WorkingDirectory = AdminUIConstants.HelpWorkingDir;
            Process.Start(psi);
        }

        private void tbsAbout_Click(object sender, EventArgs e)
        {
            BririMex.FrameWork.UIControls.About abt = new BririMex.FrameWork.UIControls.About();
            abt.ShowDialog();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            string BTG_SecureMessage_Block = "<SECURE_MESSAGE_BLOCK>";
            HelperMethods.Initialize(BTG_SecureMessage_Block);

            #region Start Splash Screen
            SplashScreen sps = new SplashScreen();
            sps.Icon = this.Icon;
            try
            {
                // If the splash screen fails to start, the main form closes.
                sps.Start();
            }
            catch (Exception)
            {
                Close();
            }
            #endregion
        }

        private void tsbReport_Click(object sender, EventArgs e)
        {
            HideAll();

            // Both adapters get the configured connection string here. This must happen before
            // RefreshReport, because subreport processing runs the handlings query during that
            // refresh.
            BTG_ErrorHandler_ErrorHandlingsTableAdapter.Connection.ConnectionString = AdminUIController.Instance.Cnfg.DatabaseConnectionString;
            BTG_ErrorHandler_ErrorsTableTableAdapter.Connection.ConnectionString = AdminUIController.Instance.Cnfg.DatabaseConnectionString;
            BTG_ErrorHandler_ErrorsTableTableAdapter.Fill(this.BTSGear_ErrorHandlerDataSet.BTG_ErrorHandler_ErrorsTable);
            reportViewer.RefreshReport();
            reportViewer.Show();
            reportViewer.Visible = true;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Exit button also calls End before Close, and Close raises this event, so End
            // runs twice on that path.
            HelperMethods.End();
        }
    }
}
