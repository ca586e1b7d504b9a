// Stands in for SQL Server's T-SQL engine: runs GO-separated batches, CREATE PROCEDURE / EXEC and the T-SQL the
// project uses (TOP, isnull, getdate, newid, dateadd, [dbo]., N'..', FOR XML EXPLICIT / AUTO) by translating them to SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    internal static class TSql
    {
        internal const string ProceduresTableDdl = "CREATE TABLE IF NOT EXISTS __StandIn_Procedures (Name TEXT PRIMARY KEY COLLATE NOCASE, Definition TEXT NOT NULL);";
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss.fff";
        private const string SqliteDateFormat = "'%Y-%m-%dT%H:%M:%f'";
        /// <summary>
        /// Random hex in the 8-4-4-4-12 groups of a GUID, upper case like Canonical's text. Unlike
        /// NEWID, the version and variant digits are random too.
        /// </summary>
        private const string NewId = "upper(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))";
        private static readonly object Default = new object();
        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        private static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "years" }, { "yy", "years" }, { "yyyy", "years" }, { "month", "months" }, { "mm", "months" }, { "m", "months" },
            { "day", "days" }, { "dd", "days" }, { "d", "days" }, { "hour", "hours" }, { "hh", "hours" },
            { "minute", "minutes" }, { "mi", "minutes" }, { "n", "minutes" }, { "second", "seconds" }, { "ss", "seconds" }, { "s", "seconds" },
        };

        internal sealed class Result
        {
            public readonly DataSet Results = new DataSet();
            public int RecordsAffected = -1;
        }

        private enum Kind { Space, Word, Quoted, Str, Num, Var, Sym }

        private sealed class Tok
        {
            public readonly Kind Kind;
            public readonly string Text;

            public Tok(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public bool Is(string word)
            {
                return (Kind == Kind.Word || Kind == Kind.Sym) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }

            public override string ToString()
            {
                return Text;
            }
        }

        private sealed class Parameter
        {
            public string Name;
            public string Type;
            public object DefaultValue = Default;
        }

        public static Result Execute(SqliteConnection cn, string text, CommandType type, DbParameterCollection parameters)
        {
            Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DbParameter p in parameters)
            {
                string name = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                vars[name] = Canonical(p.Value);
            }
            Result result = new Result();
            if (type == CommandType.StoredProcedure)
            {
                // Command parameters are passed as named arguments, and their Direction is
                // ignored, so output parameters and the return value are never set.
                RunProcedure(cn, Unquote(Significant(StripSchema(Tokenize(text)))[0].Text), new List<object>(), vars, result);
                return result;
            }
            if (type != CommandType.Text)
            {
                throw new NotSupportedException("CommandType " + type);
            }
            // GO is a separator of client tools and is refused by SQL Server itself. Here a line
            // holding only GO splits the text into batches that run in turn.
            foreach (string batch in GoLine.Split(text))
            {
                List<Tok> toks = StripSchema(Tokenize(batch));
                List<Tok> sig = Significant(toks);
                if (sig.Count >= 2 && sig[0].Is("create") && (sig[1].Is("procedure") || sig[1].Is("proc")))
                {
                    // The batch is stored as text and parsed only at EXEC, so a syntax error in
                    // the body appears when the procedure runs, where SQL Server reports it at
                    // CREATE. The name clash check covers other procedures only, not tables.
                    StoreProcedure(cn, sig[2].Kind == Kind.Quoted ? Unquote(sig[2].Text) : sig[2].Text, batch);
                }
                else
                {
                    RunStatements(cn, toks, vars, result);
                }
            }
            return result;
        }

        #region Tokens
        private static List<Tok> Tokenize(string s)
        {
            List<Tok> list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                char next = i + 1 < s.Length ? s[i + 1] : '\0';
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && next == '-')
                {
                    i = s.IndexOf('\n', i);
                    i = i < 0 ? s.Length : i;
                    list.Add(new Tok(Kind.Space, " "));
                }
                else if (c == '/' && next == '*')
                {
                    i = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = i < 0 ? s.Length : i + 2;
                    list.Add(new Tok(Kind.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && next == '\''))
                {
                    // N'..' is a plain string for SQLite
                    start = i = c == '\'' ? i : i + 1;
                    for (i++; i < s.Length; i++)
                    {
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'') i++;
                            else break;
                        }
                    }
                    i = Math.Min(i + 1, s.Length);
                    list.Add(new Tok(Kind.Str, s.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"')
                {
                    i = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = i < 0 ? s.Length : i + 1;
                    list.Add(new Tok(Kind.Quoted, s.Substring(start, i - start)));
                }
                else if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0); i++) ;
                    list.Add(new Tok(c == '@' ? Kind.Var : Kind.Word, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    for (i++; i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'); i++) ;
                    list.Add(new Tok(Kind.Num, s.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    list.Add(new Tok(Kind.Sym, c.ToString()));
                }
            }
            return list;
        }

        private static List<Tok> Significant(List<Tok> toks)
        {
            return toks.FindAll(t => t.Kind != Kind.Space);
        }

        private static int NextSig(List<Tok> toks, int i)
        {
            for (i++; i < toks.Count; i++)
            {
                if (toks[i].Kind != Kind.Space) return i;
            }
            return -1;
        }

        /// <summary>
        /// Index of the ')' closing the '(' at open.
        /// </summary>
        private static int Closing(List<Tok> toks, int open)
        {
            int depth = 0;
            for (int i = open; i < toks.Count; i++)
            {
                if (toks[i].Is("(")) depth++;
                else if (toks[i].Is(")") && --depth == 0) return i;
            }
            throw new SqlServerException("Incorrect syntax near '('.");
        }

        private static string Join(List<Tok> toks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Tok t in toks)
            {
                sb.Append(t.Text);
            }
            return sb.ToString();
        }

        private static string Unquote(string name)
        {
            return name.Length > 1 && (name[0] == '[' || name[0] == '"') ? name.Substring(1, name.Length - 2) : name;
        }

        /// <summary>
        /// [dbo].X and dbo.X are X: SQLite has no schemas.
        /// </summary>
        private static List<Tok> StripSchema(List<Tok> toks)
        {
            List<Tok> list = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                if ((toks[i].Is("dbo") || toks[i].Text.Equals("[dbo]", StringComparison.OrdinalIgnoreCase)) && i + 1 < toks.Count && toks[i + 1].Is("."))
                {
                    i++;
                    continue;
                }
                list.Add(toks[i]);
            }
            return list;
        }
        #endregion

        #region Statements
        private static void RunStatements(SqliteConnection cn, List<Tok> toks, Dictionary<string, object> vars, Result result)
        {
            int start = 0;
            for (int i = 0; i <= toks.Count; i++)
            {
                if (i == toks.Count || toks[i].Is(";"))
                {
                    List<Tok> statement = toks.GetRange(start, i - start);
                    if (Significant(statement).Count > 0)
                    {
                        RunStatement(cn, statement, vars, result);
                    }
                    start = i + 1;
                }
            }
        }

        private static void RunStatement(SqliteConnection cn, List<Tok> toks, Dictionary<string, object> vars, Result result)
        {
            List<Tok> sig = Significant(toks);
            if (sig[0].Is("exec") || sig[0].Is("execute"))
            {
                RunExec(cn, sig, vars, result);
                return;
            }
            string forXml = null;
            string element = null;
            List<Tok> sql = Translate(toks, ref forXml, ref element);
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = Join(sql);
                foreach (Tok t in toks)
                {
                    if (t.Kind != Kind.Var || cmd.Parameters.Contains(t.Text)) continue;
                    object value;
                    if (!vars.TryGetValue(t.Text, out value))
                    {
                        throw new SqlServerException(string.Format("Must declare the scalar variable \"{0}\".", t.Text));
                    }
                    cmd.Parameters.Add(new SqliteParameter(t.Text, value));
                }
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        if (sig[0].Is("insert") || sig[0].Is("update") || sig[0].Is("delete"))
                        {
                            result.RecordsAffected = Math.Max(result.RecordsAffected, 0) + reader.RecordsAffected;
                        }
                        return;
                    }
                    DataTable table = Load(reader);
                    result.Results.Tables.Add(forXml == null ? table : ForXml(table, forXml, element));
                }
            }
        }

        /// <summary>
        /// SQL Server's types by the declared column types; other integers are int as SQL Server's count(*) is.
        /// </summary>
        private static DataTable Load(SqliteDataReader reader)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            DataTable table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = string.IsNullOrEmpty(reader.GetDataTypeName(i)) ? null : reader.GetFieldType(i);
                foreach (object[] row in rows)
                {
                    if (type == null && row[i] != DBNull.Value) type = row[i].GetType();
                }
                if (type == typeof(long) && string.IsNullOrEmpty(reader.GetDataTypeName(i))
                    && rows.TrueForAll(r => r[i] == DBNull.Value || ((long)r[i] >= int.MinValue && (long)r[i] <= int.MaxValue)))
                {
                    type = typeof(int);
                }
                string name = reader.GetName(i);
                // SQL Server returns duplicate column names as they are, but a DataTable cannot
                // hold them. A repeated name therefore gets '_' and its position appended: a
                // second Id column at position 3 becomes Id_3.
                table.Columns.Add(table.Columns.Contains(name) ? name + "_" + i : name, type ?? typeof(object));
            }
            foreach (object[] row in rows)
            {
                for (int i = 0; i < row.Length; i++)
                {
                    if (row[i] != DBNull.Value && row[i].GetType() != table.Columns[i].DataType)
                    {
                        row[i] = Convert.ChangeType(row[i], table.Columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// One row, one column: the rows as XML (NULL when there are none), as FOR XML ..., TYPE gives it.
        /// </summary>
        private static DataTable ForXml(DataTable table, string mode, string element)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                foreach (DataRow row in table.Rows)
                {
                    // AUTO makes every column an attribute of one element per row, named after the
                    // first top-level FROM table or its alias. SQL Server's AUTO would nest the
                    // columns of joined tables in child elements.
                    bool auto = mode == "auto";
                    if (!auto && (table.Columns.Count < 2 || !table.Columns[0].ColumnName.Equals("Tag", StringComparison.OrdinalIgnoreCase)
                        || !table.Columns[1].ColumnName.Equals("Parent", StringComparison.OrdinalIgnoreCase)))
                    {
                        throw new SqlServerException("FOR XML EXPLICIT requires the first column to hold positive integers that represent XML tag IDs.");
                    }
                    if (!auto && row[1] != DBNull.Value)
                    {
                        throw new NotSupportedException("FOR XML EXPLICIT with nested tags");
                    }
                    string tag = auto ? null : Text(row[0]);
                    bool started = false;
                    for (int i = auto ? 0 : 2; i < table.Columns.Count; i++)
                    {
                        string[] parts = table.Columns[i].ColumnName.Split('!');
                        if (!auto && (parts.Length != 3 || parts[1] != tag)) continue;
                        if (!started)
                        {
                            writer.WriteStartElement(XmlConvert.EncodeLocalName(auto ? element : parts[0]));
                            started = true;
                        }
                        if (row[i] != DBNull.Value)
                        {
                            writer.WriteAttributeString(XmlConvert.EncodeLocalName(auto ? table.Columns[i].ColumnName : parts[2]), Text(row[i]));
                        }
                    }
                    if (started) writer.WriteEndElement();
                }
            }
            DataTable xml = new DataTable();
            xml.Columns.Add("XML_F52E2B61-18A1-11d1-B105-00805F49916B", typeof(string));
            // The whole fragment is one value in one row, where SQL Server sends a long FOR XML
            // result without TYPE split over several rows.
            xml.Rows.Add(table.Rows.Count == 0 ? (object)DBNull.Value : sb.ToString());
            return xml;
        }

        /// <summary>
        /// A value as SQL Server writes it in XML.
        /// </summary>
        private static string Text(object value)
        {
            object canonical = Canonical(value);
            return canonical is IFormattable ? ((IFormattable)canonical).ToString(null, CultureInfo.InvariantCulture) : canonical.ToString();
        }

        /// <summary>
        /// The stored form of a value: uniqueidentifier as upper-case text, datetime as ISO text, bit as 1/0.
        /// </summary>
        private static object Canonical(object value)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            if (value is Guid) return ((Guid)value).ToString("D").ToUpperInvariant();
            // Milliseconds are kept exactly, where SQL Server's datetime rounds them to steps of
            // .000, .003 or .007 seconds.
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is Enum) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// A value converted to a declared parameter type, as SQL Server converts it.
        /// </summary>
        private static object Coerce(object value, string type)
        {
            value = Canonical(value);
            if (value == DBNull.Value) return value;
            type = type.ToLowerInvariant();
            try
            {
                if (type == "uniqueidentifier") return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture)).ToString("D").ToUpperInvariant();
                if (type.StartsWith("datetime")) return Canonical(DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                if (type == "bit")
                {
                    string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                    return s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase) ? 0L : s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : Convert.ToDouble(s, CultureInfo.InvariantCulture) != 0 ? 1L : 0L;
                }
                if (type.EndsWith("int")) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                // No length is applied: a value longer than the parameter's declared size is kept
                // whole. SQL Server cuts it to that size, so 'abcdefg' passed to nvarchar(5) would
                // arrive there as 'abcde'.
                if (type.Contains("char") || type.Contains("text")) return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                throw new SqlServerException(string.Format("Conversion failed when converting the value '{0}' to data type {1}.", value, type));
            }
            return value;
        }
        #endregion

        #region Translation
        private static readonly string[] NotAlias = { "where", "order", "group", "having", "join", "inner", "left", "right", "cross", "on", "union", "with" };
        private static readonly string[] TextTypes = { "char", "nchar", "varchar", "nvarchar", "text", "ntext", "uniqueidentifier" };

        /// <summary>
        /// T-SQL statement to SQLite; FOR XML is taken off and reported in forXml (explicit/auto) and element (AUTO's table).
        /// </summary>
        private static List<Tok> Translate(List<Tok> source, ref string forXml, ref string element)
        {
            List<Tok> toks = new List<Tok>(source);
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Is("(")) depth++;
                else if (toks[i].Is(")")) depth--;
                else if (depth == 0 && toks[i].Is("from") && element == null)
                {
                    int n = NextSig(toks, i);
                    int a = NextSig(toks, n);
                    element = Unquote(toks[n].Text);
                    if (a > 0 && toks[a].Is("as")) a = NextSig(toks, a);
                    if (a > 0 && (toks[a].Kind == Kind.Quoted || (toks[a].Kind == Kind.Word && Array.IndexOf(NotAlias, toks[a].Text.ToLowerInvariant()) < 0)))
                    {
                        element = Unquote(toks[a].Text);
                    }
                }
                else if (depth == 0 && toks[i].Is("for") && NextSig(toks, i) > 0 && toks[NextSig(toks, i)].Is("xml"))
                {
                    forXml = toks[NextSig(toks, NextSig(toks, i))].Text.ToLowerInvariant();
                    if (forXml != "explicit" && forXml != "auto")
                    {
                        throw new NotSupportedException("FOR XML " + forXml);
                    }
                    // Everything after the mode, such as TYPE, ROOT or ELEMENTS, is dropped
                    // unread.
                    toks.RemoveRange(i, toks.Count - i);
                }
            }
            // functions, innermost first
            for (int i = toks.Count - 1; i >= 0; i--)
            {
                int open = NextSig(toks, i);
                if (toks[i].Kind != Kind.Word || open < 0 || !toks[open].Is("(")) continue;
                string name = toks[i].Text.ToLowerInvariant();
                if (name == "isnull")
                {
                    toks[i] = new Tok(Kind.Word, "ifnull");
                }
                else if (name == "getdate" || name == "newid")
                {
                    toks.RemoveRange(i, Closing(toks, open) - i + 1);
                    toks.Insert(i, new Tok(Kind.Sym, name == "newid" ? NewId : "strftime(" + SqliteDateFormat + ", 'now', 'localtime')"));
                }
                else if (name == "dateadd")
                {
                    int close = Closing(toks, open);
                    List<string> args = Arguments(toks, open, close);
                    string unit;
                    if (args.Count != 3 || !DateParts.TryGetValue(args[0].Trim(), out unit))
                    {
                        throw new NotSupportedException("dateadd(" + string.Join(",", args) + ")");
                    }
                    toks.RemoveRange(i, close - i + 1);
                    // The unit becomes an SQLite date modifier, which carries surplus days over.
                    // So dateadd(month, 1, '2001-01-31') gives March 3rd here, where SQL Server
                    // gives February 28th. Week, quarter and millisecond are not in DateParts and
                    // throw, though SQL Server accepts them.
                    toks.Insert(i, new Tok(Kind.Sym, string.Format("strftime({0}, {1}, ({2}) || ' {3}')", SqliteDateFormat, args[2], args[1], unit)));
                }
            }
            Top(toks);
            List<Tok> sig = Significant(toks);
            if (sig.Count > 1 && sig[0].Is("create") && sig[1].Is("table"))
            {
                CreateTable(toks);
            }
            return toks;
        }

        private static List<string> Arguments(List<Tok> toks, int open, int close)
        {
            List<string> args = new List<string>();
            int depth = 0;
            int start = open + 1;
            for (int i = open + 1; i <= close; i++)
            {
                if (toks[i].Is("(")) depth++;
                else if (toks[i].Is(")") && i < close) depth--;
                if (depth == 0 && (toks[i].Is(",") || i == close))
                {
                    args.Add(Join(toks.GetRange(start, i - start)));
                    start = i + 1;
                }
            }
            return args;
        }

        /// <summary>
        /// SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n at the end of that select.
        /// </summary>
        private static void Top(List<Tok> toks)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                if (!toks[i].Is("select")) continue;
                int top = NextSig(toks, i);
                if (top > 0 && (toks[top].Is("distinct") || toks[top].Is("all"))) top = NextSig(toks, top);
                // TOP n PERCENT and WITH TIES are not translated. The LIMIT goes before the ')'
                // closing the select, or at the statement's end, so select top 5 Name from T order
                // by Name becomes select Name from T order by Name LIMIT 5.
                if (top < 0 || !toks[top].Is("top")) continue;
                int n = NextSig(toks, top);
                int last = toks[n].Is("(") ? Closing(toks, n) : n;
                string limit = " LIMIT " + Join(toks.GetRange(n, last - n + 1)) + " ";
                toks.RemoveRange(top, last - top + 1);
                int depth = 0;
                int end = top;
                for (; end < toks.Count; end++)
                {
                    if (toks[end].Is("(")) depth++;
                    else if (toks[end].Is(")") && --depth < 0) break;
                }
                toks.Insert(end, new Tok(Kind.Sym, limit));
            }
        }

        /// <summary>
        /// Column types as SQLite takes them: (max) dropped, no CLUSTERED, text compared without case as SQL Server's default collation does.
        /// </summary>
        private static void CreateTable(List<Tok> toks)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Is("clustered") || toks[i].Is("nonclustered"))
                {
                    toks[i] = new Tok(Kind.Space, " ");
                }
                else if (toks[i].Kind == Kind.Word && Array.IndexOf(TextTypes, toks[i].Text.ToLowerInvariant()) >= 0)
                {
                    int open = NextSig(toks, i);
                    int last = i;
                    if (open > 0 && toks[open].Is("("))
                    {
                        last = Closing(toks, open);
                        if (toks[NextSig(toks, open)].Is("max"))
                        {
                            toks.RemoveRange(open, last - open + 1);
                            last = i;
                        }
                    }
                    // Lengths such as varchar(50) stay in the type, but SQLite does not enforce
                    // them. Values too long for the column are stored whole, where SQL Server
                    // would raise a truncation error.
                    toks.Insert(last + 1, new Tok(Kind.Space, " COLLATE NOCASE"));
                }
            }
        }
        #endregion

        #region Procedures
        private static void StoreProcedure(SqliteConnection cn, string name, string definition)
        {
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO __StandIn_Procedures (Name, Definition) VALUES (@name, @definition)";
                cmd.Parameters.Add(new SqliteParameter("@name", name));
                cmd.Parameters.Add(new SqliteParameter("@definition", definition));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqliteException)
                {
                    throw new SqlServerException(string.Format("There is already an object named '{0}' in the database.", name));
                }
            }
        }

        /// <summary>
        /// EXEC name value, ... | @param = value, ...
        /// </summary>
        private static void RunExec(SqliteConnection cn, List<Tok> sig, Dictionary<string, object> vars, Result result)
        {
            string name = Unquote(sig[1].Text);
            List<object> positional = new List<object>();
            Dictionary<string, object> named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < sig.Count; i++)
            {
                string param = null;
                if (sig[i].Kind == Kind.Var && i + 1 < sig.Count && sig[i + 1].Is("="))
                {
                    param = sig[i].Text;
                    i += 2;
                }
                else if (named.Count > 0)
                {
                    throw new SqlServerException("Must pass parameter number " + (positional.Count + named.Count + 1) + " and subsequent parameters as '@name = value'.");
                }
                object value = Literal(sig, ref i, vars);
                if (param == null) positional.Add(value);
                else named[param] = value;
                // OUTPUT is accepted and skipped, but no value is ever written back to the
                // variable, unlike SQL Server.
                if (i + 1 < sig.Count && (sig[i + 1].Is("output") || sig[i + 1].Is("out"))) i++;
                if (i + 1 < sig.Count && !sig[++i].Is(","))
                {
                    throw new SqlServerException("Incorrect syntax near '" + sig[i].Text + "'.");
                }
            }
            RunProcedure(cn, name, positional, named, result);
        }

        private static object Literal(List<Tok> sig, ref int i, Dictionary<string, object> vars)
        {
            Tok t = sig[i];
            object value;
            switch (t.Kind)
            {
                case Kind.Var:
                    if (!vars.TryGetValue(t.Text, out value))
                    {
                        throw new SqlServerException(string.Format("Must declare the scalar variable \"{0}\".", t.Text));
                    }
                    return value;
                case Kind.Str:
                    return t.Text.Substring(1, t.Text.Length - 2).Replace("''", "'");
                case Kind.Num:
                    return t.Text.Contains(".") ? (object)double.Parse(t.Text, CultureInfo.InvariantCulture) : long.Parse(t.Text, CultureInfo.InvariantCulture);
                case Kind.Sym:
                    if (t.Is("-") && i + 1 < sig.Count && sig[i + 1].Kind == Kind.Num)
                    {
                        i++;
                        object number = Literal(sig, ref i, vars);
                        return number is long ? (object)(-(long)number) : -(double)number;
                    }
                    break;
                case Kind.Word:
                    if (t.Is("null")) return DBNull.Value;
                    if (t.Is("default")) return Default;
                    break;
            }
            throw new SqlServerException("Incorrect syntax near '" + t.Text + "'.");
        }

        private static void RunProcedure(SqliteConnection cn, string name, List<object> positional, Dictionary<string, object> named, Result result)
        {
            string definition;
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT Definition FROM __StandIn_Procedures WHERE Name = @name";
                cmd.Parameters.Add(new SqliteParameter("@name", name));
                definition = cmd.ExecuteScalar() as string;
            }
            if (definition == null)
            {
                throw new SqlServerException(string.Format("Could not find stored procedure '{0}'.", name));
            }
            List<Tok> toks = StripSchema(Tokenize(definition));
            List<Parameter> parameters = new List<Parameter>();
            int i = NextSig(toks, NextSig(toks, NextSig(toks, -1)));
            for (i = NextSig(toks, i); i >= 0 && !toks[i].Is("as"); i = NextSig(toks, i))
            {
                if (toks[i].Kind != Kind.Var) continue;
                Parameter p = new Parameter();
                p.Name = toks[i].Text;
                i = NextSig(toks, i);
                p.Type = toks[i].Text;
                int next = NextSig(toks, i);
                if (toks[next].Is("(")) i = Closing(toks, next);
                next = NextSig(toks, i);
                if (toks[next].Is("="))
                {
                    i = NextSig(toks, next);
                    List<Tok> sig = Significant(toks.GetRange(i, toks.Count - i));
                    int k = 0;
                    p.DefaultValue = Literal(sig, ref k, new Dictionary<string, object>());
                    i = toks.IndexOf(sig[k], i);
                }
                parameters.Add(p);
            }
            if (i < 0)
            {
                throw new SqlServerException(string.Format("Incorrect syntax: procedure '{0}' has no AS.", name));
            }
            if (positional.Count > parameters.Count)
            {
                throw new SqlServerException(string.Format("Procedure or function {0} has too many arguments specified.", name));
            }
            Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k < parameters.Count; k++)
            {
                Parameter p = parameters[k];
                object value = named.ContainsKey(p.Name) ? named[p.Name] : k < positional.Count ? positional[k] : Default;
                if (value == Default) value = p.DefaultValue;
                if (value == Default)
                {
                    throw new SqlServerException(string.Format("Procedure or function '{0}' expects parameter '{1}', which was not supplied.", name, p.Name));
                }
                vars[p.Name] = Coerce(value, p.Type);
            }
            foreach (string param in named.Keys)
            {
                if (!vars.ContainsKey(param))
                {
                    throw new SqlServerException(string.Format("{0} is not a parameter for procedure {1}.", param, name));
                }
            }
            // The body runs as plain statements split at ';'. Control flow, DECLARE and SET of
            // variables, which T-SQL procedures allow, reach SQLite as written.
            RunStatements(cn, toks.GetRange(i + 1, toks.Count - i - 1), vars, result);
        }
        #endregion
    }
}
