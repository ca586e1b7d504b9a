/*
 * Serves the error grid one page at a time, using each page's timestamps as bounds rather than row
 * offsets. Init caches the total row count and derives the page count. GetStartPage or
 * UpdatePageRecords must fetch a page before GetNextPage, GetPrevPage or RefreshCurrentPage,
 * because those read the first or last timestamp of the page held in errs. Each fetch fills one of
 * five SQL templates with the page size and those timestamps and runs it through
 * AdminUIController. The result replaces errs, and currentPage is moved to match.
 */
using System;

using BririMex.SylaZo.ErrorHandler.Logic;
using BririMex.DeskTop.UIControls;

namespace Admin.Logic
{
    /// <summary>
    /// Summary description for ErrorGridDataProvider.
    /// </summary>
    internal class ErrorGridDataProvider : IPagingDataSource
    {
        /// <summary>
        /// The page most recently fetched, replaced by every query, including with null when a
        /// query yields null; its first and last DateTimeStamp values bound the next query.
        /// </summary>
        private DBErrors errs = null;

        /// <summary>
        /// Page size, 100 until UpdatePageRecords accepts a positive value; it fills the {0} TOP
        /// slot of every template.
        /// </summary>
        private int pageRecords = 100;
        /// <summary>
        /// Total rows as read by Init; paging never updates it, so it can drift from the table as
        /// rows are added.
        /// </summary>
        private int recordsCount = 0;
        /// <summary>
        /// One-based page index, kept only by counting moves; no query reads it.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Derived from recordsCount and pageRecords in Init and UpdatePageRecords; GetLastPage
        /// copies it into currentPage.
        /// </summary>
        private int pagesNo = 1;

