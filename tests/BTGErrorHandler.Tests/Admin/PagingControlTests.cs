/*
 * Tests PagingControl against Pages, a hand-written IPagingDataSource that serves the rows
 * 1..Count a page at a time and logs each call. The test can thus check both what the control
 * shows and which source calls it made, and which moves it skipped. Page counts use ceiling
 * division, so five rows at size 2 make three pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BririMex.DeskTop.UIControls;
using Xunit;

namespace BTGErrorHandler.Tests.Admin
{
    public class PagingControlTests
    {
        /// <summary>
        /// ToString gives the page text "1,2", and the one public property Number becomes the
        /// grid's only column.
        /// </summary>
        public class Row
        {
            public int Number { get; set; }

            public override string ToString() { return Number.ToString(); }
        }

        /// <summary>
        /// Pages (plain object[]) of the rows 1..count; refuses CurrentPage's setter as both providers do; logs each call.
        /// </summary>
        private class Pages : IPagingDataSource
        {
            /// <summary>
            /// Names of the source methods the control called, in order.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public int Count;
            private int size = 2;
            private int page = 1;

            public long RecordsCount { get { return Count; } }
            public int PageRecords { get { return size; } }
            /// <summary>
            /// The setter throws, so a test fails if the control sets the page instead of calling
            /// the move methods.
            /// </summary>
            public int CurrentPage { get { return page; } set { throw new NotImplementedException(); } }
            /// <summary>
            /// Ceiling division: Count 5 and size 2 give (5 + 1) / 2 = 3 pages; Count 0 gives 0.
            /// </summary>
            public int PagesNo { get { return (Count + size - 1) / size; } }

            private object[] Page(string call, int number)
            {
                Calls.Add(call);
                page = number;
                // Records the call, makes number the current page and returns that page's rows;
                // past the last row the page is empty.
                return Enumerable.Range(1, Count).Skip((number - 1) * size).Take(size).Select(n => (object)new Row { Number = n }).ToArray();
            }

            public void Init() { Calls.Add("Init"); }
            public object[] GetStartPage() { return Page("Start", 1); }
            public object[] GetNextPage() { return Page("Next", page + 1); }
            public object[] GetPrevPage() { return Page("Prev", page - 1); }
            public object[] GetLastPage() { return Page("Last", PagesNo); }
            /// <summary>
            /// Changing the size returns to page 1.
            /// </summary>
            public object[] UpdatePageRecords(int pageRecords) { size = pageRecords; return Page("Size", 1); }
            public object[] RefreshCurrentPage() { return Page("Refresh", page); }
        }

        private static string Shown(PagingControl pager)
        {
            // Joining Items uses Row.ToString, so a page reads as its row numbers.
            return pager.PageText + ": " + string.Join(",", pager.Items);
        }

        [Fact]
        public void MovesPageByPageAndNoFurtherThanTheEnds()
        {
            Pages pages = new Pages { Count = 5 };
            PagingControl pager = new PagingControl();
            pager.Init(pages);
            // Init makes the control call Init and then Start.
            Assert.Equal("Page 1 of 3: 1,2", Shown(pager));
            pager.MovePrevious();
            pager.MoveNext();
            Assert.Equal("Page 2 of 3: 3,4", Shown(pager));
            pager.MoveLast();
            pager.MoveNext();
            Assert.Equal("Page 3 of 3: 5", Shown(pager));
            pager.MovePrevious();
            pager.RefreshPage();
            Assert.Equal("Page 2 of 3: 3,4", Shown(pager));
            pager.ChangePageSize(0);
            pager.ChangePageSize(3);
            Assert.Equal("Page 1 of 2: 1,2,3", Shown(pager));
            pager.MoveFirst();
            // The log shows no call for MovePrevious on page 1, for MoveNext on the last page or
            // for a page size of 0, and that RefreshPage calls Init before Refresh.
            Assert.Equal("Init Start Next Last Prev Init Refresh Size Start Start", string.Join(" ", pages.Calls));
        }

        [Fact]
        public void AnEmptyPageMovesNowhereAndRefreshesFromTheStart()
        {
            Pages pages = new Pages();
            PagingControl pager = new PagingControl();
            pager.Init(pages);
            // With no rows there are no pages, so none of these moves reaches the source.
            pager.MoveNext();
            pager.MovePrevious();
            pager.MoveLast();
            Assert.Equal("Page 0 of 0: ", Shown(pager));
            pages.Count = 3;
            // On zero pages RefreshPage calls Init and Start instead of Refresh, so it picks up
            // the three new rows: two pages at size 2.
            pager.RefreshPage();
            Assert.Equal("Page 1 of 2: 1,2", Shown(pager));
            Assert.Equal("Init Start Init Start", string.Join(" ", pages.Calls));
        }

        [Fact]
        public void TheGridShowsTheRowsOfPlainObjectPages()
        {
            using (Form form = new Form())
            {
                PagingControl pager = new PagingControl();
                form.Controls.Add(pager);
                // The form is shown before Init so the grid is bound while on screen.
                form.Show();
                pager.Init(new Pages { Count = 3 });
                DataGridView grid = pager.Controls.OfType<DataGridView>().Single();
                // Plain object[] pages still get typed columns, taken from the rows' runtime type
                // Row.
                Assert.Equal("Number", grid.Columns.Cast<DataGridViewColumn>().Single().DataPropertyName);
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }
    }
}
