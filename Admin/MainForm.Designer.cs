namespace Admin
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.BTG_ErrorHandler_ErrorsTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BTSGear_ErrorHandlerDataSet = new Admin.BTSGear_ErrorHandlerDataSet();
            this.tsMainMenu = new System.Windows.Forms.ToolStrip();
            this.tsbSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbErrors = new System.Windows.Forms.ToolStripButton();
            this.tbsRules = new System.Windows.Forms.ToolStripButton();
            this.tsbPorts = new System.Windows.Forms.ToolStripButton();
            this.tsbReport = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tbsAbout = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.ucPorts = new Admin.UIControls.ucPorts();
            this.ucRules = new Admin.UIControls.ucRules();
            this.ucErrorsList = new Admin.UIControls.ucErrorsList();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.BTG_ErrorHandler_ErrorsTableTableAdapter = new Admin.BTSGear_ErrorHandlerDataSetTableAdapters.BTG_ErrorHandler_ErrorsTableTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.BTG_ErrorHandler_ErrorsTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTSGear_ErrorHandlerDataSet)).BeginInit();
            this.tsMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTG_ErrorHandler_ErrorsTableBindingSource
            // 
            this.BTG_ErrorHandler_ErrorsTableBindingSource.DataMember = "BTG_ErrorHandler_ErrorsTable";
            this.BTG_ErrorHandler_ErrorsTableBindingSource.DataSource = this.BTSGear_ErrorHandlerDataSet;
            // 
            // BTSGear_ErrorHandlerDataSet
            // 
            this.BTSGear_ErrorHandlerDataSet.DataSetName = "BTSGear_ErrorHandlerDataSet";
            this.BTSGear_ErrorHandlerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tsMainMenu
            // 
            this.tsMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSettings,
            this.tsbErrors,
            this.tbsRules,
            this.tsbPorts,
            this.tsbReport,
            this.tsbHelp,
            this.tbsAbout,
            this.tsbExit});
            this.tsMainMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMainMenu.Name = "tsMainMenu";
            this.tsMainMenu.Size = new System.Drawing.Size(926, 25);
            this.tsMainMenu.TabIndex = 1;
            this.tsMainMenu.Text = "toolStrip1";
            // 
            // tsbSettings
            // 
            this.tsbSettings.Image = global::Admin.Properties.Resources.preferences;
            this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSettings.Name = "tsbSettings";
            this.tsbSettings.Size = new System.Drawing.Size(66, 22);
            this.tsbSettings.Text = "Settings";
            this.tsbSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbSettings.ToolTipText = "Settings";
            this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
            // 
            // tsbErrors
            // 
            this.tsbErrors.Image = global::Admin.Properties.Resources.error;
            this.tsbErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbErrors.Name = "tsbErrors";
            this.tsbErrors.Size = new System.Drawing.Size(56, 22);
            this.tsbErrors.Text = "Errors";
            this.tsbErrors.Click += new System.EventHandler(this.tsbErrors_Click);
            // 
            // tbsRules
            // 
            this.tbsRules.Image = global::Admin.Properties.Resources.Rules;
            this.tbsRules.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsRules.Name = "tbsRules";
            this.tbsRules.Size = new System.Drawing.Size(53, 22);
            this.tbsRules.Text = "Rules";
            this.tbsRules.ToolTipText = "Rules";
            this.tbsRules.Click += new System.EventHandler(this.tbsRules_Click);
            // 
            // tsbPorts
            // 
            this.tsbPorts.Image = global::Admin.Properties.Resources.SendGroup;
            this.tsbPorts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPorts.Name = "tsbPorts";
            this.tsbPorts.Size = new System.Drawing.Size(52, 22);
            this.tsbPorts.Text = "Ports";
            this.tsbPorts.Click += new System.EventHandler(this.tsbPorts_Click);
            // 
            // tsbReport
            // 
            this.tsbReport.Image = global::Admin.Properties.Resources.note_new1;
            this.tsbReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(92, 22);
            this.tsbReport.Text = "Errors Report";
            this.tsbReport.Click += new System.EventHandler(this.tsbReport_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::Admin.Properties.Resources.help_en;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(48, 22);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tbsAbout
            // 
            this.tbsAbout.Image = global::Admin.Properties.Resources.about;
            this.tbsAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsAbout.Name = "tbsAbout";
            this.tbsAbout.Size = new System.Drawing.Size(56, 22);
            this.tbsAbout.Text = "About";
            this.tbsAbout.Click += new System.EventHandler(this.tbsAbout_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(29, 22);
            this.tsbExit.Text = "Exit";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // ucPorts
            // 
            this.ucPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPorts.Location = new System.Drawing.Point(0, 25);
            this.ucPorts.Name = "ucPorts";
            this.ucPorts.Size = new System.Drawing.Size(926, 609);
            this.ucPorts.TabIndex = 4;
            this.ucPorts.Visible = false;
            // 
            // ucRules
            // 
            this.ucRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRules.Location = new System.Drawing.Point(0, 25);
            this.ucRules.Name = "ucRules";
            this.ucRules.Size = new System.Drawing.Size(926, 609);
            this.ucRules.TabIndex = 3;
            this.ucRules.Visible = false;
            // 
            // ucErrorsList
            // 
            this.ucErrorsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucErrorsList.Location = new System.Drawing.Point(0, 25);
            this.ucErrorsList.Name = "ucErrorsList";
            this.ucErrorsList.Size = new System.Drawing.Size(926, 609);
            this.ucErrorsList.TabIndex = 2;
            this.ucErrorsList.Visible = false;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "BTSGear_ErrorHandlerDataSet_BTG_ErrorHandler_ErrorsTable";
            reportDataSource1.Value = this.BTG_ErrorHandler_ErrorsTableBindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.DisplayName = "Error Report";
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Admin.Reports.ErrorsReport.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 25);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(926, 609);
            this.reportViewer.TabIndex = 5;
            this.reportViewer.Visible = false;
            // 
            // BTG_ErrorHandler_ErrorsTableTableAdapter
            // 
            this.BTG_ErrorHandler_ErrorsTableTableAdapter.ClearBeforeFill = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 634);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.ucPorts);
            this.Controls.Add(this.ucRules);
            this.Controls.Add(this.ucErrorsList);
            this.Controls.Add(this.tsMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "BizTalk Gear Error Handler Administrator";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.BTG_ErrorHandler_ErrorsTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTSGear_ErrorHandlerDataSet)).EndInit();
            this.tsMainMenu.ResumeLayout(false);
            this.tsMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStripButton tsbSettings;
        private System.Windows.Forms.ToolStripButton tsbErrors;
        private System.Windows.Forms.ToolStrip tsMainMenu;
        private System.Windows.Forms.ToolStripButton tbsRules;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripButton tbsAbout;
        private System.Windows.Forms.ToolStripButton tsbPorts;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private Admin.UIControls.ucErrorsList ucErrorsList;
        private Admin.UIControls.ucRules ucRules;
        private Admin.UIControls.ucPorts ucPorts;
        private System.Windows.Forms.ToolStripButton tsbReport;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.BindingSource BTG_ErrorHandler_ErrorsTableBindingSource;
        private BTSGear_ErrorHandlerDataSet BTSGear_ErrorHandlerDataSet;
        private Admin.BTSGear_ErrorHandlerDataSetTableAdapters.BTG_ErrorHandler_ErrorsTableTableAdapter BTG_ErrorHandler_ErrorsTableTableAdapter;
        private ErrorHandlingsDataSet handlingsDataSet;
        private Admin.ErrorHandlingsDataSetTableAdapters.BTG_ErrorHandler_ErrorHandlingsTableAdapter BTG_ErrorHandler_ErrorHandlingsTableAdapter;
    }
}
