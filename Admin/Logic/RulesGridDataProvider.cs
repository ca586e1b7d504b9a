/*
 * Serves a paged grid of rows from BTG_ErrorHandler_ActionsTable, using keyset paging on ActionID
 * rather than row offsets. Init reads the total count and derives the page count. GetStartPage,
 * GetLastPage or UpdatePageRecords load a page without needing a key. GetNextPage, GetPrevPage and
 * RefreshCurrentPage build their queries from the first or last ActionID of the page held in
 * actns, so one of the first group must run before them, as actns starts unset.
 */
using System;
using System.Windows.Forms;
using BririMex.SylaZo.ErrorHandler.Logic;
using BririMex.DeskTop.UIControls;
namespace Admin.Logic
{
    class RulesGridDataProvider : IPagingDataSource
    {
        /// <summary>
        /// Each query returns one FOR XML EXPLICIT result with every row as a DBAction element; {0}
        /// is the page size and {1}, {2} are ActionID keys; isnull turns NULL Value or ActionClass
        /// into an empty string.
        /// </summary>
        private readonly string startPageQuery = "select  top {0} 1 As Tag,NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],isnull(  [ActionClass] , '' ) as [DBAction!1!ActionClass],[Enabled] as [DBAction!1!Enabled] from BTG_ErrorHandler_ActionsTable order by [DBAction!1!ActionID] for XML Explicit,type;";
        private readonly string nextPageQuery = "select  top {0} 1 As Tag,NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],isnull(  [ActionClass] , '' ) as [DBAction!1!ActionClass],[Enabled] as [DBAction!1!Enabled] from BTG_ErrorHandler_ActionsTable WHERE ActionID > '{1}' order by [DBAction!1!ActionID] for XML Explicit,type;";
        /// <summary>
        /// The inner query takes the N keys just below the current first key in descending order,
        /// and the outer query puts them back in ascending order for display.
        /// </summary>
        private readonly string prevPageQuery = "select  1 As Tag, NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],isnull(  [ActionClass] , '' ) as [DBAction!1!ActionClass],[Enabled] as [DBAction!1!Enabled] from (select  top {0} ActionID,ActionEnum ,FieldID,OperationEnum,[Value],[ActionClass],[Enabled] from BTG_ErrorHandler_ActionsTable WHERE ActionID < '{1}' order by ActionID desc) as t  order by [DBAction!1!ActionID] for XML Explicit,type;";
        /// <summary>
        /// Takes the highest N rows, so with 250 rows and 100 per page the last page shows rows 151
        /// to 250, not only 201 to 250.
        /// </summary>
        private readonly string lastPageQuery = "select  top {0} 1 As Tag,NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],isnull(  [ActionClass] , '' ) as [DBAction!1!ActionClass],[Enabled] as [DBAction!1!Enabled] from (select  top {0} ActionID,ActionEnum ,FieldID,OperationEnum,[Value],[ActionClass],[Enabled] from BTG_ErrorHandler_ActionsTable order by ActionID desc) as t  order by [DBAction!1!ActionID] for XML Explicit,type;";
        /// <summary>
        /// Rereads the inclusive key range of the page on screen, so edited values show up; rows
        /// added inside that range also appear, up to the page size.
        /// </summary>
        private readonly string currentPageQuery = "select  top {0} 1 As Tag,NULL as Parent,ActionID as [DBAction!1!ActionID],ActionEnum as [DBAction!1!ActionEnum],FieldID as [DBAction!1!FieldID],OperationEnum as [DBAction!1!OperationEnum],isnull( [Value] , '' ) as [DBAction!1!Value],isnull(  [ActionClass] , '' ) as [DBAction!1!ActionClass],[Enabled] as [DBAction!1!Enabled] from BTG_ErrorHandler_ActionsTable WHERE ActionID >= '{1}' and ActionID <= '{2}'order by [DBAction!1!ActionID] for XML Explicit,type;";
        /// <summary>
        /// Holds the page most recently fetched; its first and last ActionID are the anchors for
        /// moving and refreshing.
        /// </summary>
        private DBActions actns;
        private int recordsCount;
        public long RecordsCount
        {
            get
            {
               return recordsCount;
            }
        }

