// Stands in for the API (namespace InsERT) of the host ERP program, which is not rebuilt here:
// sales and warehouse documents with their positions, kept in dok__Dokument and dok_Pozycja.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InsERT
{
    public class SuDokumentyManager
    {
        private Subiekt sgt;
        internal SuDokumentyManager(Subiekt sgt) { this.sgt = sgt; }

        public SuDokument DodajPA() { return new SuDokument(sgt, "PA", 21); }
        public SuDokument DodajFS() { return new SuDokument(sgt, "FS", 2); }
        public SuDokument DodajZK() { return new SuDokument(sgt, "ZK", 16); }
        public SuDokument DodajWZ() { return new SuDokument(sgt, "WZ", 11); }
        public SuDokument DodajRW() { return new SuDokument(sgt, "RW", 13); }
        // These kinds are only shown, never saved.
        public SuDokument DodajKFS() { return new SuDokument(sgt, "KFS", 0); }
        public SuDokument DodajFSd() { return new SuDokument(sgt, "FSd", 0); }
        public SuDokument DodajZW() { return new SuDokument(sgt, "ZW", 0); }
        public SuDokument DodajZWn() { return new SuDokument(sgt, "ZWn", 0); }

        public SuDokument WczytajDokument(object id)
        {
            DataTable t = sgt.Tabela("select dok_Typ, dok_NrPelny, dok_MagId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_KwWartosc from dok__Dokument where dok_Id = @id", "@id", Subiekt.Id(id));
            if (t.Rows.Count == 0) throw new Exception("Nie ma dokumentu o id " + id + ".");
            DataRow r = t.Rows[0];
            string nrPelny = Convert.ToString(r["dok_NrPelny"]);
            SuDokument dok = new SuDokument(sgt, nrPelny.Split(' ')[0], Convert.ToInt32(r["dok_Typ"]));
            dok.id = Convert.ToInt32(id);
            dok.NumerPelny = nrPelny;
            dok.MagazynId = r["dok_MagId"] is DBNull ? 0 : Convert.ToInt32(r["dok_MagId"]);
            dok.KontrahentId = dok.wczytanyKontrahent = Subiekt.Id(r["dok_OdbiorcaId"]);
            dok.adreshId = Subiekt.Id(r["dok_OdbiorcaAdreshId"]);
            dok.kwota = r["dok_KwWartosc"] is DBNull ? 0 : Convert.ToDecimal(r["dok_KwWartosc"]);
            foreach (DataRow p in sgt.Tabela("select ob_TowId, ob_Ilosc, ob_CenaBrutto from dok_Pozycja where ob_DokHanId = @id order by ob_Lp", "@id", dok.id).Rows)
            {
                SuPozycja poz = dok.Pozycje.Dodaj(p["ob_TowId"]);
                poz.IloscJm = Convert.ToDecimal(p["ob_Ilosc"]);
                poz.CenaBruttoPrzedRabatem = p["ob_CenaBrutto"] is DBNull ? 0 : Convert.ToDecimal(p["ob_CenaBrutto"]);
            }
            return dok;
        }
    }

    public class SuDokument
    {
        private Subiekt sgt;
        private string symbol;
        private int typ;
        internal object id, wczytanyKontrahent, adreshId;
        internal decimal kwota;
        private string podstawa;
        private decimal kwotaPodstawy;

        internal SuDokument(Subiekt sgt, string symbol, int typ)
        {
            this.sgt = sgt; this.symbol = symbol; this.typ = typ;
            NumerPelny = "";
            Pozycje = new SuPozycje(sgt);
        }

        public decimal PlatnoscGotowkaKwota;
        public object PlatnoscKartaId;
        public decimal PlatnoscKartaKwota;
        public object PlatnoscKredytId;
        public decimal PlatnoscKredytKwota;
        public object DrukarkaFiskalnaId;
        public int MagazynId;
        public object KontrahentId;
        public string NumerPelny { get; internal set; }
        public SuPozycje Pozycje { get; private set; }

        public decimal KwotaDoZaplaty
        {
            get { return podstawa != null ? kwotaPodstawy : Pozycje.Liczba > 0 ? Pozycje.Suma() : kwota; }
        }

        public void NaPodstawie(object id)
        {
            DataTable t = sgt.Tabela("select dok_NrPelny, dok_KwWartosc, (select sum(ob_WartBrutto) from dok_Pozycja where ob_DokHanId = dok_Id) suma from dok__Dokument where dok_Id = @id", "@id", Subiekt.Id(id));
            if (t.Rows.Count == 0) throw new Exception("Nie ma dokumentu o id " + id + ".");
            DataRow r = t.Rows[0];
            kwotaPodstawy = !(r["suma"] is DBNull) ? Convert.ToDecimal(r["suma"]) : r["dok_KwWartosc"] is DBNull ? 0 : Convert.ToDecimal(r["dok_KwWartosc"]);
            podstawa = Convert.ToString(r["dok_NrPelny"]);
        }

        private string Nazwa()
        {
            return NumerPelny != "" ? NumerPelny : symbol + (podstawa != null ? " na podstawie " + podstawa : " (nowy)");
        }

        public void Zapisz()
        {
            if (typ == 0) throw new Exception("Dokument " + symbol + " nie jest zapisywany.");
            if (Pozycje.Liczba == 0) throw new Exception("Dokument nie zawiera pozycji");
            object kh = Subiekt.Id(KontrahentId);
            using (SqlTransaction tr = sgt.Polaczenie.BeginTransaction())
            {
                object adresh = kh != null && kh.Equals(wczytanyKontrahent) ? adreshId : null;
                if (kh != null && adresh == null)
                {
                    object nazwa = sgt.Wartosc(tr, "select adr_NazwaPelna from adr__Ewid where adr_IdObiektu = @kh and adr_TypAdresu = 1", "@kh", kh);
                    adresh = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(adrh_Id),0) + 1 from adr_Historia"));
                    sgt.Wykonaj(tr, "insert into adr_Historia (adrh_Id, adrh_IdObiektu, adrh_Nazwa) values (@id, @kh, @nazwa)", "@id", adresh, "@kh", kh, "@nazwa", Convert.ToString(nazwa));
                }
                decimal brutto = Pozycje.Suma(), netto = 0;
                foreach (SuPozycja p in Pozycje.lista) netto += p.Netto(p.Wartosc());
                object[] wartosci = { "@mag", MagazynId, "@kh", kh, "@adresh", adresh, "@netto", netto, "@brutto", brutto,
                    "@gotowka", PlatnoscGotowkaKwota, "@karta", PlatnoscKartaKwota, "@kredyt", PlatnoscKredytKwota,
                    "@kartaId", Subiekt.Id(PlatnoscKartaId), "@kredytId", Subiekt.Id(PlatnoscKredytId) };
                string numer = NumerPelny;
                object dokId = id;
                if (dokId == null)
                {
                    DateTime teraz = DateTime.Now;
                    int noweId = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(dok_Id),0) + 1 from dok__Dokument"));
                    int nr = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(dok_Nr),0) + 1 from dok__Dokument where dok_Typ = @typ and dok_DataWyst >= @od and dok_DataWyst < @do",
                        "@typ", typ, "@od", new DateTime(teraz.Year, 1, 1), "@do", new DateTime(teraz.Year + 1, 1, 1)));
                    numer = symbol + " " + nr + "/" + teraz.Year;
                    object[] naglowek = { "@id", noweId, "@typ", typ, "@nr", nr, "@nrPelny", numer, "@data", teraz, "@status", typ == 16 ? 0 : 1,
                        "@personel", sgt.OperatorId, "@wystawil", sgt.OperatorNazwa };
                    object[] p = new object[naglowek.Length + wartosci.Length];
                    naglowek.CopyTo(p, 0); wartosci.CopyTo(p, naglowek.Length);
                    sgt.Wykonaj(tr, "insert into dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_DataWyst, dok_Status, dok_MagId, dok_PersonelId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, "
                        + "dok_WartNetto, dok_WartBrutto, dok_KwWartosc, dok_KwGotowka, dok_KwKarta, dok_KwKredyt, dok_PlatKartaId, dok_PlatKredytId, dok_Uwagi, dok_Odebral, dok_Wystawil) "
                        + "values (@id, @typ, 0, @nr, @nrPelny, @data, @status, @mag, @personel, @kh, @adresh, @netto, @brutto, @brutto, @gotowka, @karta, @kredyt, @kartaId, @kredytId, '', '', @wystawil)", p);
                    dokId = noweId;
                }
                else
                {
                    object[] p = new object[wartosci.Length + 2];
                    wartosci.CopyTo(p, 0); p[wartosci.Length] = "@id"; p[wartosci.Length + 1] = dokId;
                    sgt.Wykonaj(tr, "update dok__Dokument set dok_MagId = @mag, dok_OdbiorcaId = @kh, dok_OdbiorcaAdreshId = @adresh, dok_WartNetto = @netto, dok_WartBrutto = @brutto, dok_KwWartosc = @brutto, "
                        + "dok_KwGotowka = @gotowka, dok_KwKarta = @karta, dok_KwKredyt = @kredyt, dok_PlatKartaId = @kartaId, dok_PlatKredytId = @kredytId where dok_Id = @id", p);
                    sgt.Wykonaj(tr, "delete from dok_Pozycja where ob_DokHanId = @id", "@id", dokId);
                }
                int obId = Convert.ToInt32(sgt.Wartosc(tr, "select isnull(max(ob_Id),0) from dok_Pozycja"));
                int lp = 0;
                foreach (SuPozycja poz in Pozycje.lista)
                {
                    decimal cena = poz.Cena(), wartosc = poz.Wartosc();
                    sgt.Wykonaj(tr, "insert into dok_Pozycja (ob_Id, ob_DokHanId, ob_Lp, ob_TowId, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto) "
                        + "values (@id, @dok, @lp, @tow, @ilosc, @jm, @cenaNetto, @cenaBrutto, @wartNetto, @wartBrutto)",
                        "@id", ++obId, "@dok", dokId, "@lp", ++lp, "@tow", poz.TowarId, "@ilosc", poz.IloscJm, "@jm", poz.jm,
                        "@cenaNetto", poz.Netto(cena), "@cenaBrutto", cena, "@wartNetto", poz.Netto(wartosc), "@wartBrutto", wartosc);
                }
                tr.Commit();
                id = dokId;
                NumerPelny = numer;
                wczytanyKontrahent = kh;
                adreshId = adresh;
            }
        }

        /// <summary>
        /// Here modalnie is ignored and the document is only summarised in a message box, whereas
        /// the real Wyswietl opens the document in the host program's window.
        /// </summary>
        public void Wyswietl(bool modalnie)
        {
            string s = Nazwa();
            if (podstawa != null || id != null || Pozycje.Liczba > 0) s += ", do zapłaty " + KwotaDoZaplaty.ToString("n2");
            if (PlatnoscGotowkaKwota != 0) s += ", gotówka " + PlatnoscGotowkaKwota.ToString("n2");
            if (PlatnoscKartaKwota != 0) s += ", karta " + PlatnoscKartaKwota.ToString("n2");
            if (PlatnoscKredytKwota != 0) s += ", kredyt " + PlatnoscKredytKwota.ToString("n2");
            MessageBox.Show(s, "ERP");
        }

        /// <summary>
        /// Here zUstawieniami is ignored and nothing is printed, only a message box naming the
        /// printer is shown, whereas the real Drukuj prints the document.
        /// </summary>
        public void Drukuj(bool zUstawieniami)
        {
            MessageBox.Show("Drukuj " + Nazwa() + (DrukarkaFiskalnaId == null ? " na drukarce domyślnej" : " na drukarce fiskalnej " + DrukarkaFiskalnaId), "ERP");
        }

        public void Usun(bool pytaj)
        {
            if (id == null) return;
            using (SqlTransaction tr = sgt.Polaczenie.BeginTransaction())
            {
                sgt.Wykonaj(tr, "delete from dok_Pozycja where ob_DokHanId = @id", "@id", id);
                sgt.Wykonaj(tr, "delete from dok__Dokument where dok_Id = @id", "@id", id);
                tr.Commit();
            }
            id = null;
        }

        /// <summary>
        /// The body is empty, so nothing is released, whereas the real Zamknij closes the document
        /// object in the host program.
        /// </summary>
        public void Zamknij() { }
    }

    public class SuPozycje
    {
        private Subiekt sgt;
        internal List<SuPozycja> lista = new List<SuPozycja>();
        internal SuPozycje(Subiekt sgt) { this.sgt = sgt; }

        public SuPozycja Dodaj(object towarId)
        {
            DataTable t = sgt.Tabela("select tw_JednMiary, isnull(vat_Stawka,0) vat, (select max(tc_CenaBrutto1) from tw_Cena where tc_IdTowar = tw_Id) cena "
                + "from tw__Towar left join sl_StawkaVAT on vat_Id = tw_IdVatSp where tw_Id = @id", "@id", Subiekt.Id(towarId));
            if (t.Rows.Count == 0) throw new Exception("Nie ma towaru o id " + towarId + ".");
            DataRow r = t.Rows[0];
            SuPozycja poz = new SuPozycja(Subiekt.Id(towarId), Convert.ToString(r["tw_JednMiary"]), Convert.ToDecimal(r["vat"]),
                r["cena"] is DBNull ? 0 : Convert.ToDecimal(r["cena"]));
            lista.Add(poz);
            return poz;
        }

        public int Liczba { get { return lista.Count; } }

        public void Usun(int indeks) { lista.RemoveAt(indeks - 1); }

        internal decimal Suma()
        {
            decimal suma = 0;
            foreach (SuPozycja p in lista) suma += p.Wartosc();
            return suma;
        }
    }

    public class SuPozycja
    {
        internal string jm;
        private decimal vat, cenaCennik;

        internal SuPozycja(object towarId, string jm, decimal vat, decimal cenaCennik)
        {
            TowarId = towarId; this.jm = jm; this.vat = vat; this.cenaCennik = cenaCennik;
            IloscJm = 1;
        }

        public object TowarId { get; private set; }
        public decimal IloscJm { get; set; }
        public decimal CenaBruttoPrzedRabatem { get; set; }

        internal decimal Cena() { return CenaBruttoPrzedRabatem != 0 ? CenaBruttoPrzedRabatem : cenaCennik; }
        internal decimal Wartosc() { return Math.Round(IloscJm * Cena(), 2, MidpointRounding.AwayFromZero); }
        internal decimal Netto(decimal brutto) { return Math.Round(brutto * 100 / (100 + vat), 2, MidpointRounding.AwayFromZero); }
    }
}
