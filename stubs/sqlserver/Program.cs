// Stands in for SQL Server: a TDS 7.4 listener (the part of the protocol that System.Data.SqlClient
// uses) which hands each T-SQL batch, rewritten by Tsql.cs, to PostgreSQL through Npgsql.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;

static class Program
{
    static void Main(string[] args)
    {
        int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433");
        var nasluch = new TcpListener(IPAddress.Loopback, port);
        nasluch.Start();
        Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, PostgreSQL at {Sesja.PgHost}:{Sesja.PgPort}");
        while (true)
        {
            var klient = nasluch.AcceptTcpClient();
            new Thread(() => new Sesja(klient).Obsluz()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection and the one PostgreSQL connection that serves it.</summary>
class Sesja
{
    public static readonly string PgHost = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1";
    public static readonly string PgPort = Environment.GetEnvironmentVariable("PGPORT") ?? "5432";
    static readonly byte[] Kolacja = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish_CI_AS
    static readonly DateTime Rok1900 = new DateTime(1900, 1, 1);

    readonly TcpClient klient;
    readonly NetworkStream strumien;
    NpgsqlConnection pg;
    int rozmiarPakietu = 4096;
    byte nrPakietu;

    public Sesja(TcpClient klient) { this.klient = klient; strumien = klient.GetStream(); }

    public void Obsluz()
    {
        try
        {
            while (true)
            {
                byte[] dane = Odbierz(out byte typ, out byte status);
                if (dane == null) break;
                // Unlike SQL Server, which resets all session state for a reused pooled
                // connection, this stub only rolls back the open PostgreSQL transaction, so
                // temporary tables and SET options carry over.
                if ((status & 0x08) != 0 && pg != null) Cicho("rollback"); // RESETCONNECTION: a pooled connection is reused
                switch (typ)
                {
                    case 0x12: Prelogin(); break;
                    case 0x10: if (!Login(dane)) return; break;
                    case 0x01: Batch(dane); break;
                    case 0x03: Rpc(dane); break;
                    case 0x0E: Transakcja(dane); break;
                    // Each request here has already run to completion before the next packet is
                    // read, so ATTENTION is only acknowledged; SQL Server instead cancels the
                    // request that is still running.
                    case 0x06: { var w = new Bufor(); Done(w, 0xFD, 0x20, 0, 0); Wyslij(w); break; } // ATTENTION
                    default: throw new InvalidDataException("unsupported TDS packet type " + typ);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException) { }
        catch (Exception e) { Console.WriteLine("session ended: " + e); }
        finally { pg?.Dispose(); klient.Close(); }
    }

    // ---- packets ----

    byte[] Odbierz(out byte typ, out byte status)
    {
        var wynik = new MemoryStream();
        typ = 0; status = 0;
        var naglowek = new byte[8];
        do
        {
            if (!Czytaj(naglowek, 8)) return null;
            typ = naglowek[0]; status = (byte)(status | naglowek[1]);
            var dane = new byte[(naglowek[2] << 8 | naglowek[3]) - 8];
            if (!Czytaj(dane, dane.Length)) return null;
            wynik.Write(dane);
        } while ((naglowek[1] & 0x01) == 0);
        return wynik.ToArray();
    }

    bool Czytaj(byte[] b, int n)
    {
        for (int p = 0; p < n;)
        {
            int k = strumien.Read(b, p, n - p);
            if (k <= 0) return false;
            p += k;
        }
        return true;
    }

    /// <summary>Sends a reply (type 0x04) split into packets of the size LOGIN7 asked for.</summary>
    void Wyslij(Bufor w)
    {
        byte[] dane = w.ToArray();
        int porcja = rozmiarPakietu - 8, p = 0;
        do
        {
            int n = Math.Min(porcja, dane.Length - p);
            bool ostatni = p + n >= dane.Length;
            var pakiet = new byte[n + 8];
            pakiet[0] = 0x04; pakiet[1] = (byte)(ostatni ? 1 : 0);
            pakiet[2] = (byte)((n + 8) >> 8); pakiet[3] = (byte)(n + 8);
            // The SPID in the header is always 0x0033, whereas SQL Server gives each session its
            // own.
            pakiet[5] = 0x33; pakiet[6] = ++nrPakietu;
            Array.Copy(dane, p, pakiet, 8, n);
            strumien.Write(pakiet);
            p += n;
        } while (p < dane.Length);
    }

    static int PoNaglowkach(byte[] d) => BitConverter.ToInt32(d, 0); // ALL_HEADERS: total length first

    // ---- login ----

    void Prelogin()
    {
        // The ENCRYPTION option value 2 means encryption is not supported, so this stub never
        // negotiates TLS, unlike SQL Server, which can encrypt the connection.
        var w = new Bufor();
        // option table: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator; data follows at 26
        byte[][] opcje = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int poz = opcje.Length * 5 + 1;
        for (int i = 0; i < opcje.Length; i++)
        {
            w.B((byte)i); w.U16BE(poz); w.U16BE(opcje[i].Length);
            poz += opcje[i].Length;
        }
        w.B(0xFF);
        foreach (var o in opcje) w.Write(o);
        Wyslij(w);
    }

    bool Login(byte[] d)
    {
        string Pole(int i) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 36 + 4 * i), 2 * BitConverter.ToUInt16(d, 38 + 4 * i));
        int rozmiar = BitConverter.ToInt32(d, 8);
        string uzytkownik = Pole(1), baza = Pole(8).ToLowerInvariant();
        int off = BitConverter.ToUInt16(d, 44), len = BitConverter.ToUInt16(d, 46) * 2;
        var haslo = new byte[len];
        for (int i = 0; i < len; i++) { int b = d[off + i] ^ 0xA5; haslo[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        var w = new Bufor();
        try
        {
            var cs = new NpgsqlConnectionStringBuilder { Host = PgHost, Port = int.Parse(PgPort), Username = uzytkownik, CommandTimeout = 0 };
            if (baza != "") cs.Database = baza;
            if (len > 0) cs.Password = Encoding.Unicode.GetString(haslo);
            pg = new NpgsqlConnection(cs.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            Blad(w, 18456, 14, $"Login failed for user '{uzytkownik}'. {e.Message}");
            Done(w, 0xFD, 0x02, 0, 0);
            Wyslij(w);
            return false;
        }
        if (rozmiar >= 512 && rozmiar <= 32767) rozmiarPakietu = rozmiar;
        EnvChange(w, 1, Encoding.Unicode.GetBytes(pg.Database), Encoding.Unicode.GetBytes("master"), true);
        EnvChange(w, 7, Kolacja, new byte[0], false);
        EnvChange(w, 4, Encoding.Unicode.GetBytes(rozmiarPakietu.ToString()), Encoding.Unicode.GetBytes("4096"), true);
        var ack = new Bufor();
        // The LOGINACK always reports the same product name and version, unlike SQL Server, which
        // reports its actual build.
        ack.B(1); ack.B(0x74); ack.B(0); ack.B(0); ack.B(4); // interface SQL, TDS 7.4
        ack.BVarchar("Microsoft SQL Server"); ack.B(15); ack.B(0); ack.B(0x07); ack.B(0xD0);
        w.B(0xAD); w.U16((int)ack.Length); w.Write(ack.ToArray());
        Done(w, 0xFD, 0, 0, 0);
        Wyslij(w);
        return true;
    }

    static void EnvChange(Bufor w, byte typ, byte[] nowa, byte[] stara, bool tekst)
    {
        int dziel = tekst ? 2 : 1; // B_VARCHAR lengths count characters, B_VARBYTE bytes
        w.B(0xE3); w.U16(3 + nowa.Length + stara.Length);
        w.B(typ); w.B((byte)(nowa.Length / dziel)); w.Write(nowa); w.B((byte)(stara.Length / dziel)); w.Write(stara);
    }

    // ---- requests ----

    void Batch(byte[] d)
    {
        int poz = PoNaglowkach(d);
        var polecenia = Tsql.Przeloz(Encoding.Unicode.GetString(d, poz, d.Length - poz), null, out var pisownia);
        Wykonaj(polecenia, pisownia, false);
    }

    /// <summary>sp_executesql: @stmt, @params, then the values, each put into the statement as a literal.</summary>
    void Rpc(byte[] d)
    {
        var r = new Czytnik(d, PoNaglowkach(d));
        int dl = r.U16();
        string proc = dl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Tekst(dl);
        r.U16(); // option flags
        var wartosci = new List<(string nazwa, string literal)>();
        // Any procedure other than sp_executesql fails with error 2812, unlike SQL Server, which
        // runs stored procedures; no OUTPUT parameter values are returned either, only a
        // RETURNSTATUS.
        string blad = proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? null : $"Could not find stored procedure '{proc}'.";
        try
        {
            while (blad == null && r.Poz < d.Length)
            {
                string nazwa = r.Tekst(r.B());
                r.B(); // status flags
                wartosci.Add((nazwa.ToLowerInvariant(), Parametr(r)));
            }
        }
        catch (NotSupportedException e) { blad = e.Message; }
        if (blad != null || wartosci.Count == 0)
        {
            var w = new Bufor();
            Blad(w, 2812, 16, blad ?? "sp_executesql without @stmt");
            Done(w, 0xFE, 0x02, 0, 0);
            Wyslij(w);
            return;
        }
        string stmt = wartosci[0].literal; // a quoted literal: take the text back out
        stmt = stmt.Substring(1, stmt.Length - 2).Replace("''", "'");
        var parametry = new Dictionary<string, string>();
        // Parameter values are pasted into the statement text as literals rather than bound, so
        // typing and quoting follow PostgreSQL rules, not SQL Server's.
        for (int i = 2; i < wartosci.Count; i++) parametry[wartosci[i].nazwa] = wartosci[i].literal;
        Wykonaj(Tsql.Przeloz(stmt, parametry, out var pisownia), pisownia, true);
    }

    /// <summary>Reads one RPC parameter (TYPE_INFO and value) and returns it as a PostgreSQL literal.</summary>
    static string Parametr(Czytnik r)
    {
        byte typ = r.B();
        var ci = CultureInfo.InvariantCulture;
        string Liczba(string s) => s.StartsWith("-") ? "(" + s + ")" : s;
        switch (typ)
        {
            case 0x26: // INTN
                { r.B(); int n = r.B(); return n switch { 0 => "NULL", 1 => r.B().ToString(), 2 => Liczba(r.I16().ToString()), 4 => Liczba(r.I32().ToString()), _ => Liczba(r.I64().ToString()) }; }
            case 0x68: // BITN
                { r.B(); int n = r.B(); return n == 0 ? "NULL" : r.B() != 0 ? "1" : "0"; }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                {
                    r.B(); r.B(); int skala = r.B(); int n = r.B();
                    if (n == 0) return "NULL";
                    bool plus = r.B() == 1;
                    var m = new BigInteger(r.Bajty(n - 1), isUnsigned: true);
                    string s = m.ToString().PadLeft(skala + 1, '0');
                    if (skala > 0) s = s.Insert(s.Length - skala, ".");
                    return plus ? s : "(-" + s + ")";
                }
            case 0x6D: // FLTN
                { r.B(); int n = r.B(); return n == 0 ? "NULL" : Liczba(n == 4 ? r.F32().ToString("R", ci) : r.F64().ToString("R", ci)); }
            case 0x6E: // MONEYN
                {
                    r.B(); int n = r.B();
                    if (n == 0) return "NULL";
                    long v = n == 4 ? r.I32() : ((long)r.I32() << 32) | (uint)r.I32();
                    return Liczba((v / 10000m).ToString(ci));
                }
            case 0x6F: // DATETIMN
                {
                    r.B(); int n = r.B();
                    if (n == 0) return "NULL";
                    DateTime t = n == 4 ? Rok1900.AddDays(r.U16()).AddMinutes(r.U16()) : Rok1900.AddDays(r.I32()).AddMilliseconds(Math.Round((uint)r.I32() * 10 / 3.0));
                    return Data(t);
                }
            case 0x28: case 0x2A: // DATEN, DATETIME2N
                {
                    int skala = typ == 0x2A ? r.B() : 0; int n = r.B();
                    if (n == 0) return "NULL";
                    long czas = 0;
                    var b = r.Bajty(n - 3);
                    for (int i = b.Length - 1; i >= 0; i--) czas = czas << 8 | b[i];
                    var db = r.Bajty(3);
                    var t = new DateTime(1, 1, 1).AddDays(db[0] | db[1] << 8 | db[2] << 16).AddTicks(czas * (long)Math.Pow(10, 7 - skala));
                    return Data(t);
                }
            case 0x24: // GUID
                { r.B(); int n = r.B(); return n == 0 ? "NULL" : "'" + new Guid(r.Bajty(16)) + "'"; }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                {
                    int max = r.U16(); r.Bajty(5);
                    Encoding kod = typ == 0xE7 || typ == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                    if (max == 0xFFFF) // PLP
                    {
                        if (r.I64() == -1) return "NULL";
                        var ms = new MemoryStream();
                        for (int k; (k = r.I32()) != 0;) ms.Write(r.Bajty(k));
                        return Tekst(kod.GetString(ms.ToArray()));
                    }
                    int n = r.U16();
                    return n == 0xFFFF ? "NULL" : Tekst(kod.GetString(r.Bajty(n)));
                }
            case 0x63: case 0x23: // NTEXT, TEXT
                {
                    r.I32(); r.Bajty(5);
                    int n = r.I32();
                    return n == -1 ? "NULL" : Tekst((typ == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(r.Bajty(n)));
                }
            default:
                throw new NotSupportedException($"parameter type 0x{typ:X2} is not supported by the stand-in");
        }
    }

    static string Tekst(string s) => "'" + s.Replace("'", "''") + "'";
    static string Data(DateTime t) => "timestamp '" + t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";

    /// <summary>Transaction manager requests of SqlTransaction: begin, commit, rollback.</summary>
    void Transakcja(byte[] d)
    {
        int rodzaj = BitConverter.ToUInt16(d, PoNaglowkach(d));
        var w = new Bufor();
        var deskryptor = BitConverter.GetBytes(1L);
        // The transaction descriptor is always 1, unlike SQL Server, which issues a distinct
        // descriptor per transaction. Any request kind other than 5, 7 or 8 gets an empty DONE and
        // nothing is run.
        if (rodzaj == 5) { Cicho("begin"); EnvChange(w, 8, deskryptor, new byte[0], false); }
        else if (rodzaj == 7) { Cicho("commit"); EnvChange(w, 9, new byte[0], deskryptor, false); }
        else if (rodzaj == 8) { Cicho("rollback"); EnvChange(w, 10, new byte[0], deskryptor, false); }
        Done(w, 0xFD, 0, 0, 0);
        Wyslij(w);
    }

    void Cicho(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    // ---- execution and results ----

    enum Typ { Int4, Int8, Dec, Flt, Bit, Data, Tekst }

    /// <summary>Runs the statements one by one: a result set or a DONE count each; the first error ends the batch.</summary>
    void Wykonaj(List<string> polecenia, Dictionary<string, string> pisownia, bool rpc)
    {
        var w = new Bufor();
        byte done = rpc ? (byte)0xFF : (byte)0xFD; // DONEINPROC inside sp_executesql
        bool blad = false;
        for (int i = 0; i < polecenia.Count && !blad; i++)
        {
            int wiecej = rpc || i < polecenia.Count - 1 ? 0x01 : 0;
            try
            {
                using var batch = new NpgsqlBatch(pg) { BatchCommands = { new NpgsqlBatchCommand(polecenia[i]) } };
                long wierszy = 0;
                using (var r = batch.ExecuteReader())
                {
                    if (r.FieldCount > 0) wierszy = ZbiorWynikow(w, r, pisownia);
                }
                var bc = batch.BatchCommands[0];
                if (bc.StatementType == StatementType.Select || bc.StatementType == StatementType.Fetch)
                    Done(w, done, 0x10 | wiecej, 0xC1, wierszy);
                else if (bc.StatementType is StatementType.Insert or StatementType.Update or StatementType.Delete or StatementType.Merge or StatementType.CreateTableAs)
                    Done(w, done, 0x10 | wiecej, bc.StatementType switch { StatementType.Insert => 0xC3, StatementType.Delete => 0xC4, _ => 0xC5 }, bc.RecordsAffected);
                else
                    Done(w, done, wiecej, 0xC6, 0);
            }
            catch (Exception e) when (e is NpgsqlException || e is InvalidCastException || e is OverflowException)
            {
                var pe = e as PostgresException;
                Console.WriteLine($"error: {(pe != null ? pe.SqlState + " " + pe.MessageText : e.Message)}\n  in: {polecenia[i]}");
                Blad(w, pe == null ? 50000 : Numer(pe.SqlState), 16, pe?.MessageText ?? e.Message);
                Done(w, done, rpc ? 0x03 : 0x02, 0xC1, 0);
                blad = true;
                if (pg.State != System.Data.ConnectionState.Open) throw;
            }
        }
        if (polecenia.Count == 0 && !rpc) Done(w, 0xFD, 0, 0, 0);
        if (rpc)
        {
            w.B(0x79); w.I32(blad ? -6 : 0); // RETURNSTATUS
            Done(w, 0xFE, blad ? 0x02 : 0, 0xE0, 0);
        }
        Wyslij(w);
    }

    /// <summary>SQL Server's numbers for the errors a caller may tell apart; 50000 for the rest.</summary>
    static int Numer(string stan) => stan switch
    {
        "42P07" => 2714, "42701" => 2705, "23505" => 2627, "42P01" => 208, "42703" => 207, "42601" => 102, "22012" => 8134, _ => 50000
    };

    /// <summary>Writes COLMETADATA and the ROW tokens of one result set; returns the row count.</summary>
    static long ZbiorWynikow(Bufor w, NpgsqlDataReader r, Dictionary<string, string> pisownia)
    {
        int n = r.FieldCount;
        var typy = new Typ[n];
        var skale = new int[n];
        var dlugie = new bool[n];
        for (int i = 0; i < n; i++)
        {
            Type t = r.GetFieldType(i);
            typy[i] = t == typeof(int) || t == typeof(short) || t == typeof(byte) ? Typ.Int4 : t == typeof(long) ? Typ.Int8
                : t == typeof(decimal) ? Typ.Dec : t == typeof(double) || t == typeof(float) ? Typ.Flt : t == typeof(bool) ? Typ.Bit
                : t == typeof(DateTime) || t == typeof(DateTimeOffset) ? Typ.Data : Typ.Tekst;
            var m = System.Text.RegularExpressions.Regex.Match(r.GetDataTypeName(i), @"numeric\(\d+, *(\d+)\)");
            // Result columns use a fixed set of wire types: every integer narrower than bigint is
            // sent as int, numerics as decimal(38, s), and date/time values as DATETIME with its
            // 1/300-second precision. Everything else is sent as nvarchar(4000) or nvarchar(max),
            // whereas SQL Server reports each column's declared type.
            if (m.Success) skale[i] = int.Parse(m.Groups[1].Value);
        }
        var wiersze = new List<object[]>();
        while (r.Read())
        {
            var v = new object[n];
            for (int i = 0; i < n; i++)
            {
                object o = r.IsDBNull(i) ? null : r.GetValue(i);
                if (o is DateTimeOffset dto) o = dto.LocalDateTime;
                if (o != null && typy[i] == Typ.Tekst) o = Convert.ToString(o, CultureInfo.InvariantCulture);
                if (o is decimal dd) skale[i] = Math.Max(skale[i], dd.Scale);
                if (o is string s && s.Length > 4000) dlugie[i] = true;
                v[i] = o;
            }
            wiersze.Add(v);
        }
        w.B(0x81); w.U16(n);
        for (int i = 0; i < n; i++)
        {
            w.I32(0); w.U16(0x0001); // user type, flags: nullable
            skale[i] = Math.Min(skale[i], 28);
            switch (typy[i])
            {
                case Typ.Int4: w.B(0x26); w.B(4); break;
                case Typ.Int8: w.B(0x26); w.B(8); break;
                case Typ.Dec: w.B(0x6A); w.B(17); w.B(38); w.B((byte)skale[i]); break;
                case Typ.Flt: w.B(0x6D); w.B(8); break;
                case Typ.Bit: w.B(0x68); w.B(1); break;
                case Typ.Data: w.B(0x6F); w.B(8); break;
                // Every text column carries the fixed collation bytes, unlike SQL Server, which
                // reports the column's own collation.
                default: w.B(0xE7); w.U16(dlugie[i] ? 0xFFFF : 8000); w.Write(Kolacja); break;
            }
            string nazwa = r.GetName(i);
            nazwa = nazwa == "?column?" ? "" : pisownia.GetValueOrDefault(nazwa.ToLowerInvariant(), nazwa);
            w.BVarchar(nazwa);
        }
        foreach (var v in wiersze)
        {
            w.B(0xD1);
            for (int i = 0; i < n; i++)
            {
                object o = v[i];
                if (o == null)
                {
                    if (typy[i] != Typ.Tekst) w.B(0);
                    else if (dlugie[i]) w.I64(-1);
                    else w.U16(0xFFFF);
                    continue;
                }
                switch (typy[i])
                {
                    case Typ.Int4: w.B(4); w.I32(Convert.ToInt32(o)); break;
                    case Typ.Int8: w.B(8); w.I64((long)o); break;
                    case Typ.Dec: w.B(17); Dziesietna(w, (decimal)o, skale[i]); break;
                    case Typ.Flt: w.B(8); w.Write(BitConverter.GetBytes(Convert.ToDouble(o))); break;
                    case Typ.Bit: w.B(1); w.B((bool)o ? (byte)1 : (byte)0); break;
                    case Typ.Data:
                        {
                            var t = (DateTime)o;
                            long tiki = (long)Math.Round(t.TimeOfDay.Ticks * 3 / 100000.0);
                            int dni = (t.Date - Rok1900).Days;
                            if (tiki >= 300L * 86400) { dni++; tiki = 0; }
                            w.B(8); w.I32(dni); w.I32((int)tiki);
                            break;
                        }
                    default:
                        {
                            var b = Encoding.Unicode.GetBytes((string)o);
                            if (dlugie[i]) { w.I64(b.Length); if (b.Length > 0) { w.I32(b.Length); w.Write(b); } w.I32(0); }
                            else { w.U16(b.Length); w.Write(b); }
                            break;
                        }
                }
            }
        }
        return wiersze.Count;
    }

    /// <summary>DECIMALN value with the column's scale: sign byte, then the unscaled value in 16 bytes.</summary>
    static void Dziesietna(Bufor w, decimal d, int skala)
    {
        d = Math.Round(d, skala);
        int[] bity = decimal.GetBits(d);
        var m = new BigInteger((uint)bity[0]) | new BigInteger((uint)bity[1]) << 32 | new BigInteger((uint)bity[2]) << 64;
        m *= BigInteger.Pow(10, skala - d.Scale);
        w.B(d < 0 ? (byte)0 : (byte)1);
        var b = new byte[16];
        m.TryWriteBytes(b, out _, isUnsigned: true);
        w.Write(b);
    }

    static void Done(Bufor w, byte token, int status, int polecenie, long wierszy)
    {
        w.B(token); w.U16(status); w.U16(polecenie); w.I64(wierszy);
    }

    static void Blad(Bufor w, int numer, byte klasa, string tresc)
    {
        var b = new Bufor();
        b.I32(numer); b.B(1); b.B(klasa);
        b.U16(tresc.Length); b.Write(Encoding.Unicode.GetBytes(tresc));
        b.BVarchar("localhost"); b.BVarchar(""); b.I32(1);
        w.B(0xAA); w.U16((int)b.Length); w.Write(b.ToArray());
    }
}

/// <summary>Little-endian writer of TDS tokens.</summary>
class Bufor : MemoryStream
{
    public void B(byte b) => WriteByte(b);
    public void U16(int v) { WriteByte((byte)v); WriteByte((byte)(v >> 8)); }
    public void U16BE(int v) { WriteByte((byte)(v >> 8)); WriteByte((byte)v); }
    public void I32(int v) => Write(BitConverter.GetBytes(v));
    public void I64(long v) => Write(BitConverter.GetBytes(v));
    public void BVarchar(string s) { B((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
}

/// <summary>Little-endian reader over a request.</summary>
class Czytnik
{
    readonly byte[] d;
    public int Poz;
    public Czytnik(byte[] d, int poz) { this.d = d; Poz = poz; }
    public byte B() => d[Poz++];
    public int U16() { Poz += 2; return BitConverter.ToUInt16(d, Poz - 2); }
    public short I16() { Poz += 2; return BitConverter.ToInt16(d, Poz - 2); }
    public int I32() { Poz += 4; return BitConverter.ToInt32(d, Poz - 4); }
    public long I64() { Poz += 8; return BitConverter.ToInt64(d, Poz - 8); }
    public float F32() { Poz += 4; return BitConverter.ToSingle(d, Poz - 4); }
    public double F64() { Poz += 8; return BitConverter.ToDouble(d, Poz - 8); }
    public byte[] Bajty(int n) { Poz += n; return d[(Poz - n)..Poz]; }
    public string Tekst(int znakow) => Encoding.Unicode.GetString(Bajty(2 * znakow));
}
