/*
 * Shows the OLE DB Data Link dialog so a user can build or edit a SQL Server connection, then
 * strips the SQLOLEDB provider entry from the ADO connection string and, for SQL logins, appends
 * the password the dialog held. Both methods run the same steps: GetSqlConnection seeds the dialog
 * with a given string, while GetSqlServer starts from an empty one.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using ADODB;

namespace BririMex.FrameWork.InterOP
{
    public class SQLInterop
    {
        public static string GetSqlConnection(string connectionstring)
        {
            string result = connectionstring;

            MSDASC.DataLinks sl = new MSDASC.DataLinks();
            ADODB.Connection cn = new ADODB.Connection();

            cn.Provider = "SQLOLEDB.1";
            // Persist Security Info is set true so the edited connection string keeps the password
            // rather than dropping it.
            Property prop = cn.Properties["Persist Security Info"];
            prop.Value = true;
            cn.ConnectionString = connectionstring;

            object pvarObjAsAdo = cn;

            // PromptEdit returns false when the user cancels, so the incoming string is kept and
            // only the cleanup below applies.
            if (sl.PromptEdit(ref pvarObjAsAdo))
            {
                result = cn.ConnectionString;
            }

            // These replacements only match an entry followed by a semicolon, so
            // "Provider=SQLOLEDB.1;Data Source=x" becomes "Data Source=x".
            result = result.Replace("Provider=SQLOLEDB.1;", string.Empty);
            result = result.Replace("Provider=SQLOLEDB;", string.Empty);

            // The password is appended only when there is no Windows-auth marker, no password key
            // and a non-null Password property. Contains is case-sensitive, so "password=" would
            // not count as a match.
            if (!result.Contains("Integrated Security=SSPI") && !result.Contains("Trusted_Connection=True") && !result.Contains("Password=") && !result.Contains("Pwd=") && cn.Properties["Password"] != null && cn.Properties["Password"].Value != null)
            {
                result = result + ";Password=" + cn.Properties["Password"].Value.ToString();
            }

            return result;
        }

        public static string GetSqlServer()
        {
            string result = string.Empty;

            MSDASC.DataLinks sl = new MSDASC.DataLinks();
            ADODB.Connection cn = new ADODB.Connection();

            cn.Provider = "SQLOLEDB.1";
            Property prop = cn.Properties["Persist Security Info"];
            prop.Value = true;
            cn.ConnectionString = result;

            object pvarObjAsAdo = cn;

            // If the user cancels, the empty starting value is what gets cleaned up and returned.
            if (sl.PromptEdit(ref pvarObjAsAdo))
            {
                result = cn.ConnectionString;
            }

            result = result.Replace("Provider=SQLOLEDB.1;", string.Empty);
            result = result.Replace("Provider=SQLOLEDB;", string.Empty);

            if (!result.Contains("Integrated Security=SSPI") && !result.Contains("Trusted_Connection=True") && !result.Contains("Password=") && !result.Contains("Pwd=") && cn.Properties["Password"] != null && cn.Properties["Password"].Value != null)
            {
                result = result + ";Password=" + cn.Properties["Password"].Value.ToString();
            }

            return result;
        }
    }
}
