// Stand-in for SQL Server for this project: turns the T-SQL that the two programs and their
// scripts send into SQLite SQL (tokens, statement split, IF/ELSE, and one small rule per difference).
using System.Text;
using System.Text.RegularExpressions;

// K: w word, q quoted name, s string, n number, x hex, p parameter, o operator, r raw SQLite text
record Tok(char K, string T)
{
    public string U => K == 'w' ? T.ToUpperInvariant() : "";
}

abstract record Nodo;
record Simple(List<Tok> T) : Nodo;
record Si(List<Tok> Cond, Nodo Entonces, Nodo Sino) : Nodo;
record Bloque(List<Nodo> L) : Nodo;

static class Dialecto
{
    public static List<Tok> Tokens(string s)
    {
        var l = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char fin = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == fin) { if (i + 1 < n && s[i + 1] == fin) { sb.Append(fin); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                l.Add(new Tok(c == '\'' ? 's' : 'q', sb.ToString()));
                continue;
            }
            int j = i + 1;
            if (c == '0' && j < n && (s[j] == 'x' || s[j] == 'X'))
            {
                j++;
                while (j < n && Uri.IsHexDigit(s[j])) j++;
                l.Add(new Tok('x', s[(i + 2)..j]));
            }
            else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
            {
                while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                if (j + 1 < n && (s[j] == 'e' || s[j] == 'E') && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+'))
                    for (j += 2; j < n && char.IsDigit(s[j]); j++) { }
                l.Add(new Tok('n', s[i..j]));
            }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '@' or '#' or '$')) j++;
                var w = s[i..j];
                l.Add(new Tok(w.StartsWith('@') && !w.StartsWith("@@") ? 'p' : 'w', w));
            }
            else if (j < n && s.Substring(i, 2) is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "||")
                l.Add(new Tok('o', s.Substring(i, j++ - i + 1)));
            else
                l.Add(new Tok('o', c.ToString()));
            i = j;
        }
        return l;
    }

    static string Texto(Tok t) => t.K switch
    {
        'q' => "\"" + t.T.Replace("\"", "\"\"") + "\"",
        's' => "'" + t.T.Replace("'", "''") + "'",
        'x' => "X'" + (t.T.Length % 2 == 1 ? "0" : "") + t.T + "'",
        _ => t.T
    };

    public static string Unir(IEnumerable<Tok> l) => string.Join(" ", l.Select(Texto));
    static bool Es(List<Tok> t, int i, string w) => i < t.Count && t[i].U == w;
    static bool Op(List<Tok> t, int i, string o) => i < t.Count && t[i].K == 'o' && t[i].T == o;
    static Tok R(string s) => new('r', s);

    static int Cierre(List<Tok> t, int i)
    {
        for (int d = 0; i < t.Count; i++)
        {
            if (Op(t, i, "(")) d++;
            else if (Op(t, i, ")") && --d == 0) return i;
        }
        return t.Count - 1;
    }

    // Splits t[a..b) at commas outside parentheses.
    static List<List<Tok>> Partes(List<Tok> t, int a, int b)
    {
        var r = new List<List<Tok>> { new() };
        for (int d = 0, i = a; i < b; i++)
        {
            if (Op(t, i, "(")) d++;
            if (Op(t, i, ")")) d--;
            if (d == 0 && Op(t, i, ",")) r.Add(new());
            else r[^1].Add(t[i]);
        }
        return r;
    }

    // ---- statements of a batch: no semicolons needed, IF cond stmt [ELSE stmt], BEGIN..END ----
    static readonly HashSet<string> Inicios = new() { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP",
        "TRUNCATE", "USE", "SET", "IF", "ELSE", "BEGIN", "END", "DECLARE", "EXEC", "EXECUTE", "PRINT" };

    public static List<Nodo> Partir(List<Tok> t)
    {
        var l = new List<Nodo>();
        for (int i = 0; i < t.Count;) if (Uno(t, ref i) is Nodo n) l.Add(n);
        return l;
    }

    static Nodo Uno(List<Tok> t, ref int i)
    {
        if (Op(t, i, ";")) { i++; return null; }
        if (Es(t, i, "IF"))
        {
            i++;
            var c = Hasta(t, ref i, true);
            var a = Uno(t, ref i);
            Nodo b = null;
            if (Es(t, i, "ELSE")) { i++; b = Uno(t, ref i); }
            return new Si(c, a, b);
        }
        if (Es(t, i, "BEGIN") && !Es(t, i + 1, "TRAN") && !Es(t, i + 1, "TRANSACTION"))
        {
            var l = new List<Nodo>();
            for (i++; i < t.Count && !Es(t, i, "END");) if (Uno(t, ref i) is Nodo n) l.Add(n);
            i++;
            return new Bloque(l);
        }
        return new Simple(Hasta(t, ref i, false));
    }

    static List<Tok> Hasta(List<Tok> t, ref int i, bool cond)
    {
        var r = new List<Tok>();
        string pri = cond ? "" : t[i].U;
        bool sel = false;
        if (!cond) r.Add(t[i++]);
        for (int d = 0, caso = 0; i < t.Count; i++)
        {
            var k = t[i];
            string u = k.U, prev = r.Count > 0 ? r[^1].U : "";
            if (Op(t, i, "(")) d++;
            else if (Op(t, i, ")")) d--;
            else if (d == 0 && Op(t, i, ";")) break;
            if (u == "CASE") caso++;
            else if (u is "END" or "ELSE" && caso > 0) { if (u == "END") caso--; r.Add(k); continue; }
            if (d == 0 && Inicios.Contains(u) && !(prev is "ON" or "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "AS" or "TABLE")
                && !(u == "SELECT" && pri == "INSERT" && !sel) && !(u == "SET" && pri == "UPDATE")) break;
            if (u == "SELECT") sel = true;
            r.Add(k);
        }
        return r;
    }

    // ---- one statement to SQLite ----
    public static List<string> Convertir(List<Tok> t, Motor m)
    {
        var extra = new List<string>();
        if (Es(t, 0, "CREATE") && Es(t, 1, "TABLE")) t = CrearTabla(t, extra);
        else if (Es(t, 0, "TRUNCATE")) t = new List<Tok> { R("DELETE FROM") }.Concat(t.Skip(2)).ToList();
        else if (Es(t, 0, "ALTER") && t.FindIndex(x => x.U == "ADD") is int a && a > 0 && !Es(t, a + 1, "CONSTRAINT"))
        {
            var cols = Partes(t, a + 1, t.Count).Select(c => Columna(c, out _, out _)).ToList();
            var cab = t.Take(a).Append(R("ADD COLUMN")).ToList();
            foreach (var c in cols.Skip(1)) extra.Add(Unir(Expr(cab.Concat(c).ToList(), m)));
            t = cab.Concat(cols[0]).ToList();
        }
        extra.Insert(0, Unir(Expr(t, m)));
        return extra;
    }

    static List<Tok> CrearTabla(List<Tok> t, List<string> extra)
    {
        int a = t.FindIndex(x => x.K == 'o' && x.T == "("), e = Cierre(t, a);
        string tabla = t[a - 1].T;
        var cols = new List<Tok>();
        var restr = new List<Tok>();
        foreach (var el in Partes(t, a + 1, e))
        {
            int k = Es(el, 0, "CONSTRAINT") ? 2 : 0;
            if (k < el.Count && el[k].U is "PRIMARY" or "UNIQUE" or "FOREIGN" or "CHECK")
            {
                restr.Add(R(","));
                restr.AddRange(el.Skip(k).Where(x => x.U is not ("CLUSTERED" or "NONCLUSTERED")));
                continue;
            }
            var c = Columna(el, out var pk, out bool ident);
            cols.Add(R(","));
            cols.AddRange(c);
            if (pk != null) { restr.Add(R(",")); restr.AddRange(pk); }
            if (ident)
                extra.Add($"CREATE TRIGGER \"{tabla}_identidad\" AFTER INSERT ON \"{tabla}\" FOR EACH ROW WHEN NEW.\"{el[0].T}\" IS NULL " +
                    $"BEGIN UPDATE \"{tabla}\" SET \"{el[0].T}\" = (SELECT IFNULL(MAX(\"{el[0].T}\"), 0) + 1 FROM \"{tabla}\") WHERE rowid = NEW.rowid; END");
        }
        cols.RemoveAt(0);
        return t.Take(a + 1).Concat(cols).Concat(restr).Append(R(")")).ToList();
    }

    // A column definition: T-SQL type to a SQLite declared type that keeps the T-SQL type (read back
    // for result types), text gets COLLATE NOCASE, IDENTITY and CLUSTERED go, an inline
    // "PRIMARY KEY CLUSTERED (col)" becomes a table constraint.
    static List<Tok> Columna(List<Tok> el, out List<Tok> pk, out bool ident)
    {
        pk = null; ident = false;
        int k = Op(el, 2, "(") ? Cierre(el, 2) + 1 : 2;
        var (decl, texto) = Tipo(el.GetRange(1, k - 1));
        var r = new List<Tok> { new('q', el[0].T), R(decl) };
        if (texto) r.Add(R("COLLATE NOCASE"));
        for (; k < el.Count; k++)
        {
            string u = el[k].U;
            // The IDENTITY(seed, increment) arguments are skipped. The trigger made by CrearTabla
            // numbers rows from MAX + 1, starting at 1, so a deleted highest value can be handed
            // out again. SQL Server keeps its seed, its step and its last value.
            if (u == "IDENTITY") { ident = true; if (Op(el, k + 1, "(")) k = Cierre(el, k + 1); }
            else if (u is "CONSTRAINT" or "COLLATE") k++;
            else if (u is "CLUSTERED" or "NONCLUSTERED") { }
            else if (u == "PRIMARY" && Op(el, k + 2 + (Es(el, k + 2, "CLUSTERED") ? 1 : 0), "("))
            {
                int b = k + 2 + (Es(el, k + 2, "CLUSTERED") ? 1 : 0);
                pk = new List<Tok> { R("PRIMARY KEY") }.Concat(el.GetRange(b, Cierre(el, b) - b + 1)).ToList();
                k = Cierre(el, b);
            }
            else if (u == "DEFAULT" && el[k + 1].K == 'w' && Op(el, k + 2, "("))
            {
                int b = Cierre(el, k + 2);
                r.Add(el[k]); r.Add(R("(")); r.AddRange(el.GetRange(k + 1, b - k)); r.Add(R(")"));
                k = b;
            }
            else r.Add(el[k]);
        }
        if (ident)
            for (int i = r.Count - 2; i >= 0; i--)
                if (r[i].U == "NOT" && r[i + 1].U == "NULL") r.RemoveRange(i, 2);
        return r;
    }

    static (string, bool) Tipo(List<Tok> tt)
    {
        string b = tt[0].T.ToLowerInvariant();
        var num = tt.Where(x => x.K == 'n').Select(x => x.T).ToList();
        return b switch
        {
            "decimal" or "numeric" or "dec" => ($"decimal_{(num.Count > 0 ? num[0] : "18")}_{(num.Count > 1 ? num[1] : "0")}", false),
            "int" or "integer" => ("int", false),
            "real" => ("float4", false),
            "text" => ("varchar", true),
            "char" or "nchar" or "varchar" or "nvarchar" or "ntext" or "sysname" or "xml" or "uniqueidentifier" => (b, true),
            _ => (b, false)
        };
    }

    // ---- names, TOP, functions and literals ----
    static List<Tok> Expr(List<Tok> t, Motor m)
    {
        var o = new List<Tok>();
        var tops = new Dictionary<int, string>();
        int d = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            string u = k.U, prev = o.Count == 0 ? "" : o[^1].K == 'o' ? o[^1].T : o[^1].U;
            if (Op(t, i, "(")) d++;
            else if (Op(t, i, ")"))
            {
                if (tops.Remove(d, out var lim)) o.Add(R("LIMIT " + lim));
                d--;
            }
            else if (u == "TOP" && prev is "SELECT" or "DISTINCT")
            {
                if (Op(t, i + 1, "(")) { tops[d] = t[i + 2].T; i += 3; } else tops[d] = t[++i].T;
                // TOP n PERCENT becomes LIMIT n, which is n rows, whereas SQL Server returns n
                // percent of the rows.
                if (Es(t, i + 1, "PERCENT")) i++;
                continue;
            }
            else if (u is "CLUSTERED" or "NONCLUSTERED") continue;
            else if ((k.K is 'w' or 'q') && Op(t, i + 1, "."))
            {
                var p = new List<Tok> { k };
                int j = i + 1;
                while (Op(t, j, "."))
                {
                    j++;
                    if (j < t.Count && (t[j].K is 'w' or 'q' || Op(t, j, "*"))) p.Add(t[j++]); else p.Add(null);
                }
                i = j - 1;
                bool tabla = prev is "FROM" or "JOIN" or "INTO" or "UPDATE" or "TABLE" || (p.Count == 3 && p[1]?.U == "DBO");
                if (p.Count == 2 && p[0].U == "SYS" && p[1]?.U == "DATABASES") o.Add(R(m.SysDatabases()));
                else if (tabla && p.Count >= 3)
                {
                    if (m.Adjuntar(p[^3].T) is string bd) { o.Add(new('q', bd)); o.Add(R(".")); }
                    o.Add(p[^1]);
                }
                else if (tabla || (p.Count == 2 && p[0].U == "DBO")) o.Add(p[^1]);
                else { o.Add(p[^2]); o.Add(R(".")); o.Add(p[^1]); }
                continue;
            }
            else if (k.K == 'w' && Op(t, i + 1, "(") && u is "ISNULL" or "OBJECT_ID" or "CAST" or "CONVERT")
            {
                int e = Cierre(t, i + 1);
                var args = Partes(t, i + 2, e);
                if (u == "ISNULL") { o.Add(R("IFNULL")); continue; }
                // OBJECT_ID here finds only tables and views, ignores a second argument and
                // returns the sqlite_master rowid. SQL Server also finds other object kinds and
                // returns their object id.
                if (u == "OBJECT_ID")
                    o.Add(R("(SELECT rowid FROM sqlite_master WHERE type IN ('table','view') AND name = _NOMBRE(" + Unir(Expr(args[0], m)) + ") COLLATE NOCASE)"));
                else if (u == "CAST")
                {
                    var a = args[0];
                    int s = -1;
                    for (int q = 0, dd = 0; q < a.Count; q++)
                        if (Op(a, q, "(")) dd++; else if (Op(a, q, ")")) dd--; else if (dd == 0 && a[q].U == "AS") s = q;
                    o.Add(R(Conversion(a.Take(s).ToList(), a.Skip(s + 1).ToList(), null, m)));
                }
                else o.Add(R(Conversion(args[1], args[0], args.Count > 2 ? args[2] : null, m)));
                i = e;
                continue;
            }
            else if (k.K == 's' && (prev is "=" or "<>" or "!=" || (prev is "," or "(" && Es(t, 0, "INSERT"))) && k.T.ToUpperInvariant() is "TRUE" or "FALSE")
                k = new Tok('n', k.T.ToUpperInvariant() == "TRUE" ? "1" : "0");
            else if (k.K == 's')
                k = new Tok('s', Fecha(k.T, m.FormatoFecha));
            o.Add(k);
        }
        foreach (var lim in tops.Values) o.Add(R("LIMIT " + lim));
        return o;
    }

    // CAST(expr AS type) and CONVERT(type, expr[, style]) as SQLite expressions.
    static string Conversion(List<Tok> expr, List<Tok> tipo, List<Tok> estilo, Motor m)
    {
        string e = Unir(Expr(expr, m)), b = tipo[0].U;
        string f = estilo == null ? null : estilo[0].T switch
        {
            "101" => "%m/%d/%Y", "103" => "%d/%m/%Y", "104" => "%d.%m.%Y", "112" => "%Y%m%d", "23" => "%Y-%m-%d",
            "108" => "%H:%M:%S", "120" or "20" => "%Y-%m-%d %H:%M:%S", _ => null
        };
        // Unlike SQL Server: CAST to BIT keeps any integer instead of giving 0 or 1, DECIMAL and
        // MONEY become floating point with no scale, and a character type's length does not
        // truncate. A style is also ignored when the target is a date or time type.
        return b switch
        {
            "DATE" => $"date({e})",
            "DATETIME" or "DATETIME2" or "SMALLDATETIME" => $"datetime({e})",
            "INT" or "INTEGER" or "SMALLINT" or "BIGINT" or "TINYINT" or "BIT" => $"CAST({e} AS INTEGER)",
            "FLOAT" or "REAL" or "DECIMAL" or "NUMERIC" or "MONEY" or "SMALLMONEY" => $"CAST({e} AS REAL)",
            "VARBINARY" or "BINARY" or "IMAGE" => $"CAST({e} AS BLOB)",
            _ => f != null ? $"strftime('{f}', {e})" : $"CAST({e} AS TEXT)"
        };
    }

    // A date literal in the server's date format (dmy or mdy), or yyyyMMdd, to ISO text.
    static readonly Regex RxDma = new(@"^(\d{1,2})([/.-])(\d{1,2})\2(\d{4})(?:[ T](\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?)?$");
    static readonly Regex RxAmd = new(@"^(\d{4})(\d{2})(\d{2})$");

    static string Fecha(string s, string formato)
    {
        int y, mo, d;
        var x = RxDma.Match(s);
        if (x.Success)
        {
            int a = int.Parse(x.Groups[1].Value), b = int.Parse(x.Groups[3].Value);
            y = int.Parse(x.Groups[4].Value);
            (d, mo) = formato == "mdy" ? (b, a) : (a, b);
        }
        else if ((x = RxAmd.Match(s)).Success)
        {
            (y, mo, d) = (int.Parse(x.Groups[1].Value), int.Parse(x.Groups[2].Value), int.Parse(x.Groups[3].Value));
            if (y < 1900 || y > 2100) return s;
        }
        else return s;
        if (mo < 1 || mo > 12 || d < 1 || d > DateTime.DaysInMonth(y, mo)) return s;
        var r = $"{y:D4}-{mo:D2}-{d:D2}";
        if (x.Groups[5].Success)
            r += $" {int.Parse(x.Groups[5].Value):D2}:{x.Groups[6].Value}:{(x.Groups[7].Success ? x.Groups[7].Value : "00")}"
                + (x.Groups[8].Success ? "." + x.Groups[8].Value : "");
        return r;
    }
}
