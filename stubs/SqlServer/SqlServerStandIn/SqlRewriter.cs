// Stand-in for SQL Server: splits T-SQL text into statements and rewrites the T-SQL idioms the project uses into SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A token of statement text: w word, s string literal, q quoted name, n number, p punctuation, ' ' space or comment.</summary>
    internal sealed class Tok
    {
        public char Kind;
        public string Text;
        public Tok(char kind, string text) { Kind = kind; Text = text; }
        /// <summary>The name a word or quoted name stands for, without its quotes.</summary>
        public string Name { get { return Kind == 'q' ? Text.Substring(1, Text.Length - 2) : Text; } }
        public bool Is(string word) { return (Kind == 'w' || Kind == 'p') && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public override string ToString() { return Text; }
    }

    internal static class SqlRewriter
    {
        /// <summary>
        /// SERVERPROPERTY gives this name whatever property is asked for, while SQL Server answers
        /// the property named in its argument.
        /// </summary>
        public const string Collation = "SQL_Latin1_General_CP1_CI_AS";

        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(sql[i])) i++; list.Add(new Tok(' ', sql.Substring(start, i - start))); }
                else if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; list.Add(new Tok(' ', " ")); }
                else if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; list.Add(new Tok(' ', " ")); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    // N'...' is written without the N: SQLite strings are Unicode already.
                    if (c != '\'') { i++; start = i; }
                    i++;
                    while (i < n) { if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
                    list.Add(new Tok('s', sql.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    // The first closing bracket ends the name, so a doubled ]] is not read as one
                    // literal ], as SQL Server reads it.
                    int e = sql.IndexOf(close, i + 1);
                    i = e < 0 ? n : e + 1;
                    list.Add(new Tok('q', sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    list.Add(new Tok('n', sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    list.Add(new Tok('w', sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    if (i < n && ((c == '<' && (sql[i] == '>' || sql[i] == '=')) || (c == '>' && sql[i] == '=') || (c == '!' && sql[i] == '=') || (c == '|' && sql[i] == '|'))) i++;
                    list.Add(new Tok('p', sql.Substring(start, i - start)));
                }
            }
            return list;
        }

        /// <summary>Splits a script into statements: at GO lines, at semicolons, and after a USE statement.</summary>
        public static List<List<Tok>> Split(string sql)
        {
            var result = new List<List<Tok>>();
            var batch = new StringBuilder();
            foreach (string line in (sql + "\n").Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { SplitBatch(batch.ToString(), result); batch.Clear(); }
                else batch.Append(line).Append('\n');
            }
            SplitBatch(batch.ToString(), result);
            return result;
        }

        static void SplitBatch(string sql, List<List<Tok>> result)
        {
            var current = new List<Tok>();
            int depth = 0;
            foreach (Tok t in Tokenize(sql))
            {
                if (t.Text == "(" && t.Kind == 'p') depth++;
                if (t.Text == ")" && t.Kind == 'p') depth--;
                if (depth == 0 && t.Kind == 'p' && t.Text == ";") { Add(current, result); current = new List<Tok>(); continue; }
                current.Add(t);
                // USE <name> ends its own statement.
                var sig = current.Where(x => x.Kind != ' ').ToList();
                if (sig.Count == 2 && sig[0].Is("use") && t.Kind != ' ') { Add(current, result); current = new List<Tok>(); }
            }
            Add(current, result);
        }

        static void Add(List<Tok> statement, List<List<Tok>> result)
        {
            if (statement.Any(t => t.Kind != ' ')) result.Add(statement);
        }

        public static string Join(IEnumerable<Tok> toks) { return string.Concat(toks.Select(t => t.Text)); }

        /// <summary>Index of the next token that is not space, or -1.</summary>
        public static int Next(List<Tok> t, int i) { for (i++; i < t.Count; i++) if (t[i].Kind != ' ') return i; return -1; }
        public static int Prev(List<Tok> t, int i) { for (i--; i >= 0; i--) if (t[i].Kind != ' ') return i; return -1; }

        /// <summary>Index of the parenthesis that closes the one at <paramref name="open"/>.</summary>
        public static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Kind != 'p') continue;
                if (t[i].Text == "(") depth++;
                else if (t[i].Text == ")" && --depth == 0) return i;
            }
            throw new SqlServerError(102, "Incorrect syntax near '('.");
        }

        /// <summary>
        /// Rewrites one statement for SQLite. <paramref name="database"/> answers DB_NAME();
        /// <paramref name="columnsOf"/> gives a table's column names (null when there is no such table),
        /// for the user functions; <paramref name="isText"/> tells whether a parameter holds text.
        /// </summary>
        public static string Rewrite(List<Tok> input, string database, Func<string, List<string>> columnsOf, Func<string, bool> isText)
        {
            var t = new List<Tok>(input);
            // [dbo]. and dbo. prefixes
            for (int i = 0; i < t.Count; i++)
            {
                int nx = Next(t, i);
                if ((t[i].Kind == 'w' || t[i].Kind == 'q') && t[i].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && nx > 0 && t[nx].Text == ".")
                    t.RemoveRange(i, nx - i + 1);
            }
            // SELECT TOP n ... becomes SELECT ... LIMIT n
            int first = Next(t, -1);
            int top = first >= 0 && t[first].Is("select") ? Next(t, first) : -1;
            // Only a TOP right after the statement's first SELECT becomes LIMIT; a TOP in a
            // subquery stays as written, though SQL Server accepts it there.
            if (top > 0 && t[top].Is("top"))
            {
                int num = Next(t, top), end = num;
                if (t[num].Text == "(") { end = Close(t, num); num = Next(t, num); }
                string limit = t[num].Text;
                t.RemoveRange(top, end - top + 1);
                t.Add(new Tok(' ', " LIMIT " + limit));
            }
            AliasEquals(t);
            // Calls, innermost first.
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (t[i].Kind != 'w') continue;
                int open = Next(t, i);
                if (open < 0 || t[open].Text != "(" || t[open].Kind != 'p') continue;
                string word = t[i].Text.ToUpperInvariant();
                // ISNULL and IFNULL agree on two arguments, but LENGTH counts trailing spaces,
                // which SQL Server's LEN leaves out, so 'ab  ' gives 4 here and 2 there.
                if (word == "ISNULL") t[i] = new Tok('w', "IFNULL");
                else if (word == "LEN") t[i] = new Tok('w', "LENGTH");
                else if (word == "DB_NAME" || word == "SERVERPROPERTY")
                {
                    int close = Close(t, open);
                    string value = word == "DB_NAME" ? database : Collation;
                    t.RemoveRange(i, close - i + 1);
                    // DB_NAME with an argument also gives the current database here, while SQL
                    // Server names the database with that id.
                    t.Insert(i, new Tok('s', "'" + value.Replace("'", "''") + "'"));
                }
                else if (word == "CONVERT")
                {
                    int close = Close(t, open), comma = DepthOneComma(t, open, close);
                    // CONVERT's style argument is dropped, so a style SQL Server would use to
                    // format dates or numbers has no effect here.
                    int styleComma = DepthOneComma(t, comma, close);
                    var type = t.GetRange(open + 1, comma - open - 1);
                    var expr = t.GetRange(comma + 1, (styleComma > 0 ? styleComma : close) - comma - 1);
                    t.RemoveRange(i, close - i + 1);
                    t.InsertRange(i, Cast(expr, Join(type).Trim()));
                }
                else if (word.StartsWith("FN_") && !(Prev(t, i) >= 0 && (t[Prev(t, i)].Is("table") || t[Prev(t, i)].Is("into"))))
                {
                    int close = Close(t, open);
                    int before = Prev(t, i);
                    if (Next(t, open) == close && before >= 0 && (t[before].Is("from") || t[before].Is("join")))
                    {
                        // A table-valued function reads its table.
                        t.RemoveRange(open, close - open + 1);
                        continue;
                    }
                    List<string> columns = columnsOf(t[i].Text);
                    if (columns == null)
                        throw new SqlServerError(4121, "Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + t[i].Text + "\", or the name is ambiguous.");
                    int comma = DepthOneComma(t, open, close);
                    var arg = t.GetRange(open + 1, (comma > 0 ? comma : close) - open - 1);
                    var sub = Tokenize("(SELECT [" + columns[columns.Count - 1] + "] FROM [" + t[i].Text + "] WHERE [" + columns[0] + "] = (");
                    sub.AddRange(arg);
                    sub.AddRange(Tokenize(") LIMIT 1)"));
                    t.RemoveRange(i, close - i + 1);
                    t.InsertRange(i, sub);
                }
            }
            // + between strings is ||
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != 'p' || t[i].Text != "+") continue;
                int a = Prev(t, i), b = Next(t, i);
                if (a < 0 || b < 0) continue;
                // SQL Server chooses concatenation from the operands' types; here only literals,
                // text parameters and calls of the listed text functions count as text, so two
                // plain column names joined by + keep +.
                if (IsTextOperand(t, a, false, isText) || IsTextOperand(t, b, true, isText)) t[i] = new Tok('p', "||");
            }
            return Join(t);
        }

        static readonly string[] TextFunctions = { "RTRIM", "LTRIM", "IFNULL", "ISNULL", "SUBSTRING", "SUBSTR", "UPPER", "LOWER", "REPLACE", "CAST" };

        static bool IsTextOperand(List<Tok> t, int i, bool after, Func<string, bool> isText)
        {
            if (t[i].Kind == 's') return true;
            if (t[i].Kind == 'w' && t[i].Text.StartsWith("@")) return isText(t[i].Text);
            if (after) return t[i].Kind == 'w' && TextFunctions.Contains(t[i].Text.ToUpperInvariant());
            if (t[i].Text != ")") return false;
            int depth = 0;
            for (int j = i; j >= 0; j--)
            {
                if (t[j].Kind != 'p') continue;
                if (t[j].Text == ")") depth++;
                else if (t[j].Text == "(" && --depth == 0)
                {
                    int f = Prev(t, j);
                    return f >= 0 && t[f].Kind == 'w' && TextFunctions.Contains(t[f].Text.ToUpperInvariant());
                }
            }
            return false;
        }

        static int DepthOneComma(List<Tok> t, int open, int close)
        {
            int depth = 0;
            for (int j = open; j < close; j++)
            {
                if (t[j].Kind != 'p') continue;
                if (t[j].Text == "(") depth++;
                else if (t[j].Text == ")") depth--;
                else if (t[j].Text == "," && depth == 1 && j != open) return j;
            }
            return -1;
        }

        /// <summary>CONVERT(type, expr) as a SQLite CAST; sysname is text, dates stay as they are stored.</summary>
        static List<Tok> Cast(List<Tok> expr, string type)
        {
            string lower = type.ToLowerInvariant();
            var result = new List<Tok>();
            // A date or time type leaves the value as stored, while SQL Server converts it to that
            // type.
            if (lower.Contains("date") || lower.Contains("time")) { result.Add(new Tok('p', "(")); result.AddRange(expr); result.Add(new Tok('p', ")")); return result; }
            if (lower == "sysname") type = "nvarchar(128)";
            result.AddRange(Tokenize("CAST("));
            result.AddRange(expr);
            result.AddRange(Tokenize(" AS " + type + ")"));
            return result;
        }

        /// <summary>SELECT 'alias' = expr, ... becomes SELECT expr AS [alias], ...</summary>
        static void AliasEquals(List<Tok> t)
        {
            int i = Next(t, -1);
            if (i < 0 || !t[i].Is("select")) return;
            int itemStart = Next(t, i);
            while (itemStart > 0)
            {
                int depth = 0, j = itemStart;
                for (; j < t.Count; j++)
                {
                    if (t[j].Kind == 'p' && t[j].Text == "(") depth++;
                    else if (t[j].Kind == 'p' && t[j].Text == ")") depth--;
                    else if (depth == 0 && ((t[j].Kind == 'p' && t[j].Text == ",") || t[j].Is("from") || t[j].Is("where") || t[j].Is("order") || t[j].Is("group") || t[j].Is("union"))) break;
                }
                int eq = Next(t, itemStart);
                // Only a string-literal alias is rewritten; SQL Server also accepts an unquoted
                // name before =, which is left as written here.
                if (t[itemStart].Kind == 's' && eq > 0 && eq < j && t[eq].Text == "=")
                {
                    string alias = t[itemStart].Text.Substring(1, t[itemStart].Text.Length - 2).Replace("''", "'");
                    int end = Prev(t, j < t.Count ? j : t.Count) + 1;
                    t.Insert(end, new Tok('q', "[" + alias + "]"));
                    t.Insert(end, new Tok(' ', " AS "));
                    t.RemoveRange(itemStart, eq - itemStart + 1);
                    j -= eq - itemStart + 1 - 2;
                }
                if (j >= t.Count || !(t[j].Kind == 'p' && t[j].Text == ",")) break;
                itemStart = Next(t, j);
            }
        }
    }
}
