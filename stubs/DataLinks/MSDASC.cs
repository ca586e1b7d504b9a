// Stand-in for MSDASC (the OLE DB Data Link dialog, Windows COM), which can't be had here:
// PromptEdit shows a small dialog to edit the connection's connection string.
using System.Drawing;
using System.Windows.Forms;

namespace MSDASC
{
    public class DataLinks
    {
        /// <summary>
        /// Lets the user edit the ADODB.Connection's connection string; true when accepted.
        /// </summary>
        public bool PromptEdit(ref object pADOConnection)
        {
            ADODB.Connection connection = (ADODB.Connection)pADOConnection;
            using (Form dialog = new Form())
            {
                // Only a raw text box here; the real Data Link dialog edits it through provider
                // and connection tabs.
                TextBox text = new TextBox();
                Button ok = new Button();
                Button cancel = new Button();

                dialog.Text = "Data Link Properties";
                dialog.Name = "DataLinks";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ClientSize = new Size(460, 70);
                text.Name = "ConnectionString";
                text.SetBounds(10, 10, 440, 20);
                text.Text = connection.ConnectionString;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(290, 40, 75, 23);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(375, 40, 75, 23);
                dialog.Controls.AddRange(new Control[] { text, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                connection.ConnectionString = text.Text;
                return true;
            }
        }
    }
}
