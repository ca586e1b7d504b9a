// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control, not served here):
// a control that shows its local report as text, rendered by LocalReport from the report definition.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox page = new TextBox();

        public ReportViewer()
        {
            page.Name = "page";
            page.Multiline = true;
            page.ReadOnly = true;
            page.WordWrap = false;
            page.ScrollBars = ScrollBars.Both;
            page.Font = new Font(FontFamily.GenericMonospace, 9F);
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>
        /// Renders the local report again with the current data sources.
        /// </summary>
        public void RefreshReport()
        {
            page.Text = localReport.Render();
        }
    }
}
