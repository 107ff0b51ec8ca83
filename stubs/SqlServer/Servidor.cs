// Stand-in for SQL Server for this project: a small TDS 7.4 server on 127.0.0.1 for the managed
// SqlClient of Mono (prelogin without encryption, LOGIN7, SQL batches, RPC sp_executesql),
// handing the SQL to SQLite through Motor. Usage: dotnet SqlServer.dll servidor.ini
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

class Config
{
    public int Puerto = 14330;
    public string Datos = "run/datos", Usuario = "sa", Contrasena = "", Bd = "master", Fecha = "dmy";
    public List<(string Bd, string Ruta)> Scripts = new();

    public static Config Leer(string ruta)
    {
        var c = new Config();
        foreach (var l in File.ReadAllLines(ruta).Select(x => x.Trim()).Where(x => x.Contains('=') && !x.StartsWith('#')))
        {
            string k = l[..l.IndexOf('=')].Trim().ToLowerInvariant(), v = l[(l.IndexOf('=') + 1)..].Trim();
            switch (k)
            {
                case "puerto": c.Puerto = int.Parse(v); break;
                case "datos": c.Datos = Path.GetFullPath(v); break;
                case "usuario": c.Usuario = v; break;
                case "contrasena": c.Contrasena = v; break;
                case "basedatos": c.Bd = v; break;
                case "formatofecha": c.Fecha = v.ToLowerInvariant(); break;
                case "script": c.Scripts.Add((v[..v.IndexOf('|')].Trim(), Path.GetFullPath(v[(v.IndexOf('|') + 1)..].Trim()))); break;
            }
        }
        c.Datos = Path.GetFullPath(c.Datos);
        return c;
    }
}

