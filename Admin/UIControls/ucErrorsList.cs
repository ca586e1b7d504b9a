/*
 * Error list page. Its buttons pass the selected error's RoutingFailureReportID to the controller
 * to mark it handled, mark it unhandled or delete it, then refresh the current page. Clear all
 * empties the errors and reloads from the first page. Each reload uses a new
 * ErrorGridDataProvider.
 */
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
    public class ucErrorsList : ucPagedList
    {
        public ucErrorsList()
        {
            AddButton("btnMarkHandled", "Mark handled", delegate { WithSelected(AdminUIController.Instance.MarkErrorHandled); });
            AddButton("btnMarkUnhandled", "Mark unhandled", delegate { WithSelected(AdminUIController.Instance.MarkErrorUnhandled); });
            AddButton("btnDelete", "Delete", delegate { WithSelected(AdminUIController.Instance.DeleteError); });
            // Clear all skips WithSelected: it needs no selection, and it reloads instead of
            // refreshing because the current page no longer exists.
            AddButton("btnClear", "Clear all", delegate
            {
                AdminUIController.Instance.ClearErrors();
                Reload();
            });
        }

        protected override IPagingDataSource NewDataSource()
        {
            return new ErrorGridDataProvider();
        }

        protected override string IdOf(object item)
        {
            return ((DBErrorsDBError)item).RoutingFailureReportID;
        }
    }
}
