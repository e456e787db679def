// Stands in for SQL Server: turns a T-SQL batch into PostgreSQL statements by general rules applied
// outside string literals and comments. What a rewrite cannot say (text + text, timestamp + days,
// the convert/datediff helpers, sys.objects) comes from prelude.sql.
using System.Text;

static class Tsql
{
    enum R { Spacja, Tekst, Nazwa, Slowo, Liczba, Znak, Gotowe }

    record struct Token(R Rodzaj, string Wartosc)
    {
        public string Male => Wartosc.ToLowerInvariant();
    }

    static readonly HashSet<string> NowePolecenie = new() { "insert", "update", "delete", "create", "alter", "drop", "truncate" };

    /// <summary>
    /// Rewrites a batch into statements. Parameters (lower-case name with @ → literal) replace their
    /// names; pisownia maps each lower-cased name used in the batch to its first spelling, so result
    /// columns keep the case the query gave them.
    /// </summary>
    public static List<string> Przeloz(string tsql, Dictionary<string, string> parametry, out Dictionary<string, string> pisownia)
    {
        var tokeny = Tokenizuj(tsql);
        pisownia = new Dictionary<string, string>();
        for (int i = 0; i < tokeny.Count; i++)
        {
            var t = tokeny[i];
            if (t.Rodzaj == R.Slowo || t.Rodzaj == R.Nazwa) pisownia.TryAdd(t.Male, t.Wartosc);
            if (t.Rodzaj == R.Slowo && parametry != null && parametry.TryGetValue(t.Male, out var lit)) tokeny[i] = new Token(R.Gotowe, lit);
        }
        var wynik = new List<string>();
        foreach (var polecenie in Podziel(tokeny))
        {
            string rodzaj = polecenie[0].Male;
            if (rodzaj == "set") continue; // session options (SET NOCOUNT ON, ...) mean nothing to PostgreSQL
            var sb = new StringBuilder();
            Zapisz(polecenie, 0, polecenie.Count, rodzaj, sb);
            wynik.Add(sb.ToString().Trim());
        }
        return wynik;
    }

