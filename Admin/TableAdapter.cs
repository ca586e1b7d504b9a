/*
 * Loads the rows of one fixed select text into a caller's table, using the provider factory that
 * SqlHelper exposes. The connection and the single command are made lazily on first use and then
 * reused. So each adapter instance keeps one connection and one command for its whole life.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using BririMex.FrameWork.SQLData;

namespace Admin
{
    /// <summary>
    /// Fills a table with its select command, through the provider SqlHelper uses.
    /// </summary>
    public class TableAdapter : Component
    {
        private readonly string selectText;
        private DbConnection connection;
        private DbCommand[] commandCollection;
        private bool clearBeforeFill = true;

        protected TableAdapter(string selectText)
        {
            this.selectText = selectText;
        }

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }

        public DbConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = SqlHelper.Factory.CreateConnection();
                }
                return connection;
            }
        }

        public DbCommand[] CommandCollection
        {
            get
            {
                if (commandCollection == null)
                {
                    // Built once over Connection, so the command belongs to this adapter's
                    // connection. Later reads return the same one-element array, and Fill uses
                    // that element.
                    DbCommand command = Connection.CreateCommand();
                    command.CommandType = CommandType.Text;
                    command.CommandText = selectText;
                    commandCollection = new DbCommand[] { command };
                }
                return commandCollection;
            }
        }

        public int Fill(DataTable dataTable)
        {
            DbDataAdapter adapter = SqlHelper.Factory.CreateDataAdapter();
            adapter.SelectCommand = CommandCollection[0];
            // With ClearBeforeFill true, which is the default, existing rows are removed first, so
            // repeated fills replace rows instead of appending them. adapter.Fill returns the
            // number of rows added.
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            return adapter.Fill(dataTable);
        }
    }
}