        // SQL Query Strings
        private readonly string startPageQuery = @"select  top {0} 1 As Tag,NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( [OutboundTransportLocation] , '' ) as [DBError!1!OutboundTransportLocation],isnull(  [SendPortName] , '' ) as [DBError!1!SendPortName],isnull(  [ReceivePortName] , '' ) as [DBError!1!ReceivePortName],isnull( [InboundTransportLocation] , '' ) as [DBError!1!InboundTransportLocation],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],isnull( ltrim(rtrim( [FailureCode] )) , '' ) as [DBError!1!FailureCode],isnull(  [Description]  , '' ) as [DBError!1!Description],isnull( [ArchivePath] , '' ) as [DBError!1!ArchivePath],[Handled] as [DBError!1!Handled] from BTG_ErrorHandler_ErrorsTable order by [DBError!1!DateTimeStamp] for XML Explicit,type;";
        /// <summary>
        /// {1} is the last timestamp on the current page, and the strict &gt; keeps that boundary
        /// row off the next page.
        /// </summary>
        private readonly string nextPageQuery = @"select  top {0} 1 As Tag,NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( [OutboundTransportLocation] , '' ) as [DBError!1!OutboundTransportLocation],isnull(  [SendPortName] , '' ) as [DBError!1!SendPortName],isnull(  [ReceivePortName] , '' ) as [DBError!1!ReceivePortName],isnull( [InboundTransportLocation] , '' ) as [DBError!1!InboundTransportLocation],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],isnull( ltrim(rtrim( [FailureCode] )) , '' ) as [DBError!1!FailureCode],isnull(  [Description]  , '' ) as [DBError!1!Description],isnull( [ArchivePath] , '' ) as [DBError!1!ArchivePath],[Handled] as [DBError!1!Handled] from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp > '{1}' order by [DBError!1!DateTimeStamp] for XML Explicit,type;";
        /// <summary>
        /// The inner query takes the {0} rows just before the page's first timestamp, newest first,
        /// and the outer query sorts them ascending again. With timestamps 1 to 250, a size of 100
        /// and a current page of 101 to 200, the inner query picks 100 down to 1, which are then
        /// shown as 1 to 100.
        /// </summary>
        private readonly string prevPageQuery = @"select  1 As Tag, NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( [OutboundTransportLocation] , '' ) as [DBError!1!OutboundTransportLocation],isnull(  [SendPortName] , '' ) as [DBError!1!SendPortName],isnull(  [ReceivePortName] , '' ) as [DBError!1!ReceivePortName],isnull( [InboundTransportLocation] , '' ) as [DBError!1!InboundTransportLocation],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],isnull( ltrim(rtrim( [FailureCode] )) , '' ) as [DBError!1!FailureCode],isnull(  [Description]  , '' ) as [DBError!1!Description],isnull( [ArchivePath] , '' ) as [DBError!1!ArchivePath],[Handled] as [DBError!1!Handled] from (select  top {0} DateTimeStamp,ErrorType ,RoutingFailureReportID,OutboundTransportLocation,SendPortName,[ReceivePortName],[InboundTransportLocation], [MessageType],[FailureCategory], [FailureCode],[Description],[ArchivePath],[Handled] from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp < '{1}' order by DateTimeStamp desc) as t  order by [DBError!1!DateTimeStamp] for XML Explicit,type;"; 
        /// <summary>
        /// Same reversal with no bound, so the page is the newest {0} rows in ascending order. With
        /// 250 rows and a size of 100 it shows rows 151 to 250, a full page, rather than the 50
        /// rows left after two full pages.
        /// </summary>
        private readonly string lastPageQuery = @"select  1 As Tag, NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( [OutboundTransportLocation] , '' ) as [DBError!1!OutboundTransportLocation],isnull(  [SendPortName] , '' ) as [DBError!1!SendPortName],isnull(  [ReceivePortName] , '' ) as [DBError!1!ReceivePortName],isnull( [InboundTransportLocation] , '' ) as [DBError!1!InboundTransportLocation],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],isnull( ltrim(rtrim( [FailureCode] )) , '' ) as [DBError!1!FailureCode],isnull(  [Description]  , '' ) as [DBError!1!Description],isnull( [ArchivePath] , '' ) as [DBError!1!ArchivePath],[Handled] as [DBError!1!Handled] from (select  top {0} DateTimeStamp,ErrorType ,RoutingFailureReportID,OutboundTransportLocation,SendPortName,[ReceivePortName],[InboundTransportLocation], [MessageType],[FailureCategory], [FailureCode],[Description],[ArchivePath],[Handled] from BTG_ErrorHandler_ErrorsTable order by DateTimeStamp desc) as t  order by [DBError!1!DateTimeStamp] for XML Explicit,type;";
        /// <summary>
        /// An inclusive range between the current page's first and last timestamps, capped at {0}
        /// rows. It re-reads rows changed in place, such as Handled, and picks up rows inserted
        /// inside that range.
        /// </summary>
        private readonly string currentPageQuery = @"select  top {0} 1 As Tag,NULL as Parent,DateTimeStamp as [DBError!1!DateTimeStamp],ErrorType as [DBError!1!ErrorType],RoutingFailureReportID as [DBError!1!RoutingFailureReportID],isnull( [OutboundTransportLocation] , '' ) as [DBError!1!OutboundTransportLocation],isnull(  [SendPortName] , '' ) as [DBError!1!SendPortName],isnull(  [ReceivePortName] , '' ) as [DBError!1!ReceivePortName],isnull( [InboundTransportLocation] , '' ) as [DBError!1!InboundTransportLocation],isnull( ltrim(rtrim( [MessageType] )) , '' ) as [DBError!1!MessageType],isnull( ltrim(rtrim( [FailureCategory] )) , '' ) as [DBError!1!FailureCategory],isnull( ltrim(rtrim( [FailureCode] )) , '' ) as [DBError!1!FailureCode],isnull(  [Description]  , '' ) as [DBError!1!Description],isnull( [ArchivePath] , '' ) as [DBError!1!ArchivePath],[Handled] as [DBError!1!Handled] from BTG_ErrorHandler_ErrorsTable WHERE DateTimeStamp >= '{1}' and DateTimeStamp <= '{2}'order by [DBError!1!DateTimeStamp] for XML Explicit,type;";
 

        /// <summary>
        /// number of records in the errors table
        /// </summary>
        /// <returns></returns>
        public long RecordsCount
        {           
            // Widened to long on return; it holds the cached count from Init.
            get{ return recordsCount; }
        }

        /// <summary>
        /// the number of records to be displayed in single page
        /// </summary>
        /// <returns></returns>
        public int PageRecords
        {
            get{ return pageRecords; }
        }
		
        /// <summary>
        /// the current page no
        /// </summary>
        /// <returns></returns>
        public int CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                // Assigning always throws, so the page changes only through the Get methods.
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// the no of pages according to the current records count and PageRecords 
        /// </summary>
        /// <returns></returns>
        public int PagesNo
        {
            get
            {
                // Zero when the table was empty at Init, since the ceiling of 0 over any page size
                // is 0.
                return pagesNo;
            }
        }

        /// <summary>
        /// retreive the first page from the errors table
        /// </summary>
        /// <returns></returns>
        public object[] GetStartPage()
        {
            object[] objErrors = null;
            string strQuery = string.Format(startPageQuery,pageRecords);
        
            // The query text is built by string formatting, so the controller receives a finished
            // statement with no parameters.
            errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
            