    static List<Token> Tokenizuj(string s)
    {
        var t = new List<Token>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            int p = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                t.Add(new Token(R.Spacja, " "));
            }
            else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                t.Add(new Token(R.Spacja, " "));
            }
            else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int k = s.IndexOf("*/", i + 2);
                i = k < 0 ? s.Length : k + 2;
                t.Add(new Token(R.Spacja, " "));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                t.Add(new Token(R.Tekst, Ujete(s, ref i, '\'', '\'')));
            }
            else if (c == '[') t.Add(new Token(R.Nazwa, Ujete(s, ref i, '[', ']')));
            else if (c == '"') t.Add(new Token(R.Nazwa, Ujete(s, ref i, '"', '"')));
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                t.Add(new Token(R.Slowo, s[p..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                {
                    i++;
                    if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
                    while (i < s.Length && char.IsDigit(s[i])) i++;
                }
                t.Add(new Token(R.Liczba, s[p..i]));
            }
            else { t.Add(new Token(R.Znak, c.ToString())); i++; }
        }
        return t;
    }

    /// <summary>Reads a quoted text or name; the closing character written twice stands for itself.</summary>
    static string Ujete(string s, ref int i, char otw, char zam)
    {
        var sb = new StringBuilder();
        // An unclosed quote reads to the end of the batch here without an error, where SQL Server
        // rejects the batch for an unclosed quotation mark.
        for (i++; i < s.Length; i++)
        {
            if (s[i] == zam)
            {
                if (i + 1 < s.Length && s[i + 1] == zam) { sb.Append(zam); i++; continue; }
                i++;
                break;
            }
            sb.Append(s[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Splits at ';' and where T-SQL lets a new statement follow without one: before INSERT, UPDATE,
    /// DELETE, CREATE, ALTER, DROP, TRUNCATE at depth 0, and before SELECT once a statement that cannot
    /// continue with it (UPDATE, DELETE, DDL, INSERT ... VALUES) is under way.
    /// </summary>
    static List<List<Token>> Podziel(List<Token> tokeny)
    {
        var wynik = new List<List<Token>>();
        var biezace = new List<Token>();
        string rodzaj = null, poprzednie = null;
        bool values = false;
        int glebokosc = 0;
        void Zamknij()
        {
            if (rodzaj != null) wynik.Add(biezace);
            biezace = new List<Token>(); rodzaj = null; poprzednie = null; values = false; glebokosc = 0;
        }
        foreach (var t in tokeny)
        {
            if (t.Rodzaj == R.Spacja) { if (rodzaj != null) biezace.Add(t); continue; }
            if (t.Rodzaj == R.Znak && t.Wartosc == ";" && glebokosc == 0) { Zamknij(); continue; }
            if (t.Rodzaj == R.Slowo && glebokosc == 0 && rodzaj != null)
            {
                string m = t.Male;
                bool nowe = NowePolecenie.Contains(m) && rodzaj != "with" && poprzednie != "on" && poprzednie != "for"
                            && !(rodzaj == "alter" && (m == "drop" || m == "alter"));
                bool select = m == "select" && poprzednie != "as" && poprzednie != "union" && poprzednie != "all"
                              && ((NowePolecenie.Contains(rodzaj) && rodzaj != "insert") || (rodzaj == "insert" && values));
                if (nowe || select) Zamknij();
                if (rodzaj == "insert" && m == "values") values = true;
            }
            if (t.Rodzaj == R.Znak && t.Wartosc == "(") glebokosc++;
            if (t.Rodzaj == R.Znak && t.Wartosc == ")") glebokosc--;
            rodzaj ??= t.Male;
            poprzednie = t.Male;
            biezace.Add(t);
        }
        Zamknij();
        return wynik;
    }

    static int Nastepny(List<Token> t, int i, int koniec)
    {
        for (i++; i < koniec; i++) if (t[i].Rodzaj != R.Spacja) return i;
        return koniec;
    }

    static bool Jest(List<Token> t, int i, int koniec, string wartosc) => i < koniec && t[i].Male == wartosc;

    /// <summary>The index of the ')' that closes the '(' at i.</summary>
    static int Zamkniecie(List<Token> t, int i, int koniec)
    {
        int g = 0;
        for (; i < koniec; i++)
        {
            if (t[i].Rodzaj != R.Znak) continue;
            if (t[i].Wartosc == "(") g++;
            if (t[i].Wartosc == ")" && --g == 0) return i;
        }
        return koniec;
    }

    static void Zapisz(List<Token> t, int od, int koniec, string rodzaj, StringBuilder sb)
    {
        bool ddl = rodzaj == "create" || rodzaj == "alter";
        bool dodawanie = false; // ALTER TABLE t ADD a ..., b ...: each column gets its own ADD
        int glebokosc = 0;
        string poprzednie = null;
        for (int i = od; i < koniec; i++)
        {
            var k = t[i];
            int n = Nastepny(t, i, koniec);
            switch (k.Rodzaj)
            {
                case R.Spacja: sb.Append(' '); continue;
                case R.Tekst: sb.Append('\'').Append(k.Wartosc.Replace("'", "''")).Append('\''); break;
                case R.Gotowe: case R.Liczba: sb.Append(k.Wartosc); break;
                case R.Nazwa:
                    {
                        // [name] keeps its meaning: a plain name folds to lower case as PostgreSQL folds it, quoted so
                        // that PostgreSQL's reserved words still work; any other name keeps its case and characters.
                        bool zwykla = k.Wartosc.Length > 0 && !char.IsDigit(k.Wartosc[0]) && k.Wartosc.All(ch => char.IsAsciiLetterOrDigit(ch) || ch == '_');
                        if (k.Male == "dbo" && Jest(t, n, koniec, ".")) { i = n; continue; }
                        if (sb.Length > 0 && (char.IsLetterOrDigit(sb[^1]) || sb[^1] == '\'')) sb.Append(' ');
                        // A name with spaces or other characters keeps its case inside quotes, so
                        // PostgreSQL matches only that exact spelling, while SQL Server under a
                        // case-insensitive collation matches it in any case.
                        sb.Append('"').Append(zwykla ? k.Male : k.Wartosc.Replace("\"", "\"\"")).Append('"');
                        break;
                    }
                case R.Znak:
                    if (k.Wartosc == "(") glebokosc++;
                    if (k.Wartosc == ")") glebokosc--;
                    sb.Append(k.Wartosc);
                    if (k.Wartosc == "," && dodawanie && glebokosc == 0) sb.Append(" add");
                    break;
                case R.Slowo:
                    {
                        string m = k.Male;
                        bool nawias = Jest(t, n, koniec, "(");
                        if (m == "isnull" && nawias) sb.Append("coalesce");
                        else if (m == "getdate" && nawias && Jest(t, Nastepny(t, n, koniec), koniec, ")")) { sb.Append("localtimestamp"); i = Nastepny(t, n, koniec); }
                        else if ((m == "char" || m == "nchar") && nawias && !ddl && poprzednie != "as") sb.Append("chr");
                        else if (m == "convert" && nawias) { i = Konwersja(t, n, koniec, rodzaj, sb); }
                        else if (m == "datediff" && nawias && Jest(t, Nastepny(t, Nastepny(t, n, koniec), koniec), koniec, ","))
                        {
                            int j = Nastepny(t, n, koniec);
                            sb.Append("tsql_datediff('").Append(t[j].Male).Append('\'');
                            i = j;
                        }
                        else if (m == "like") sb.Append("ilike"); // SQL Server's default collation ignores case
                        else if (m == "money" || m == "smallmoney") sb.Append("numeric(19,4)");
                        else if (m == "datetime" || m == "smalldatetime" || m == "datetime2") sb.Append("timestamp");
                        else if (m == "ntext") sb.Append("text");
                        else if ((m == "varchar" || m == "nvarchar") && nawias && Jest(t, Nastepny(t, n, koniec), koniec, "max"))
                        {
                            sb.Append("text");
                            i = Zamkniecie(t, n, koniec);
                        }
                        else if (m == "nvarchar") sb.Append("varchar");
                        else if (m == "dbo" && Jest(t, n, koniec, ".")) { i = n; continue; }
                        else
                        {
                            if (rodzaj == "alter" && m == "add" && glebokosc == 0) dodawanie = true;
                            sb.Append(k.Wartosc);
                        }
                        break;
                    }
            }
            poprzednie = k.Male;
        }
    }

    /// <summary>
    /// convert(type, x[, style]): to a character type it becomes tsql_convert(x, style, length) from the
    /// prelude; to any other type cast(x as type). Returns the index of the closing ')'.
    /// </summary>
    static int Konwersja(List<Token> t, int nawias, int koniec, string rodzaj, StringBuilder sb)
    {
        int zam = Zamkniecie(t, nawias, koniec);
        var czesci = new List<(int od, int @do)>();
        int g = 0, p = nawias + 1;
        for (int i = nawias + 1; i < zam; i++)
        {
            if (t[i].Rodzaj != R.Znak) continue;
            if (t[i].Wartosc == "(") g++;
            if (t[i].Wartosc == ")") g--;
            if (t[i].Wartosc == "," && g == 0) { czesci.Add((p, i)); p = i + 1; }
        }
        czesci.Add((p, zam));
        var typ = new List<Token>();
        for (int i = czesci[0].od; i < czesci[0].@do; i++) if (t[i].Rodzaj != R.Spacja) typ.Add(t[i]);
        var wyrazenie = new StringBuilder();
        Zapisz(t, czesci[1].od, czesci[1].@do, rodzaj, wyrazenie);
        if (typ.Count > 0 && (typ[0].Male is "varchar" or "nvarchar" or "char" or "nchar"))
        {
            // varchar(max) or nvarchar(max) as the target passes 8000 as the length here, where
            // SQL Server's max has no such limit.
            string dlugosc = typ.Count > 2 && typ[2].Rodzaj == R.Liczba ? typ[2].Wartosc : typ.Count > 2 ? "8000" : "30";
            var styl = new StringBuilder();
            if (czesci.Count > 2) Zapisz(t, czesci[2].od, czesci[2].@do, rodzaj, styl);
            sb.Append("tsql_convert(").Append(wyrazenie).Append(", ").Append(czesci.Count > 2 ? styl.ToString().Trim() : "0").Append(", ").Append(dlugosc).Append(')');
        }
        else
        {
            var typTekst = new StringBuilder();
            Zapisz(t, czesci[0].od, czesci[0].@do, "create", typTekst);
            // A style argument is dropped for every type that is not a character type, so
            // convert(datetime, text, style) parses the text by PostgreSQL's own rules and not by
            // the style, as SQL Server would.
            sb.Append("cast(").Append(wyrazenie).Append(" as ").Append(typTekst.ToString().Trim()).Append(')');
        }
        return zam;
    }
}