class Servidor
{
    static readonly byte[] Colacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    static void Main(string[] a)
    {
        var c = Motor.C = Config.Leer(a[0]);
        Directory.CreateDirectory(c.Datos);
        foreach (var (bd, ruta) in c.Scripts)
        {
            if (Motor.Buscar(bd) != null) continue; // a script runs once, into the database it creates
            File.Create(Motor.Ruta(bd)).Dispose();
            using var m = new Motor();
            m.Abrir(bd);
            foreach (var lote in Regex.Split(File.ReadAllText(ruta), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                try { m.Ejecutar(lote, null, new()); }
                catch (Exception e) { Console.Error.WriteLine($"{ruta}: {e.Message}"); }
        }
        if (Motor.Buscar(c.Bd) == null) File.Create(Motor.Ruta(c.Bd)).Dispose();
        var l = new TcpListener(IPAddress.Loopback, c.Puerto);
        l.Start();
        Console.WriteLine("listo");
        while (true)
        {
            var cli = l.AcceptTcpClient();
            new Thread(() => new Servidor(cli).Atender()) { IsBackground = true }.Start();
        }
    }

    readonly TcpClient cli;
    readonly NetworkStream ns;
    readonly Motor motor = new();
    int tamPaquete = 4096;
    byte idPaquete;

    Servidor(TcpClient c) { cli = c; ns = c.GetStream(); }

    void Atender()
    {
        try
        {
            while (Leer() is { } m)
            {
                var (tipo, d) = m;
                switch (tipo)
                {
                    case 0x12: Enviar(Prelogin()); break;
                    case 0x10: Enviar(Login(d)); break;
                    case 0x01: { int h = BitConverter.ToInt32(d, 0); Enviar(Responder(Encoding.Unicode.GetString(d, h, d.Length - h), null, false)); break; }
                    case 0x03: Enviar(Rpc(d)); break;
                    // An attention is answered with a DONE that carries the attention flag. Each
                    // batch has already run to its end by the time the attention is read, so
                    // nothing is cancelled.
                    case 0x06: Enviar(Tokens(w => Done(w, 0xFD, 0x20, 0, 0))); break;
                    default: Enviar(Tokens(w => Done(w, 0xFD, 0, 0, 0))); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { motor.Dispose(); cli.Close(); }
    }

    // ---- packets ----
    bool Llenar(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = ns.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    (byte, byte[])? Leer()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        do
        {
            if (!Llenar(h)) return null;
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Llenar(b)) return null;
            ms.Write(b);
        } while ((h[1] & 1) == 0);
        return (h[0], ms.ToArray());
    }

    void Enviar(byte[] d)
    {
        int max = tamPaquete - 8;
        for (int o = 0; o < d.Length || o == 0; o += max)
        {
            int n = Math.Min(max, d.Length - o);
            bool fin = o + n >= d.Length;
            var h = new byte[] { 0x04, (byte)(fin ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x34, ++idPaquete, 0 };
            ns.Write(h);
            ns.Write(d, o, n);
            if (fin) break;
        }
    }

    static byte[] Tokens(Action<BinaryWriter> f)
    {
        var ms = new MemoryStream();
        using (var w = new BinaryWriter(ms)) f(w);
        return ms.ToArray();
    }

    static void BV(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    static void Done(BinaryWriter w, byte tok, ushort st, ushort cmd, long n) { w.Write(tok); w.Write(st); w.Write(cmd); w.Write(n); }

    static void Token(BinaryWriter w, byte tok, Action<BinaryWriter> f)
    {
        var b = Tokens(f);
        w.Write(tok);
        w.Write((ushort)b.Length);
        w.Write(b);
    }

    static void Error(BinaryWriter w, ErrorSql e) => Token(w, 0xAA, b =>
    {
        b.Write(e.Num); b.Write((byte)1); b.Write(e.Clase);
        b.Write((ushort)e.Message.Length); b.Write(Encoding.Unicode.GetBytes(e.Message));
        BV(b, "SQLSERVER"); BV(b, ""); b.Write(1);
    });

    static void Env(BinaryWriter w, byte tipo, string nuevo, string viejo) => Token(w, 0xE3, b => { b.Write(tipo); BV(b, nuevo); BV(b, viejo); });

    // ---- prelogin and login ----
    static byte[] Prelogin() => new byte[]
    {
        0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
        15, 0, 0x07, 0xD0, 0, 0,  0x02 /* ENCRYPT_NOT_SUP */,  0,  0
    };

    byte[] Login(byte[] d)
    {
        string Cad(int o) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, o), BitConverter.ToUInt16(d, o + 2) * 2);
        int pk = BitConverter.ToInt32(d, 8);
        if (pk >= 512) tamPaquete = pk;
        string usuario = Cad(40), bd = Cad(68);
        var p = d.Skip(BitConverter.ToUInt16(d, 44)).Take(BitConverter.ToUInt16(d, 46) * 2)
            .Select(b => (byte)(((b ^ 0xA5) << 4 | (b ^ 0xA5) >> 4) & 0xFF)).ToArray();
        if (bd == "") bd = Motor.C.Bd;
        var falla = new ErrorSql(18456, 14, $"Login failed for user '{usuario}'.");
        return Tokens(w =>
        {
            if (!usuario.Equals(Motor.C.Usuario, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(p) != Motor.C.Contrasena)
                Error(w, falla);
            else if (!motor.Abrir(bd))
            {
                Error(w, new ErrorSql(4060, 11, $"Cannot open database \"{bd}\" requested by the login. The login failed."));
                Error(w, falla);
            }
            else
            {
                Env(w, 1, motor.Bd, "master");
                Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Colacion); b.Write((byte)0); });
                Env(w, 4, tamPaquete.ToString(), tamPaquete.ToString());
                Token(w, 0xAD, b => { b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 }); BV(b, "Microsoft SQL Server"); b.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
                Done(w, 0xFD, 0, 0, 0);
                return;
            }
            Done(w, 0xFD, 2, 0, 0);
        });
    }

    // ---- RPC: sp_executesql with its parameters ----
    byte[] Rpc(byte[] d)
    {
        int o = BitConverter.ToInt32(d, 0);
        int nl = BitConverter.ToUInt16(d, o);
        o += 2;
        string proc = "sp_executesql";
        // Procedure id 10 is sp_executesql. Any other id or name gets error 2812 below, so stored
        // procedures and other system procedures cannot be called, unlike in SQL Server.
        if (nl == 0xFFFF) { if (BitConverter.ToUInt16(d, o) != 10) proc = "#" + BitConverter.ToUInt16(d, o); o += 2; }
        else { proc = Encoding.Unicode.GetString(d, o, nl * 2); o += nl * 2; }
        o += 2;
        var ps = new List<(string, object)>();
        while (o < d.Length)
        {
            int n = d[o++];
            string nombre = Encoding.Unicode.GetString(d, o, n * 2);
            o += n * 2 + 1;
            ps.Add((nombre, Param(d, ref o)));
        }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            return Tokens(w => { Error(w, new ErrorSql(2812, 16, $"Could not find stored procedure '{proc}'.")); Done(w, 0xFE, 2, 0, 0); });
        // The second parameter, the declaration list, is skipped, so declared types, lengths and
        // OUTPUT markers play no part. Values keep the types that Param decoded.
        return Responder((string)ps[0].Item2, ps.Skip(2).ToDictionary(x => x.Item1, x => x.Item2), true);
    }

    static object Param(byte[] d, ref int o)
    {
        byte t = d[o++];
        int len;
        switch (t)
        {
            case 0x30: case 0x32: len = 1; break;
            case 0x34: len = 2; break;
            case 0x38: case 0x3B: len = 4; break;
            case 0x7F: case 0x3E: case 0x3D: case 0x3C: len = 8; break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: o++; len = d[o++]; break;
            case 0x6A: case 0x6C:
            {
                int esc = d[o + 2];
                o += 3;
                len = d[o++];
                if (len == 0) return null;
                var m = new BigInteger(d.AsSpan(o + 1, len - 1), true);
                // Decimal and numeric parameters become double, as money does further down, so
                // values beyond double's precision lose digits. SQL Server keeps them exact.
                double v = (double)m / Math.Pow(10, esc) * (d[o] == 0 ? -1 : 1);
                o += len;
                return v;
            }
            case 0x28:
                len = d[o++];
                if (len == 0) return null;
                o += 3;
                return Fecha(new DateTime((d[o - 3] | d[o - 2] << 8 | d[o - 1] << 16) * TimeSpan.TicksPerDay));
            case 0x2A:
            {
                int esc = d[o++];
                len = d[o++];
                if (len == 0) return null;
                long tiempo = 0;
                for (int i = len - 4; i >= 0; i--) tiempo = tiempo << 8 | d[o + i];
                int dias = d[o + len - 3] | d[o + len - 2] << 8 | d[o + len - 1] << 16;
                o += len;
                return Fecha(new DateTime(dias * TimeSpan.TicksPerDay + tiempo * (long)Math.Pow(10, 7 - esc)));
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = BitConverter.ToUInt16(d, o);
                o += t is 0xA5 or 0xAD ? 2 : 7;
                byte[] b;
                if (max == 0xFFFF)
                {
                    if (BitConverter.ToUInt64(d, o) == ulong.MaxValue) { o += 8; return null; }
                    var ms = new MemoryStream();
                    for (o += 8; BitConverter.ToInt32(d, o) is int n && n > 0; o += n) { o += 4; ms.Write(d, o, n); }
                    o += 4;
                    b = ms.ToArray();
                }
                else
                {
                    len = BitConverter.ToUInt16(d, o);
                    o += 2;
                    if (len == 0xFFFF) return null;
                    b = d[o..(o + len)];
                    o += len;
                }
                // Non-Unicode text is decoded as Latin-1 whatever collation came with the
                // parameter, while SQL Server uses the collation's code page.
                return t is 0xA5 or 0xAD ? b : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0x63: case 0x23: case 0x22:
            {
                o += t == 0x22 ? 4 : 9;
                len = BitConverter.ToInt32(d, o);
                o += 4;
                if (len < 0) return null;
                var b = d[o..(o + len)];
                o += len;
                return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            default: throw new ErrorSql(8016, 16, $"The incoming RPC parameter type 0x{t:X2} is not supported.");
        }
        if (len == 0) return null;
        var s = d.AsSpan(o, len);
        o += len;
        return t switch
        {
            0x6D or 0x3B or 0x3E => len == 4 ? BitConverter.ToSingle(s) : BitConverter.ToDouble(s),
            0x6E or 0x3C => len == 4 ? BitConverter.ToInt32(s) / 10000.0 : ((long)BitConverter.ToInt32(s) << 32 | BitConverter.ToUInt32(s[4..])) / 10000.0,
            0x6F or 0x3D => Fecha(len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(s)).AddMinutes(BitConverter.ToUInt16(s[2..]))
                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(s)).AddTicks((long)Math.Round(BitConverter.ToUInt32(s[4..]) * 100000 / 3.0))),
            0x24 => new Guid(s).ToString().ToUpperInvariant(),
            0x68 or 0x32 => (long)(s[0] != 0 ? 1 : 0),
            _ => len switch { 1 => (long)s[0], 2 => BitConverter.ToInt16(s), 4 => BitConverter.ToInt32(s), _ => BitConverter.ToInt64(s) }
        };
    }

    static string Fecha(DateTime f) => f.TimeOfDay == TimeSpan.Zero ? f.ToString("yyyy-MM-dd") : f.ToString("yyyy-MM-dd HH:mm:ss.fff");

    // ---- a batch's results as tokens ----
    byte[] Responder(string sql, Dictionary<string, object> pars, bool rpc)
    {
        var r = new List<Res>();
        ErrorSql e = null;
        // The batch stops at the first error. SQL Server goes on to the next statement after many
        // statement-level errors, such as a constraint violation.
        try { motor.Ejecutar(sql, pars, r); }
        catch (ErrorSql x) { e = x; }
        catch (Exception x) { e = new ErrorSql(50000, 16, x.Message); }
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        for (int i = 0; i < r.Count; i++)
        {
            byte[] b;
            try { b = Tokens(t => Resultado(t, r[i], rpc || i < r.Count - 1 || e != null, rpc)); }
            catch (Exception x) { e = x as ErrorSql ?? new ErrorSql(245, 16, "Conversion failed: " + x.Message); break; }
            w.Write(b);
        }
        if (e != null) Error(w, e);
        // An RPC answer carries only a return status of 0 and no RETURNVALUE tokens, so no OUTPUT
        // parameter value is sent back, unlike SQL Server.
        if (rpc) { w.Write((byte)0x79); w.Write(0); Done(w, 0xFE, (ushort)(e != null ? 2 : 0), 0, 0); }
        else if (e != null || r.Count == 0) Done(w, 0xFD, (ushort)(e != null ? 2 : 0), 0, 0);
        return ms.ToArray();
    }

    static void Resultado(BinaryWriter w, Res r, bool mas, bool rpc)
    {
        if (r.NuevaBd != null) Env(w, 1, r.NuevaBd, r.ViejaBd);
        if (r.Cols != null)
        {
            w.Write((byte)0x81);
            w.Write((ushort)r.Cols.Count);
            foreach (var c in r.Cols)
            {
                w.Write(0u);
                // Flags value 1 marks every column as nullable, with no identity or updatable
                // bits, whatever the table declares. SQL Server reports each column's own flags.
                w.Write((ushort)1);
                switch (c.K)
                {
                    case "decimal": w.Write(new byte[] { 0x6A, 17, (byte)c.P, (byte)c.S }); break;
                    case "date": w.Write((byte)0x28); break;
                    case "datetime2": w.Write(new byte[] { 0x2A, 7 }); break;
                    // Text and binary columns are always described as nvarchar(max) and
                    // varbinary(max), not with their declared type and length as in SQL Server.
                    case "nvarchar": w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Colacion); break;
                    case "varbinary": w.Write(new byte[] { 0xA5, 0xFF, 0xFF }); break;
                    default: var (t, n) = Fijo(c.K); w.Write(t); w.Write(n); break;
                }
                BV(w, c.Nombre);
            }
            foreach (var f in r.Filas)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < f.Length; i++) Valor(w, r.Cols[i], f[i]);
            }
        }
        ushort st = (ushort)((mas ? 1 : 0) | (r.N >= 0 ? 0x10 : 0));
        Done(w, rpc ? (byte)0xFF : (byte)0xFD, st, (ushort)(r.Sel ? 0xC1 : 0), Math.Max(r.N, 0));
    }

    static (byte, byte) Fijo(string k) => k switch
    {
        "tinyint" => (0x26, 1), "smallint" => (0x26, 2), "int" => (0x26, 4), "bigint" => (0x26, 8), "bit" => (0x68, 1),
        "float" => (0x6D, 8), "real" => (0x6D, 4), "money" => (0x6E, 8), "datetime" => (0x6F, 8), _ => (0x24, 16)
    };

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static void Valor(BinaryWriter w, Col c, object v)
    {
        if (v is DBNull) { if (c.K is "nvarchar" or "varbinary") w.Write(ulong.MaxValue); else w.Write((byte)0); return; }
        DateTime F() => v is string s ? DateTime.Parse(s, Inv) : throw new ErrorSql(241, 16, "Conversion failed when converting date and/or time from character string.");
        long L() => v is string s ? long.Parse(s, Inv) : Convert.ToInt64(v is double d ? Math.Truncate(d) : v, Inv);
        decimal M() => v is string s ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);
        switch (c.K)
        {
            case "tinyint": w.Write((byte)1); w.Write((byte)L()); break;
            case "smallint": w.Write((byte)2); w.Write((short)L()); break;
            case "int": w.Write((byte)4); w.Write((int)L()); break;
            case "bigint": w.Write((byte)8); w.Write(L()); break;
            case "bit": w.Write((byte)1); w.Write((byte)(v is string sb ? (sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : L() != 0 ? 1 : 0)); break;
            case "float": w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
            case "real": w.Write((byte)4); w.Write(Convert.ToSingle(v, Inv)); break;
            case "money": { long m = (long)Math.Round(M() * 10000); w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((int)m); break; }
            case "decimal":
            {
                var m = Math.Round(M(), Math.Min(c.S, 28), MidpointRounding.AwayFromZero);
                var b = decimal.GetBits(m);
                var n = (new BigInteger((uint)b[0]) | new BigInteger((uint)b[1]) << 32 | new BigInteger((uint)b[2]) << 64) * BigInteger.Pow(10, c.S - (b[3] >> 16 & 0xFF));
                var buf = new byte[16];
                n.ToByteArray(true).AsSpan(0, Math.Min(16, n.GetByteCount(true))).CopyTo(buf);
                w.Write((byte)17); w.Write((byte)(b[3] < 0 ? 0 : 1)); w.Write(buf);
                break;
            }
            case "date": { var f = F(); w.Write((byte)3); Tres(w, (int)(f.Ticks / TimeSpan.TicksPerDay)); break; }
            case "datetime":
            {
                var f = F();
                w.Write((byte)8); w.Write((f.Date - new DateTime(1900, 1, 1)).Days); w.Write((int)Math.Round(f.TimeOfDay.Ticks * 3 / 100000.0));
                break;
            }
            case "datetime2":
            {
                var f = F();
                w.Write((byte)8);
                long t = f.TimeOfDay.Ticks;
                for (int i = 0; i < 5; i++) w.Write((byte)(t >> (8 * i)));
                Tres(w, (int)(f.Ticks / TimeSpan.TicksPerDay));
                break;
            }
            case "uniqueidentifier": w.Write((byte)16); w.Write((v is byte[] g ? new Guid(g) : Guid.Parse((string)v)).ToByteArray()); break;
            case "nvarchar": Plp(w, Encoding.Unicode.GetBytes(v is double d ? d.ToString("R", Inv) : Convert.ToString(v, Inv))); break;
            default: Plp(w, v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Inv))); break;
        }
    }

    static void Tres(BinaryWriter w, int n) { w.Write((byte)n); w.Write((byte)(n >> 8)); w.Write((byte)(n >> 16)); }

    static void Plp(BinaryWriter w, byte[] b)
    {
        w.Write((ulong)b.Length);
        if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
        w.Write(0);
    }
}
