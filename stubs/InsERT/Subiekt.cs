// Stands in for the API (namespace InsERT) of the host ERP program, which is not rebuilt here:
// the running instance, its window, cash documents, goods cards and customers.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InsERT
{
    public class Subiekt
    {
        internal SqlConnection Polaczenie;
        internal int OperatorId;
        internal string OperatorNazwa;

        internal Subiekt(SqlConnection polaczenie, int operatorId, string operatorNazwa)
        {
            Polaczenie = polaczenie; OperatorId = operatorId; OperatorNazwa = operatorNazwa;
            Okno = new Okno();
            SuDokumentyManager = new SuDokumentyManager(this);
            FinManager = new FinManager(this);
            TowaryManager = new TowaryManager(this);
            KontrahenciManager = new KontrahenciManager(this);
        }

        public Okno Okno { get; private set; }
        public SuDokumentyManager SuDokumentyManager { get; private set; }
        public FinManager FinManager { get; private set; }
        public TowaryManager TowaryManager { get; private set; }
        public KontrahenciManager KontrahenciManager { get; private set; }

        public void Zakoncz() { Polaczenie.Close(); }

        // Pairs of parameter name and value; a null value goes as an int NULL.
        internal SqlCommand Sql(SqlTransaction tr, string sql, params object[] p)
        {
            SqlCommand cmd = new SqlCommand(sql, Polaczenie, tr);
            for (int i = 0; i < p.Length; i += 2)
                if (p[i + 1] == null || p[i + 1] is DBNull) cmd.Parameters.Add((string)p[i], SqlDbType.Int).Value = DBNull.Value;
                else cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
            return cmd;
        }

        internal object Wartosc(SqlTransaction tr, string sql, params object[] p)
        {
            using (SqlCommand cmd = Sql(tr, sql, p))
            {
                object o = cmd.ExecuteScalar();
                return o is DBNull ? null : o;
            }
        }

        internal void Wykonaj(SqlTransaction tr, string sql, params object[] p)
        {
            using (SqlCommand cmd = Sql(tr, sql, p)) cmd.ExecuteNonQuery();
        }

        internal DataTable Tabela(string sql, params object[] p)
        {
            DataTable t = new DataTable();
            using (SqlCommand cmd = Sql(null, sql, p)) new SqlDataAdapter(cmd).Fill(t);
            return t;
        }

        internal static object Id(object id) { return id == null || id is DBNull ? null : (object)Convert.ToInt32(id); }
    }

    public class Okno
    {
        internal Okno() { }
        public bool Widoczne { get; set; }
    }

    public class FinManager
    {
        private Subiekt sgt;
        internal FinManager(Subiekt sgt) { this.sgt = sgt; }

        public FinDokument DodajDokumentKasowy(DokFinTypEnum typ, int kasaId)
        {
            object kasa = sgt.Wartosc(null, "select isnull(ks_Symbol,'') + ' ' + isnull(ks_Nazwa,'') from dks_Kasa where ks_Id = @id", "@id", kasaId);
            if (kasa == null) throw new Exception("Nie ma kasy o id " + kasaId + ".");
            return new FinDokument(typ.ToString().Replace("gtaDokFinTyp", "") + ", kasa " + kasa);
        }
    }

    public class FinDokument
    {
        private string opis;
        internal FinDokument(string opis) { this.opis = opis; }
        /// <summary>
        /// Shows only a message box captioned ERP with the description built when the object was
        /// made, and ignores the modal flag; the host program's API opens the document's own window
        /// instead.
        /// </summary>
        public void Wyswietl(bool modalnie) { MessageBox.Show(opis, "ERP"); }
    }

    public class TowaryManager
    {
        private Subiekt sgt;
        internal TowaryManager(Subiekt sgt) { this.sgt = sgt; }

        public Towar DodajUsluge() { return new Towar("Usługa (nowa)"); }

        public Towar WczytajTowar(object id)
        {
            object towar = sgt.Wartosc(null, "select isnull(tw_Symbol,'') + ' ' + isnull(tw_Nazwa,'') from tw__Towar where tw_Id = @id", "@id", Subiekt.Id(id));
            if (towar == null) throw new Exception("Nie ma towaru o id " + id + ".");
            return new Towar("Towar " + towar);
        }
    }

    public class Towar
    {
        private string opis;
        internal Towar(string opis) { this.opis = opis; }
        public void Wyswietl(bool modalnie) { MessageBox.Show(opis, "ERP"); }
        public void Zamknij() { }
    }

    public class KontrahenciManager
    {
        private Subiekt sgt;
        internal KontrahenciManager(Subiekt sgt) { this.sgt = sgt; }
        public Kontrahent DodajKontrahenta() { return new Kontrahent(sgt); }
    }

    public class Kontrahent
    {
        private Subiekt sgt;
        internal Kontrahent(Subiekt sgt) { this.sgt = sgt; }

        public string Symbol;
        public string NazwaPelna;
        public string NIP;
        public string Miejscowosc;
        public string Ulica;
        public string Telefon;

        public void Zapisz()
        {
            string symbol = Symbol ?? "";
            if (Convert.ToInt32(sgt.Wartosc(null, "select count(*) from kh__Kontrahent where kh_Symbol = @symbol", "@symbol", symbol)) > 0)
                throw new Exception("Kontrahent o symbolu " + symbol + " już istnieje");
            using (SqlTransaction tr = sgt.Polaczenie.BeginTransaction())
            {
                int khId = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(kh_Id),0) + 1 from kh__Kontrahent"));
                sgt.Wykonaj(tr, "insert into kh__Kontrahent (kh_Id, kh_Symbol, kh_Zablokowany, kh_IdOpiekun, kh_EMail) values (@id, @symbol, 0, @opiekun, '')",
                    "@id", khId, "@symbol", symbol, "@opiekun", sgt.OperatorId);
                int adrId = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(adr_Id),0) + 1 from adr__Ewid"));
                sgt.Wykonaj(tr, "insert into adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_NazwaPelna, adr_NIP, adr_Miejscowosc, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Telefon) values (@id, @kh, 1, @nazwa, @nip, @miejscowosc, @ulica, '', '', @telefon)",
                    "@id", adrId, "@kh", khId, "@nazwa", NazwaPelna ?? "", "@nip", NIP ?? "", "@miejscowosc", Miejscowosc ?? "", "@ulica", Ulica ?? "", "@telefon", Telefon ?? "");
                tr.Commit();
            }
        }

        public void Zamknij() { }
    }
}
