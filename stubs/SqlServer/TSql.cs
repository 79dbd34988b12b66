// Stand-in for Microsoft SQL Server, part 2: runs the project's T-SQL on SQLite (Mono.Data.Sqlite).
// Statements are lexed, control flow (BEGIN/END, IF/ELSE, DECLARE/SET, RAISERROR, RETURN, transactions) is run
// here, and select/insert/update/delete and CREATE TABLE/INDEX are translated to SQLite: names lose their
// database and dbo/sys parts, TOP n becomes LIMIT n, GETDATE() the local time, ISNULL ifnull, IDENTITY an
// autoincrement key, character columns get COLLATE NOCASE (case-insensitive like the usual server collation).
// A table type is kept as the table __type_<name>; a procedure's text is kept in the table __proc and run
// when called, its table-valued parameters filled into temp tables. master lists the data folder's files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

partial class Session
{
    class Ret : Exception { }

    static readonly HashSet<string> StmtStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "BEGIN", "SET", "INSERT", "UPDATE", "DELETE", "SELECT", "RAISERROR", "RETURN", "DECLARE", "COMMIT", "ROLLBACK", "IF", "USE", "CREATE" };
    SqliteConnection con;
    string db;
    int tran;
    bool nocount, xactAbort;
    byte doneTok;
    Dictionary<string, object> vars;

    string DbFile(string name) =>
        Directory.GetFiles(dir, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));

    bool Open(string name)
    {
        // Unlike SQL Server's master, which keeps its objects, master here is an empty in-memory
        // database that is rebuilt on each Open, and only sysdatabases and the databases view
        // exist in it.
        string f = name.Equals("master", StringComparison.OrdinalIgnoreCase) ? ":memory:" : DbFile(name);
        if (f == null) return false;
        var c = new SqliteConnection("Data Source=" + f);
        c.Open();
        con?.Dispose();
        con = c;
        tran = 0;
        db = f == ":memory:" ? "master" : Path.GetFileNameWithoutExtension(f);
        X(db == "master" ? "CREATE TABLE sysdatabases (name TEXT COLLATE NOCASE, dbid INT); CREATE VIEW databases AS SELECT name, dbid AS database_id FROM sysdatabases"
                         : "PRAGMA foreign_keys = ON; PRAGMA busy_timeout = 10000");
        return true;
    }

    void Use(string name)
    {
        string old = db;
        if (!Open(name)) throw new SqlErr(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
        Env(1, BV(db), BV(old));
    }

    void Batch(string sql)
    {
        vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        var t = Lex(sql);
        for (int i = 0; i < t.Count;) i = Stmt(t, i, true);
    }

    void CallProc(string name, Dictionary<string, object> args)
    {
        var body = db == "master" ? null : Q("SELECT body FROM __proc WHERE name = @p0", name) as string;
        if (body == null) throw new SqlErr(2812, "Could not find stored procedure '" + name + "'.");
        var t = Lex(body);
        int a = 3, d = 0;                                 // CREATE PROCEDURE name [(] @p type [READONLY] [= default], ... [)] AS body
        for (; a < t.Count && !(d == 0 && Is(t, a, "AS")); a++) d += t[a] == "(" ? 1 : t[a] == ")" ? -1 : 0;
        bool nc = nocount, xa = xactAbort;
        var temps = new List<string>();
        vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        try
        {
            foreach (var p in Split(t.GetRange(3, a - 3).Where((x, i) => !(t[3] == "(" && (i == 0 || i == a - 4))).ToList()))
            {
                bool has = args.TryGetValue(p[0], out object v);
                if (p.Any(x => x.Equals("READONLY", StringComparison.OrdinalIgnoreCase)))
                {
                    var tv = v as Tvp ?? new Tvp();
                    string tn = "tvp_" + p[0].Substring(1), type = "__type_" + p[1];
                    X("CREATE TEMP TABLE \"" + tn + "\" AS SELECT * FROM \"" + type + "\" WHERE 0");
                    temps.Add(tn);
                    long n = (long)Q("SELECT count(*) FROM pragma_table_info('" + type + "')");
                    if (has && tv.Cols != n)
                        throw new SqlErr(8101, "Trying to pass a table-valued parameter with " + tv.Cols + " column(s) where the corresponding user-defined table type requires " + n + " column(s).");
                    using (var c = new SqliteCommand("INSERT INTO temp.\"" + tn + "\" VALUES (" + string.Join(",", Enumerable.Range(0, (int)n).Select(j => "@p" + j)) + ")", con))
                        foreach (var row in tv.Rows)
                        {
                            c.Parameters.Clear();
                            for (int j = 0; j < n; j++) c.Parameters.AddWithValue("@p" + j, row[j] ?? DBNull.Value);
                            c.ExecuteNonQuery();
                        }
                    vars[p[0]] = tv;
                }
                else
                {
                    int eq = p.IndexOf("=");
                    if (!has && eq < 0) throw new SqlErr(201, "Procedure or function '" + name + "' expects parameter '" + p[0] + "', which was not supplied.");
                    vars[p[0]] = has ? v : Eval(p.Skip(eq + 1));
                }
            }
            foreach (var k in args.Keys)
                if (!vars.ContainsKey(k)) throw new SqlErr(8145, k + " is not a parameter for procedure " + name + ".");
            for (int i = a + 1; i < t.Count;) i = Stmt(t, i, true);
        }
        catch (Exception e) when (!(e is Ret) && xactAbort && tran > 0) { Rollback(); throw; }
        finally
        {
            nocount = nc; xactAbort = xa;
            foreach (var tn in temps) X("DROP TABLE temp.\"" + tn + "\"");
        }
    }

    // Runs (or, with run false, skips) the statement at t[i]; returns the index after it.
    int Stmt(List<string> t, int i, bool run)
    {
        if (i >= t.Count) throw new SqlErr(102, "Incorrect syntax near the end of the batch.");
        string k = t[i].ToUpperInvariant(), k2 = i + 1 < t.Count ? t[i + 1].ToUpperInvariant() : "";
        if (k == ";") return i + 1;
        if (k == "CREATE" && (k2 == "PROC" || k2 == "PROCEDURE"))
        {
            if (!run) return t.Count;
            // Unlike SQL Server, this stub cannot create a procedure in master, because master has
            // no __proc table here.
            if (db == "master" || (long)Q("SELECT count(*) FROM __proc WHERE name = @p0", t[i + 2]) > 0)
                throw new SqlErr(2714, "There is already an object named '" + t[i + 2] + "' in the database.");
            X("INSERT INTO __proc VALUES (@p0, @p1)", t[i + 2], string.Join(" ", t.Skip(i)));
            return t.Count;
        }
        if (k == "BEGIN" && k2 != "TRAN" && k2 != "TRANSACTION")
        {
            for (i++; !Is(t, i, "END");) i = Stmt(t, i, run);
            return i + 1;
        }
        if (k == "IF")
        {
            int e = i + 1;
            for (int d = 0; e < t.Count && !(d == 0 && StmtStart.Contains(t[e])); e++) d += t[e] == "(" ? 1 : t[e] == ")" ? -1 : 0;
            bool c = run && Convert.ToInt64(Eval(new[] { "CASE", "WHEN" }.Concat(t.GetRange(i + 1, e - i - 1)).Concat(new[] { "THEN", "1", "ELSE", "0", "END" }))) == 1;
            i = Stmt(t, e, run && c);
            return Is(t, i, "ELSE") ? Stmt(t, i + 1, run && !c) : i;
        }
        int end = i;
        for (int d = 0, cs = 0; end < t.Count; end++)
        {
            string u = t[end].ToUpperInvariant();
            if (u == "(") d++;
            else if (u == ")") d--;
            else if (u == "CASE") cs++;
            else if (u == "END" && cs > 0) cs--;
            else if (d == 0 && cs == 0 && (u == ";" || u == "END" || u == "ELSE")) break;
        }
        if (run) Simple(t.GetRange(i, end - i));
        return Is(t, end, ";") ? end + 1 : end;
    }

    void Simple(List<string> t)
    {
        string k = t[0].ToUpperInvariant(), k2 = t.Count > 1 ? t[1].ToUpperInvariant() : "";
        switch (k)
        {
            case "SELECT": case "INSERT": case "UPDATE": case "DELETE": Dml(t, k); return;
            case "BEGIN": Begin(); return;
            case "COMMIT": Commit(); return;
            case "ROLLBACK": Rollback(); return;
            case "RETURN": throw new Ret();
            case "USE": Use(t[1]); return;
            case "DECLARE":
                int eq = t.IndexOf("=");
                // The declared type is ignored and the value is not converted to it. Declaring the
                // same name twice just overwrites it, whereas SQL Server converts to the type and
                // raises error 134.
                vars[t[1]] = eq > 0 ? Eval(t.Skip(eq + 1)) : null;
                return;
            case "SET":
                if (k2.StartsWith("@"))
                {
                    if (!vars.ContainsKey(t[1])) throw new SqlErr(137, "Must declare the scalar variable \"" + t[1] + "\".");
                    vars[t[1]] = Eval(t.Skip(3));
                }
                else if (k2 == "NOCOUNT") nocount = Is(t, 2, "ON");
                else if (k2 == "XACT_ABORT") xactAbort = Is(t, 2, "ON");
                else break;
                return;
            case "RAISERROR":
                var a = Split(t.GetRange(2, t.Count - 3));
                // RAISERROR always throws with number 50000 and uses only the message and
                // severity. The state and substitution arguments are ignored, so %s and %d are not
                // filled in. A severity of 10 or less still throws, where SQL Server only returns
                // it as a message.
                throw new SqlErr(50000, Convert.ToString(Eval(a[0])), Convert.ToInt32(Eval(a[1])));
            case "CREATE":
                if (k2 == "DATABASE")
                {
                    if (!Regex.IsMatch(t[2], @"^\w+$")) break;
                    if (t[2].Equals("master", StringComparison.OrdinalIgnoreCase) || DbFile(t[2]) != null)
                        throw new SqlErr(1801, "Database '" + t[2] + "' already exists. Choose a different database name.");
                    using (var c = new SqliteConnection("Data Source=" + Path.Combine(dir, t[2] + ".db")))
                    using (var cmd = new SqliteCommand("PRAGMA journal_mode = WAL; CREATE TABLE __proc (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)", c))
                    {
                        c.Open();
                        cmd.ExecuteNonQuery();
                    }
                    return;
                }
                if (k2 == "TYPE" && Is(t, 3, "AS") && Is(t, 4, "TABLE")) t = new[] { "CREATE", "TABLE", "__type_" + t[2] }.Concat(t.Skip(5)).ToList();
                else if (k2 != "TABLE" && k2 != "INDEX" && k2 != "UNIQUE" && k2 != "CLUSTERED" && k2 != "NONCLUSTERED") break;
                using (var c = Cmd(t, true)) c.ExecuteNonQuery();
                return;
        }
        throw new SqlErr(102, "Incorrect syntax near '" + t[0] + "' (not supported by the stand-in).");
    }

    void Dml(List<string> t, string k)
    {
        if (db == "master")
        {
            X("DELETE FROM sysdatabases; INSERT INTO sysdatabases VALUES ('master', 1)");
            // Database ids are handed out from 5 in file listing order on every statement. A
            // database's id can therefore change when files are added, unlike SQL Server, where
            // the id is fixed.
            int id = 5;
            foreach (var f in Directory.GetFiles(dir, "*.db")) X("INSERT INTO sysdatabases VALUES (@p0, @p1)", Path.GetFileNameWithoutExtension(f), id++);
        }
        using (var c = Cmd(t, false))
            if (k == "SELECT")
                using (var rd = c.ExecuteReader())
                {
                    var rows = new List<object[]>();
                    while (rd.Read()) { var v = new object[rd.FieldCount]; rd.GetValues(v); rows.Add(v); }
                    var names = new string[rd.FieldCount];
                    var kinds = new char[names.Length];
                    for (int i = 0; i < names.Length; i++) { names[i] = rd.GetName(i); kinds[i] = Kind(rd.GetDataTypeName(i), rows.Select(r => r[i])); }
                    Rows(names, kinds, rows);
                    Done(doneTok, (ushort)(nocount ? 1 : 0x11), 0xC1, rows.Count);
                }
            else
            {
                int n = c.ExecuteNonQuery();
                if (!nocount) Done(doneTok, 0x11, (ushort)(k == "INSERT" ? 0xC3 : k == "DELETE" ? 0xC4 : 0xC5), n);
            }
    }

    // TDS column kind from the SQLite declared type, else from the values (count(...) is int as in SQL Server)
    static char Kind(string decl, IEnumerable<object> vals)
    {
        decl = (decl ?? "").ToUpperInvariant();
        if (decl.Contains("INT")) return decl.Contains("BIGINT") ? 'l' : 'i';
        if (decl.Contains("DATE")) return 'd';
        if (decl.Contains("CHAR") || decl.Contains("TEXT")) return 's';
        var v = vals.Where(x => x != null && !(x is DBNull)).ToList();
        if (v.Count > 0 && v.All(x => x is long || x is int)) return v.All(x => Math.Abs(Convert.ToInt64(x)) <= int.MaxValue) ? 'i' : 'l';
        return v.Count > 0 && v.All(x => x is double) ? 'f' : 's';
    }

    // T-SQL tokens to one SQLite statement; variables become parameters, a table-valued parameter its temp table.
    SqliteCommand Cmd(List<string> t, bool ddl)
    {
        var c = con.CreateCommand();
        var sb = new StringBuilder();
        string limit = null;
        bool ident = false;
        if (Is(t, 0, "SELECT") && Is(t, 1, "TOP"))
        {
            bool p = t[2] == "(";
            limit = t[p ? 3 : 2];
            t.RemoveRange(1, p ? 4 : 2);
        }
        for (int i = 0, last = 0; i < t.Count; i++)
        {
            string s = t[i], u = s.ToUpperInvariant();
            if (s[0] == '@')
            {
                if (!vars.TryGetValue(s, out object v)) throw new SqlErr(137, "Must declare the scalar variable \"" + s + "\".");
                if (v is Tvp) s = "temp.\"tvp_" + s.Substring(1) + "\"";
                else if (!c.Parameters.Contains(s)) c.Parameters.AddWithValue(s, v ?? DBNull.Value);
            }
            else if (u == "GETDATE" && Is(t, i + 1, "(")) { s = "datetime('now','localtime')"; i += 2; }
            else if (u == "ISNULL") s = "ifnull";
            else if (u == "CLUSTERED" || u == "NONCLUSTERED") continue;
            else if (ddl && u == "IDENTITY") { sb.Length = last; s = "INTEGER"; i += 5; ident = true; }
            else if (ddl && ident && u == "KEY") { s = "KEY AUTOINCREMENT"; ident = false; }
            else if (ddl && (u == "NVARCHAR" || u == "VARCHAR" || u == "NCHAR" || u == "CHAR"))
            {
                if (Is(t, i + 1, "(")) { s += Is(t, i + 2, "MAX") ? "" : "(" + t[i + 2] + ")"; i += 3; }
                s += " COLLATE NOCASE";
            }
            last = sb.Length;
            sb.Append(s).Append(' ');
        }
        if (limit != null) sb.Append("LIMIT ").Append(limit);
        c.CommandText = sb.ToString();
        return c;
    }

    object Eval(IEnumerable<string> expr)
    {
        using (var c = Cmd(new[] { "SELECT" }.Concat(expr).ToList(), false))
        {
            var v = c.ExecuteScalar();
            return v is DBNull ? null : v;
        }
    }

    object Q(string sql, params object[] p)
    {
        using (var c = new SqliteCommand(sql, con))
        {
            for (int i = 0; i < p.Length; i++) c.Parameters.AddWithValue("@p" + i, p[i]);
            var v = c.ExecuteScalar();
            return v is DBNull ? null : v;
        }
    }

    void X(string sql, params object[] p)
    {
        using (var c = new SqliteCommand(sql, con))
        {
            for (int i = 0; i < p.Length; i++) c.Parameters.AddWithValue("@p" + i, p[i]);
            c.ExecuteNonQuery();
        }
    }

    void Begin() { if (tran++ == 0) X("BEGIN"); }

    void Commit()
    {
        if (tran == 0) throw new SqlErr(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--tran == 0) X("COMMIT");
    }

    void Rollback()
    {
        if (tran == 0) throw new SqlErr(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        tran = 0;
        X("ROLLBACK");
    }

    static bool Is(List<string> t, int i, string w) => i < t.Count && t[i].Equals(w, StringComparison.OrdinalIgnoreCase);

    // Splits a token list at the commas outside parentheses.
    static List<List<string>> Split(List<string> t)
    {
        var r = new List<List<string>> { new List<string>() };
        int d = 0;
        foreach (var s in t)
        {
            d += s == "(" ? 1 : s == ")" ? -1 : 0;
            if (d == 0 && s == ",") r.Add(new List<string>()); else r[r.Count - 1].Add(s);
        }
        return r.Where(x => x.Count > 0).ToList();
    }

    static bool W(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

    // Tokens: strings keep their quotes (N prefix dropped), names lose [] and their database/dbo/sys parts, comments go.
    static List<string> Lex(string s)
    {
        var t = new List<string>();
        for (int i = 0; i < s.Length;)
        {
            char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
            if (char.IsWhiteSpace(c)) i++;
            else if (c == '-' && n == '-') { i = s.IndexOf('\n', i); if (i < 0) i = s.Length; }
            else if (c == '/' && n == '*')
            {
                i = s.IndexOf("*/", i + 2);
                if (i < 0) throw new SqlErr(113, "Missing end comment mark '*/'.");
                i += 2;
            }
            else if (c == '\'' || (c == 'N' || c == 'n') && n == '\'')
            {
                int j = c == '\'' ? i : i + 1, k = j;
                do
                {
                    k = s.IndexOf('\'', k + 1);
                    if (k < 0) throw new SqlErr(105, "Unclosed quotation mark after the character string.");
                } while (++k < s.Length && s[k] == '\'');
                t.Add(s.Substring(j, k - j));
                i = k;
            }
            else if (W(c) || c == '[' || c == '"')
            {
                var parts = new List<string>();
                while (true)
                {
                    if (s[i] == '[' || s[i] == '"')
                    {
                        int k = s.IndexOf(s[i] == '[' ? ']' : '"', i + 1);
                        if (k < 0) throw new SqlErr(105, "Unclosed quotation mark after the identifier.");
                        parts.Add(s.Substring(i + 1, k - i - 1));
                        i = k + 1;
                    }
                    else
                    {
                        int k = i;
                        while (k < s.Length && W(s[k])) k++;
                        parts.Add(s.Substring(i, k - i));
                        i = k;
                    }
                    if (i + 1 < s.Length && s[i] == '.' && (W(s[i + 1]) || s[i + 1] == '[' || s[i + 1] == '"')) i++; else break;
                }
                // A three-part name keeps only its last part, so a table named in another database
                // resolves in the current one, unlike SQL Server.
                if (parts.Count == 3 || parts.Count == 2 && Regex.IsMatch(parts[0], "^(dbo|sys)$", RegexOptions.IgnoreCase)) parts.RemoveRange(0, parts.Count - 1);
                t.Add(string.Join(".", parts.Select(p => p.All(W) ? p : "\"" + p + "\"")));
            }
            else if ((c == '<' || c == '>' || c == '!') && n == '=' || c == '<' && n == '>') { t.Add(s.Substring(i, 2)); i += 2; }
            else { t.Add(c.ToString()); i++; }
        }
        return t;
    }
}
