/*
 * Gives the errors report's subreport a data set with one untyped table of error handlings. Its
 * adapter fills the table with every row of the handlings table, unordered, through the shared
 * TableAdapter base.
 */
using System.Data;

namespace Admin
{
    /// <summary>
    /// The handlings of an error, for the errors report's subreport.
    /// </summary>
    public class ErrorHandlingsDataSet : DataSet
    {
        public ErrorHandlingsDataSet()
        {
            DataSetName = "ErrorHandlingsDataSet";
            // No columns are declared here; Fill adds them from the query's result.
            Tables.Add("BTG_ErrorHandler_ErrorHandlings");
        }

        public DataTable BTG_ErrorHandler_ErrorHandlings
        {
            get { return Tables["BTG_ErrorHandler_ErrorHandlings"]; }
        }
    }
}

namespace Admin.ErrorHandlingsDataSetTableAdapters
{
    public class BTG_ErrorHandler_ErrorHandlingsTableAdapter : Admin.TableAdapter
    {
        public BTG_ErrorHandler_ErrorHandlingsTableAdapter()
            : base("SELECT DateTimeStamp, ErrorRoutingFailureID, ActionID, ActionEnum, ActionClass FROM BTG_ErrorHandler_ErrorHandlings")
        {
        }
    }
}
