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
		private readonly FlowLayoutPanel tools = new FlowLayoutPanel();
		private readonly Label pageLabel = new Label();
		private readonly NumericUpDown pageSize = new NumericUpDown();
		/// <summary>
		/// True while ShowPage sets the page size box, so that change does not call ChangePageSize
		/// and jump back to the first page.
		/// </summary>
		private bool showing;

		public PagingControl()
		{
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			pageLabel.AutoSize = true;
			pageLabel.Margin = new Padding(3, 8, 3, 0);
			// Page sizes run from 1 to 10000. A data source page size outside that range is shown
			// clamped.
			pageSize.Minimum = 1;
			pageSize.Maximum = 10000;
			pageSize.Width = 60;
			pageSize.ValueChanged += delegate
			{
				if (!showing)
				{
					ChangePageSize((int)pageSize.Value);
				}
			};
			tools.Dock = DockStyle.Bottom;
			tools.Height = 32;
			tools.WrapContents = false;
			AddButton("First", delegate { MoveFirst(); });
			AddButton("Previous", delegate { MovePrevious(); });
			tools.Controls.Add(pageLabel);
			AddButton("Next", delegate { MoveNext(); });
			AddButton("Last", delegate { MoveLast(); });
			AddButton("Refresh", delegate { RefreshPage(); });
			Label sizeLabel = new Label();
			sizeLabel.Text = "Page size";
			sizeLabel.AutoSize = true;
			sizeLabel.Margin = pageLabel.Margin;
			tools.Controls.Add(sizeLabel);
			tools.Controls.Add(pageSize);

			Controls.Add(grid);
			Controls.Add(tools);
		}

		private void AddButton(string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			button.Click += click;
			tools.Controls.Add(button);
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
			// Pages are numbered from 1. An empty page blocks moving, and items is empty until
			// Init sets a data source.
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
			// Skipped when there are no pages at all.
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
				// Init counts the records again before the page is read, so added or removed
				// records change the page count.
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
			// A null page is shown as empty.
			items = page ?? new object[0];
			// The rows are copied into an array of the first item's type, so the grid builds its
			// columns from that type's properties and not from object.
			Array rows = Array.CreateInstance(items.Length > 0 ? items[0].GetType() : items.GetType().GetElementType(), items.Length);
			Array.Copy(items, rows, items.Length);
			grid.DataSource = rows;
			showing = true;
			pageSize.Value = Math.Max(pageSize.Minimum, Math.Min(pageSize.Maximum, dataSource.PageRecords));
			showing = false;
			// An empty page reads "Page 0 of 0" or "Page 0 of 3", otherwise for example "Page 2 of
			// 5".
			pageLabel.Text = String.Format("Page {0} of {1}", items.Length > 0 ? dataSource.CurrentPage : 0, dataSource.PagesNo);
		}
	}
}