            if (errs != null)
            {
                objErrors = errs.Items;
            }
            // Set to 1 even when the query returned null.
            currentPage = 1;

            return objErrors;
        }


        public object[] GetNextPage()
        {
            object[] objErrors = null;
            
            // Reads errs.Items, so a page must already have been fetched. On an empty page there
            // is no boundary to move past, so it returns null and leaves currentPage unchanged.
            if(errs.Items.Length > 0 )
            {
                //next page
                string strQuery = string.Format(nextPageQuery,pageRecords, errs.Items[errs.Items.Length - 1].DateTimeStamp);

                errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
           
                if (errs != null)
                {
                    objErrors = errs.Items;
                }
                // Incremented without comparing to pagesNo, so moving past the last page can push
                // the counter above it.
                currentPage++;
            }
            return objErrors;
        }
        /// <summary>
        /// We get the records which are dated less than the first record, order it descending,select the top no  of type errors 
        /// where no is the pagesize , we again order the result ascending
        /// </summary>
        /// <returns></returns>
        public object[] GetPrevPage()
        {
            object[] objErrors = null;
            // Uses the first row's timestamp, so the current page must hold at least one row.
            string strQuery = string.Format(prevPageQuery,pageRecords,errs.Items[0].DateTimeStamp);

            errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
           
            if (errs != null)
            {
                objErrors = errs.Items;
            }
            // Decremented without a lower bound, matching GetNextPage's unchecked increment.
            currentPage--;

            return objErrors;
        }

        
        /// <summary>
        /// we reorder the records before extracting the top no so as to get the last page
        /// page size from the database
        /// </summary>
        /// <returns></returns>
        public object[] GetLastPage()
        {
            object[] objErrors = null;
            string strQuery = string.Format(lastPageQuery,pageRecords);
        
            errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
           
            if (errs != null)
            {
                objErrors = errs.Items;
            }
            // Taken from the cached page count, which is only as current as the last Init or
            // UpdatePageRecords.
            currentPage = pagesNo;

            return objErrors;
        }
      
        /// <summary>
        /// given the new page size  we update the pageRecords var and get the first page
        /// </summary>
        /// <param name="pageRecords"></param>
        /// <returns></returns>
        public object[] UpdatePageRecords(int pageRecords)
        {
            // A size of zero or less is ignored, and the call then returns the page already held,
            // unchanged.
            object[] objErrors = null;
            //force him to change the value
            if(pageRecords > 0 )
            {
                // pagesNo is recomputed from the cached recordsCount, so Init should run first.
                // For example, 250 records at 40 per page gives ceiling(6.25) = 7 pages.
                this.pageRecords = pageRecords;
                //get the new pagesno
                pagesNo = (int)Decimal.Ceiling((decimal)recordsCount/pageRecords);
                //get the frist page
                string strQuery = string.Format(startPageQuery,pageRecords);
            
                // After a resize the view always restarts at the first page, because the old page
                // boundaries would not match the new size.
                errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
                currentPage = 1;
            
            }
            // Reached in both branches, so a rejected size still hands back the items of the
            // existing errs.
            if (errs != null)
            {
                objErrors = errs.Items;
            }
            return objErrors;
        }


        public void Init()
        {
            // Must run before the page count is used. GetLastPage and UpdatePageRecords both
            // depend on the count cached here.
            recordsCount = AdminUIController.Instance.GetErrorsCount();
            // Decimal division keeps the fraction for Ceiling. With 250 records and 100 per page
            // this gives 3, where integer division would give 2.
            pagesNo = (int)Decimal.Ceiling((decimal)recordsCount/pageRecords);
        }


        /// <summary>
        /// find another record that is just increased by one
        /// we query on the datetime and type 
        /// </summary>
        /// <returns></returns>
        public object[] RefreshCurrentPage()
        {
            object[] objErrors = null;

            // An empty current page has no range to re-read, so the method returns null and errs
            // keeps its empty page.
            if(errs.Items.Length > 0 )
            {
                // Both ends of the range come from the rows currently shown, so the page keeps its
                // position while its contents are reloaded.
                string strQuery = string.Format(currentPageQuery,pageRecords,errs.Items[0].DateTimeStamp,errs.Items[errs.Items.Length - 1].DateTimeStamp);
                // currentPage is left unchanged, since the refreshed page covers the same
                // timestamp range.
                errs = AdminUIController.Instance.ExecuteErrorsQuery(strQuery);
                if (errs != null)
                {
                    objErrors = errs.Items;
                }
            }

            return objErrors;
        }


    }
}
