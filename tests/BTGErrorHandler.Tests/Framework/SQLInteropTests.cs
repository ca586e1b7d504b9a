/*
 * Drives SQLInterop.GetSqlConnection, which opens a Data Link dialog, and answers that dialog from
 * a Windows Forms timer. Answer has to be called before GetSqlConnection, because the timer's
 * ticks are handled only while that call runs the dialog's message loop.
 */
using System.Linq;
using System.Windows.Forms;
using BririMex.FrameWork.InterOP;
using Xunit;

namespace BTGErrorHandler.Tests.Framework
{
    public class SQLInteropTests
    {
        /// <summary>
        /// Answers the Data Link dialog when it opens: types the connection string and presses OK or Cancel.
        /// </summary>
        private static void Answer(string connectionString, bool accept)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The timer polls every 100 ms for an open form named DataLinks and returns until
                // one appears.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "DataLinks");
                if (dialog == null)
                {
                    return;
                }
                // Stopping the timer first means the answer is given once; setting DialogResult
                // closes the modal dialog.
                timer.Stop();
                dialog.Controls["ConnectionString"].Text = connectionString;
                dialog.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
            };
            timer.Start();
        }

        [Fact]
        public void GetSqlConnectionReturnsTheEditedConnectionString()
        {
            Answer("Provider=SQLOLEDB.1;Data Source=db1;Initial Catalog=Errors;User ID=sa;Password=x", true);
            // The Provider part of the typed string is dropped, and the rest comes back as typed.
            Assert.Equal("Data Source=db1;Initial Catalog=Errors;User ID=sa;Password=x", SQLInterop.GetSqlConnection("Data Source=old"));
        }

        [Fact]
        public void GetSqlConnectionKeepsTheStringWhenTheDialogIsCancelled()
        {
            Answer("Data Source=other", false);
            // On Cancel, the string that was passed in comes back unchanged.
            Assert.Equal("Data Source=old", SQLInterop.GetSqlConnection("Data Source=old"));
        }
    }
}
