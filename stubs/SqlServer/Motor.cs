// Stand-in for SQL Server for this project: one session's databases (one SQLite file per database
// name, others attached), statement execution, result types and SQL Server's error numbers.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

class ErrorSql(int num, byte clase, string msg) : Exception(msg)
{
    public int Num = num;
    public byte Clase = clase;
}

// K: tinyint smallint int bigint bit float real money decimal date datetime datetime2 uniqueidentifier nvarchar varbinary
record Col(string Nombre, string K, int P = 0, int S = 0);

class Res
{
    public List<Col> Cols;
    public List<object[]> Filas;
    public long N = -1;
    public bool Sel;
    public string NuevaBd, ViejaBd;
}

class Motor : IDisposable
{
    public static Config C;
    public string Bd = "";
    SqliteConnection cn;
    readonly HashSet<string> adjuntas = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, object> pars = new();
    public string FormatoFecha => C.Fecha;

    public static string Ruta(string bd) => Path.Combine(C.Datos, bd + ".db");

    public static string Buscar(string bd) => Directory.GetFiles(C.Datos, "*.db").Select(Path.GetFileNameWithoutExtension)
        .FirstOrDefault(f => f.Equals(bd.Trim(), StringComparison.OrdinalIgnoreCase));

    public bool Abrir(string bd)
    {
        var b = Buscar(bd);
        if (b == null) return false;
        cn?.Dispose();
        adjuntas.Clear();
        cn = new SqliteConnection($"Data Source={Ruta(b)};Pooling=False");
        cn.Open();
        cn.CreateFunction("DB_NAME", () => Bd);
        cn.CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
        cn.CreateFunction<object, string, string>("FORMAT", Formato);
        cn.CreateFunction<string, string>("_NOMBRE", s => s?.Split('.')[^1].Trim('[', ']', '"'), true);
        Bd = b;
        return true;
    }

    static string Formato(object v, string f)
    {
        if (v is null or DBNull || f == null) return null;
        if (v is string s) return DateTime.Parse(s, CultureInfo.InvariantCulture).ToString(f, CultureInfo.InvariantCulture);
        return Convert.ToDouble(v, CultureInfo.InvariantCulture).ToString(f, CultureInfo.InvariantCulture);
    }

