using System;
using System.Windows.Forms;

using BririMex.DeskTop.UIControls;

namespace Admin.UIControls
{
    /// <summary>
    /// A paged list with a row of buttons above it; reloads from the first page when shown.
    /// </summary>
    public abstract class ucPagedList : UserControl
    {
        protected readonly PagingControl pager = new PagingControl();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        /// <summary>
        /// The pager is added before the button row, so the top-docked buttons take their strip
        /// first and the filled pager gets the rest.
        /// </summary>
        protected ucPagedList()
        {
            pager.Name = "pager";
            pager.Dock = DockStyle.Fill;
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            Controls.Add(pager);
            Controls.Add(buttons);
        }

        /// <summary>
        /// A new data source of the list's pages.
        /// </summary>
        protected abstract IPagingDataSource NewDataSource();

        /// <summary>
        /// The id the controller knows the item by.
        /// </summary>
        protected abstract string IdOf(object item);

        protected void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            buttons.Controls.Add(button);
        }

        protected void Reload()
        {
            pager.Init(NewDataSource());
        }

        /// <summary>
        /// Does nothing when no row is selected. Afterwards the page is read again, so the row
        /// shows its new state or drops out.
        /// </summary>
        protected void WithSelected(Action<string> action)
        {
            if (pager.SelectedItem != null)
            {
                action(IdOf(pager.SelectedItem));
                pager.RefreshPage();
            }
        }

        /// <summary>
        /// Each time the control is shown it starts over with a new data source at the first page.
        /// Design mode is skipped, so the designer never reads data.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !DesignMode)
            {
                Reload();
            }
        }
    }
}
