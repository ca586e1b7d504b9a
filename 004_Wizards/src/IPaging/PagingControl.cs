using System;
using System.Windows.Forms;

namespace BririMex.DeskTop.UIControls
{
	/// <summary>
	/// Grid that shows the pages of an IPagingDataSource, with first, previous, next, last,
	/// refresh and page size. The data source keeps the current page: the control never sets it.
	/// </summary>
	public class PagingControl : UserControl
	{
		private IPagingDataSource dataSource;
		private object[] items = new object[0];
		private readonly DataGridView grid = new DataGridView();
		private readonly ToolStrip tools = new ToolStrip();
		private readonly ToolStripLabel pageLabel = new ToolStripLabel();
		private readonly ToolStripTextBox pageSize = new ToolStripTextBox();

		public PagingControl()
		{
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			pageSize.ToolTipText = "Page size (Enter applies it)";
			pageSize.Size = new System.Drawing.Size(40, 25);
			pageSize.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				int size;
				if (e.KeyCode == Keys.Enter && int.TryParse(pageSize.Text, out size))
				{
					ChangePageSize(size);
				}
			};
			tools.Dock = DockStyle.Bottom;
			tools.Items.Add("First", null, delegate { MoveFirst(); });
			tools.Items.Add("Previous", null, delegate { MovePrevious(); });
			tools.Items.Add(pageLabel);
			tools.Items.Add("Next", null, delegate { MoveNext(); });
			tools.Items.Add("Last", null, delegate { MoveLast(); });
			tools.Items.Add("Refresh", null, delegate { RefreshPage(); });
			tools.Items.Add(new ToolStripLabel("Page size"));
			tools.Items.Add(pageSize);

			Controls.Add(grid);
			Controls.Add(tools);
		}

		/// <summary>
		/// the rows of the page shown
		/// </summary>
		public object[] Items
		{
			get { return items; }
		}

		/// <summary>
		/// the row selected in the grid, null when none
		/// </summary>
		public object SelectedItem
		{
			get { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem; }
		}

		public string PageText
		{
			get { return pageLabel.Text; }
		}

		public void Init(IPagingDataSource source)
		{
			dataSource = source;
			dataSource.Init();
			ShowPage(dataSource.GetStartPage());
		}

		public void MoveFirst()
		{
			if (dataSource != null)
			{
				ShowPage(dataSource.GetStartPage());
			}
		}

		public void MovePrevious()
		{
			if (items.Length > 0 && dataSource.CurrentPage > 1)
			{
				ShowPage(dataSource.GetPrevPage());
			}
		}

		public void MoveNext()
		{
			if (items.Length > 0 && dataSource.CurrentPage < dataSource.PagesNo)
			{
				ShowPage(dataSource.GetNextPage());
			}
		}

		public void MoveLast()
		{
			if (dataSource != null && dataSource.PagesNo > 0)
			{
				ShowPage(dataSource.GetLastPage());
			}
		}

		/// <summary>
		/// counts the records again and reads the page shown again (the first page when it was empty)
		/// </summary>
		public void RefreshPage()
		{
			if (dataSource != null)
			{
				dataSource.Init();
				ShowPage(items.Length > 0 ? dataSource.RefreshCurrentPage() : dataSource.GetStartPage());
			}
		}

		/// <summary>
		/// sets the page size and goes back to the first page
		/// </summary>
		public void ChangePageSize(int size)
		{
			if (dataSource != null && size > 0)
			{
				dataSource.UpdatePageRecords(size);
				ShowPage(dataSource.GetStartPage());
			}
		}

		private void ShowPage(object[] page)
		{
			items = page ?? new object[0];
			grid.DataSource = items;
			pageSize.Text = dataSource.PageRecords.ToString();
			pageLabel.Text = String.Format("Page {0} of {1}", items.Length > 0 ? dataSource.CurrentPage : 0, dataSource.PagesNo);
		}
	}
}
