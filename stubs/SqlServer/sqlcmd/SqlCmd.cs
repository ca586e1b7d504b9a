// Stands in for SQL Server's command-line tool sqlcmd: "sqlcmd -d <database> -i <script file>" runs the script
// through the SQL Server stand-in's connection to that database; only those two options.
using System;
using System.Data.Common;
using System.IO;

namespace SqlServerStandIn
{
    internal static class SqlCmd
    {
        private static int Main(string[] args)
        {
            string database = null;
            string input = null;
            // Exactly four arguments only, unlike sqlcmd, which takes many more options.
            for (int i = 0; args.Length == 4 && i < args.Length; i += 2)
            {
                if (args[i] == "-d")
                {
                    database = args[i + 1];
                }
                else if (args[i] == "-i")
                {
                    input = args[i + 1];
                }
            }
            if (database == null || input == null)
            {
                Console.Error.WriteLine("usage: sqlcmd.exe -d <database> -i <script file>");
                return 1;
            }
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Database"] = database;
                using (SqlServerConnection cn = new SqlServerConnection(builder.ConnectionString))
                using (DbCommand cmd = cn.CreateCommand())
                {
                    // Runs the file as one command; sqlcmd splits it at GO lines.
                    cmd.CommandText = File.ReadAllText(input);
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("sqlcmd: " + input + ": " + e.Message);
                return 1;
            }
        }
    }
}
