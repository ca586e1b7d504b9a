/*
 * Gives the errors report a data set with one untyped table of errors. Its adapter selects every
 * error column, ordered by time stamp, and fills that table through the shared TableAdapter base.
 */
using System.Data;

namespace Admin
{
    /// <summary>
    /// The errors the errors report lists.
    /// </summary>
    public class BTSGear_ErrorHandlerDataSet : DataSet
    {
        public BTSGear_ErrorHandlerDataSet()
        {
            DataSetName = "BTSGear_ErrorHandlerDataSet";
            // The table is added with no columns. When the adapter's Fill runs, the data adapter
            // creates the columns from the select's result.
            Tables.Add("BTG_ErrorHandler_ErrorsTable");
        }

        public DataTable BTG_ErrorHandler_ErrorsTable
        {
            get { return Tables["BTG_ErrorHandler_ErrorsTable"]; }
        }
    }
}

namespace Admin.BTSGear_ErrorHandlerDataSetTableAdapters
{
    public class BTG_ErrorHandler_ErrorsTableTableAdapter : Admin.TableAdapter
    {
        public BTG_ErrorHandler_ErrorsTableTableAdapter()
            : base("SELECT DateTimeStamp, ErrorType, RoutingFailureReportID, OutboundTransportLocation, SendPortName, ReceivePortName, InboundTransportLocation, MessageType, FailureCategory, FailureCode, Description, ArchivePath, Handled FROM BTG_ErrorHandler_ErrorsTable ORDER BY DateTimeStamp")
        {
        }
    }
}