        private int pageRecords = 100;
        public int PageRecords
        {
            get
            {
                return pageRecords;
            }
        }

        private int currentPage = 1;
        public int CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        private int pagesNo = 1;
        public int PagesNo
        {
            get
            {
                return pagesNo;
            }
        }

        /// <summary>
        /// Keys are placed inside quoted SQL literals, so each single quote is doubled to keep the
        /// literal closed where intended.
        /// </summary>
        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public void Init()
        {
            recordsCount = AdminUIController.Instance.GetActionsCount();
            // The decimal ceiling rounds partial pages up: 250 records at 100 per page gives 2.5,
            // then 3 pages; 0 records gives 0 pages.
            pagesNo = (int)Decimal.Ceiling((decimal)recordsCount / pageRecords);
        }

        public object[] GetStartPage()
        {
            object[] results = null;

            string query = String.Format(startPageQuery, pageRecords);
            actns = AdminUIController.Instance.ExecuteActionsQuery(query);

            if (actns != null)
            {
                results = actns.Items;
            }
            currentPage = 1;
            return results;
        }

        public object[] GetNextPage()
        {
            object[] results = null;

            // On an empty page there is no last key, so null is returned and currentPage stays as
            // it was.
            if (actns.Items.Length > 0)
            {
                string query = String.Format(nextPageQuery, pageRecords, Quote(actns.Items[actns.Items.Length-1].ActionID));
                actns = AdminUIController.Instance.ExecuteActionsQuery(query);
                
                if (actns != null)
                {
                    results = actns.Items;
                }
                currentPage += 1;
            }
            return results;

        }

        public object[] GetPrevPage()
        {
            object[] results = null;

            // Needs at least one row on the current page, because it reads Items[0] without
            // checking the length.
            string query = String.Format(prevPageQuery, pageRecords, Quote(actns.Items[0].ActionID));
            actns = AdminUIController.Instance.ExecuteActionsQuery(query);

            if (actns != null)
            {
                results = actns.Items;
            }
            currentPage -= 1;
            return results;
        }

        public object[] GetLastPage()
        {
            object[] results = null;

            string query = String.Format(lastPageQuery, pageRecords);
            actns = AdminUIController.Instance.ExecuteActionsQuery(query);

            if (actns != null)
            {
                results = actns.Items;
            }
            // currentPage is set from pagesNo as computed by Init or UpdatePageRecords, not from
            // the rows returned.
            currentPage = pagesNo;
            return results;
        }

        public object[] UpdatePageRecords(int pageRecords)
        {
            object[] results = null;

            // A size of zero or less changes nothing and just returns the page already held;
            // otherwise the page count is recomputed from the count read by Init and paging
            // restarts at page 1.
            if(pageRecords>0)
            {
                this.pageRecords = pageRecords;
                this.pagesNo = (int)Decimal.Ceiling((decimal)this.recordsCount / pageRecords);
                string query = String.Format(startPageQuery, pageRecords);
                actns = AdminUIController.Instance.ExecuteActionsQuery(query);
                currentPage = 1;
            }
            if (actns != null)
            {
                results = actns.Items;
            }
            return results;

        }


        public object[] RefreshCurrentPage()
        {
            object[] results = null;

            // Keeps currentPage unchanged; an empty page returns null without a query.
            if (actns.Items.Length > 0)
            {
                string query = String.Format(currentPageQuery, pageRecords, Quote(actns.Items[0].ActionID), Quote(actns.Items[actns.Items.Length - 1].ActionID));
                actns = AdminUIController.Instance.ExecuteActionsQuery(query);
                if (actns != null)
                {
                    results = actns.Items;
                }
            }
            return results;
        }

        
    }
}