    public string SysDatabases() => "(" + string.Join(" UNION ALL ", Directory.GetFiles(C.Datos, "*.db").Order()
        .Select((f, i) => $"SELECT '{Path.GetFileNameWithoutExtension(f).Replace("'", "''")}' AS name, {i + 1} AS database_id")) + ")";

    // db.dbo.table: the name SQLite knows the other database by (null for the current one).
    public string Adjuntar(string bd)
    {
        if (bd.Equals(Bd, StringComparison.OrdinalIgnoreCase)) return null;
        var b = Buscar(bd) ?? throw new ErrorSql(911, 16, $"Database '{bd}' does not exist. Make sure that the name is entered correctly.");
        if (adjuntas.Add(b)) Ejecutar1($"ATTACH DATABASE '{Ruta(b).Replace("'", "''")}' AS \"{b}\"");
        return b;
    }

    void Ejecutar1(string sql)
    {
        using var c = cn.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    // Runs a batch (or the statement of sp_executesql with its parameters); results go to r.
    public void Ejecutar(string sql, Dictionary<string, object> p, List<Res> r)
    {
        pars = p ?? new();
        try
        {
            foreach (var n in Dialecto.Partir(Dialecto.Tokens(sql))) Correr(n, r);
        }
        catch (SqliteException x) { throw Traducir(x); }
    }

    void Correr(Nodo n, List<Res> r)
    {
        switch (n)
        {
            case Bloque b: foreach (var x in b.L) Correr(x, r); break;
            case Si s:
            {
                using var c = Comando(Dialecto.Convertir(new List<Tok> { new('r', "SELECT CASE WHEN") }.Concat(s.Cond)
                    .Append(new('r', "THEN 1 ELSE 0 END")).ToList(), this)[0]);
                if (Convert.ToInt64(c.ExecuteScalar()) == 1) Correr(s.Entonces, r);
                else if (s.Sino != null) Correr(s.Sino, r);
                break;
            }
            case Simple s: Sentencia(s.T, r); break;
        }
    }

    SqliteCommand Comando(string sql)
    {
        var c = cn.CreateCommand();
        c.CommandText = sql;
        foreach (var (k, v) in pars) c.Parameters.AddWithValue(k, v ?? DBNull.Value);
        return c;
    }

    void Sentencia(List<Tok> t, List<Res> r)
    {
        string u = t[0].U;
        // SET and PRINT statements do nothing here, so SET NOCOUNT, SET IDENTITY_INSERT, SET
        // DATEFORMAT and SET @variable have no effect and PRINT sends no message, unlike SQL
        // Server.
        if (u is "SET" or "PRINT") return;
        if (u == "USE")
        {
            string v = Bd;
            if (!Abrir(t[1].T)) throw new ErrorSql(911, 16, $"Database '{t[1].T}' does not exist. Make sure that the name is entered correctly.");
            r.Add(new Res { NuevaBd = Bd, ViejaBd = v });
            return;
        }
        if (u == "CREATE" && t[1].U == "DATABASE")
        {
            if (Buscar(t[2].T) != null)
                throw new ErrorSql(1801, 16, $"Database '{t[2].T}' already exists. Choose a different database name.");
            File.Create(Ruta(t[2].T)).Dispose();
            r.Add(new Res());
            return;
        }
        var sqls = Dialecto.Convertir(t, this);
        var res = new Res();
        using (var c = Comando(sqls[0]))
        using (var rd = c.ExecuteReader())
        {
            if (rd.FieldCount > 0)
            {
                var decl = Enumerable.Range(0, rd.FieldCount).Select(i => { try { return rd.GetDataTypeName(i); } catch { return ""; } }).ToList();
                res.Filas = new();
                while (rd.Read())
                {
                    var f = new object[rd.FieldCount];
                    rd.GetValues(f);
                    res.Filas.Add(f);
                }
                res.Cols = Enumerable.Range(0, rd.FieldCount).Select(i => TipoCol(Nombre(rd.GetName(i)), decl[i], res.Filas, i)).ToList();
                res.N = res.Filas.Count;
                res.Sel = true;
            }
            else if (u is "INSERT" or "UPDATE" or "DELETE") res.N = rd.RecordsAffected;
        }
        foreach (var s in sqls.Skip(1)) Ejecutar1(s);
        r.Add(res);
    }

    // SQL Server gives no name to an unnamed computed column.
    static string Nombre(string n) => n.Contains('(') || n.StartsWith('\'') || double.TryParse(n, CultureInfo.InvariantCulture, out _) ? "" : n;

    // The declared column type (as Dialecto keeps it), or for a computed column the type of its values.
    static Col TipoCol(string nombre, string decl, List<object[]> filas, int i)
    {
        var d = decl.ToLowerInvariant();
        if (d.StartsWith("decimal_") || d.StartsWith("numeric_"))
        {
            var p = d.Split('_');
            return new(nombre, "decimal", int.Parse(p[1]), int.Parse(p[2]));
        }
        if (d is "" or "integer" or "real" or "text" or "blob")
        {
            // The types of computed columns are guessed from the returned values, so with no rows,
            // or only NULLs, the column is reported as int. SQL Server types it from the
            // expression.
            var v = filas.Select(f => f[i]).Where(x => x is not DBNull).ToList();
            return new(nombre, v.Any(x => x is string) ? "nvarchar" : v.Any(x => x is byte[]) ? "varbinary" : v.Any(x => x is double) ? "float"
                : v.Any(x => x is long l && (l > int.MaxValue || l < int.MinValue)) ? "bigint" : "int");
        }
        return new(nombre, d switch
        {
            "decimal" or "numeric" => "decimal",
            "tinyint" or "smallint" or "int" or "bigint" or "bit" or "float" or "money" or "date" or "datetime" or "datetime2" or "uniqueidentifier" => d,
            "float4" => "real",
            "smallmoney" => "money",
            "smalldatetime" => "datetime",
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => "varbinary",
            _ => "nvarchar"
        }, d is "decimal" or "numeric" ? 18 : 0);
    }

    static readonly (string, int, string)[] Errores =
    {
        (@"no such table: (?:\w+\.)?(.+)", 208, "Invalid object name '{0}'."),
        (@"no such column: (.+)", 207, "Invalid column name '{0}'."),
        (@"has no column named (.+)", 207, "Invalid column name '{0}'."),
        (@"(?:table|view) ""?([^ ""]+)""? already exists", 2714, "There is already an object named '{0}' in the database."),
        (@"UNIQUE constraint failed: (\w+)", 2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo.{0}'."),
        (@"NOT NULL constraint failed: \w+\.(\w+)", 515, "Cannot insert the value NULL into column '{0}'; column does not allow nulls."),
        (@"duplicate column name: (.+)", 2705, "Column names in each table must be unique. Column name '{0}' is specified more than once."),
        (@"near ""(.+?)"": syntax error", 102, "Incorrect syntax near '{0}'."),
        (@"(incomplete input)", 102, "Incorrect syntax near the end of the statement."),
    };

    static ErrorSql Traducir(SqliteException x)
    {
        var s = Regex.Match(x.Message, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline) is { Success: true } m ? m.Groups[1].Value : x.Message;
        foreach (var (rx, num, msg) in Errores)
            if (Regex.Match(s, rx) is { Success: true } g) return new ErrorSql(num, 16, string.Format(msg, g.Groups[1].Value));
        return new ErrorSql(50000, 16, s);
    }

    public void Dispose() => cn?.Dispose();
}
