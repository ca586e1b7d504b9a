/*
 * Declares what a paged data source exposes: record and page counts, a settable current page, and
 * methods that each return one page of records as an object array.
 */
namespace BririMex.DeskTop.UIControls
{
	public interface IPagingDataSource
	{

		long RecordsCount
		{
			get;
		}

		int PageRecords
		{
			get;
		}

		int CurrentPage
		{
			get;
			set;
		}

		int PagesNo
		{
			get;
		}


		void Init();

		object[] GetStartPage();
		object[] GetNextPage();
		object[] GetPrevPage();
		object[] GetLastPage();
		object[] UpdatePageRecords(int pageRecords);
		object[] RefreshCurrentPage();


	}
}
