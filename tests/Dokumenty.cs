/*
 * Drives the document window wzDodaj from the main form Form1 and checks two things: what the
 * windows show, and what is saved in the database. Each test runs inside Okna.Uruchom and starts
 * Form1 with Okna.Start. Before the key or click that opens a window, the test registers that
 * window's handler with Okna.Odpowiedz, so values gathered in the handler are asserted only after
 * the trigger returns. The helpers reach private controls and handlers by name. The SQL helpers
 * find a saved document by the number Form1 shows in lbOstatni.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using program.Properties;
using Xunit;

namespace program.Tests
{
    public class Dokumenty
    {
        /// <summary>
        /// G and C fetch a private field by name and cast it, so a field of another type throws
        /// InvalidCastException and fails the test there.
        /// </summary>
        static DataGridView G(object o, string n) { return (DataGridView)Okna.Pole(o, n); }
        static Control C(object o, string n) { return (Control)Okna.Pole(o, n); }
        static void Klawisz(object o, string h, Keys k) { Okna.Wywolaj(o, h, null, new KeyEventArgs(k)); }

        /// <summary>
        /// Enter on the code box is how the tests submit a product code; each call adds a row to
        /// dgvPozycje, or extends one, as the later symbol assertions show.
        /// </summary>
        static void Kod(wzDodaj w, string kod)
        {
            C(w, "textKod").Text = kod;
            Klawisz(w, "textKod_KeyDown", Keys.Return);
        }

        /// <summary>
        /// Setting Value from code does not raise CellEndEdit, so the handler is called by hand
        /// with column index 3 and the row, making the window recompute from the new quantity.
        /// Quantities are strings with a comma decimal, e.g. "2,5".
        /// </summary>
        static void Ilosc(wzDodaj w, int wiersz, string ilosc)
        {
            G(w, "dgvPozycje").Rows[wiersz].Cells["Ilosc"].Value = ilosc;
            Okna.Wywolaj(w, "dgvPozycje_CellEndEdit", null, new DataGridViewCellEventArgs(3, wiersz));
        }

        /// <summary>
        /// Reads Symbol in grid order. An empty grid gives an empty array, which the check for a
        /// fresh window relies on. A null Symbol cell throws at ToString.
        /// </summary>
        static string[] Symbole(wzDodaj w)
        {
            return G(w, "dgvPozycje").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value.ToString()).ToArray();
        }

        static object Sql(string q, string nr)
        {
            using (SqlConnection c = new SqlConnection(Settings.Default.polacz))
            {
                c.Open();
                SqlCommand k = new SqlCommand(q, c);
                k.Parameters.AddWithValue("@nr", nr);
                return k.ExecuteScalar();
            }
        }

        /// <summary>
        /// kol is written into the SQL text as a column name, not a parameter. When no document
        /// matches, ExecuteScalar returns null and Convert.ToDecimal turns that into 0.
        /// </summary>
        static decimal Kol(string kol, string nr)
        {
            return Convert.ToDecimal(Sql("select " + kol + " from dok__Dokument where dok_NrPelny=@nr", nr));
        }

        /// <summary>
        /// Counts position rows joined to the document through ob_DokHanId, so an unknown number
        /// gives 0 rather than an error.
        /// </summary>
        static int Pozycji(string nr)
        {
            return Convert.ToInt32(Sql("select count(*) from dok_Pozycja inner join dok__Dokument on dok_Id=ob_DokHanId where dok_NrPelny=@nr", nr));
        }

        /// <summary>
        /// Makes the row current and writes its index into Form1's private rekord field before the
        /// tests call the edit or double-click handler for it. First throws when the number is not
        /// listed.
        /// </summary>
        static int Wiersz(Form1 f, string nr)
        {
            DataGridView g = G(f, "dataGridView1");
            DataGridViewRow r = g.Rows.Cast<DataGridViewRow>().First(x => x.Cells["Nr Dokumentu"].Value.ToString() == nr);
            g.CurrentCell = r.Cells["Nr Dokumentu"];
            Okna.Ustaw(f, "rekord", r.Index);
            return r.Index;
        }

        // Picks the customer in Klienci as its double-click does.
        static void Klient(string symbol)
        {
            Okna.Odpowiedz<Klienci>(k =>
            {
                // Runs when Klienci opens from btKlient. First throws when the symbol is missing,
                // and the double-click passes column 1 with the found row.
                int i = k.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Symbol"].Value.ToString() == symbol).Index;
                Okna.Wywolaj(k, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, i));
            });
        }

        [Fact]
        public void Paragon_ze_skanu_liczy_reszte_zapisuje_i_otwiera_nastepny()
        {
            Okna.Uruchom(() =>
            {
                // Set before Start. In this test, the code entered on the main form below is what
                // opens wzDodaj, already holding its first row.
                Settings.Default.UruchomPo = "01";
                Form1 f = Okna.Start();
                string[] pozycje = null, drugie = null;
                string suma = null, reszta = null, ostatnia = null;
                // After SOK1L the grid holds two rows. Tendering 10 against 7,99 gives change of
                // 10 - 7,99 = 2,01, then btZapisz saves.
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    Kod(w, "SOK1L");
                    pozycje = Symbole(w);
                    C(w, "textGotowka").Text = "10";
                    suma = C(w, "lbSuma").Text;
                    reszta = C(w, "lbReszta").Text;
                    Okna.Klik(w, "btZapisz");
                });
                // Saving opens a new window whose grid must be empty and which shows the previous
                // change. Closing it stops the chain of documents.
                Okna.Odpowiedz<wzDodaj>(w => { drugie = Symbole(w); ostatnia = C(w, "lbOstatniaReszta").Text; w.Close(); });
                C(f, "textKOD").Text = "5901234500012";
                Klawisz(f, "textKOD_KeyDown", Keys.Return);
                Assert.Equal(new[] { "WODA05", "SOK1L" }, pozycje);
                Assert.Equal("Razem: 7,99", suma);
                Assert.Equal("2,01", reszta);
                Assert.Empty(drugie);
                Assert.Equal("Ostatnia reszta: 2,01", ostatnia);
                string nr = C(f, "lbOstatni").Text;
                Assert.Matches(@"^PA \d+/" + DateTime.Now.Year + "$", nr);
                Wiersz(f, nr);
                Assert.Equal(2, Pozycji(nr));
                // The stored cash is the document total 7,99, not the 10 tendered.
                Assert.Equal(7.99m, Kol("dok_KwGotowka", nr));
            });
        }

        [Fact]
        public void Faktura_F2_z_klientem_z_listy_klientow()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // The first btZapisz has no customer and is refused with the choose-customer
                // message asserted below. btKlient then opens Klienci, which Klient answers, and
                // the second btZapisz saves.
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    Kod(w, "CHLEB");
                    Okna.Klik(w, "btZapisz");
                    Okna.Klik(w, "btKlient");
                    Okna.Klik(w, "btZapisz");
                });
                Klient("HURTABC");
                // F2 opens the window for an invoice, as the FS prefix checked below shows.
                Klawisz(f, "Form1_KeyDown", Keys.F2);
                Assert.Contains(": Wybierz klienta", Okna.Teksty);
                string nr = C(f, "lbOstatni").Text;
                Assert.StartsWith("FS ", nr);
                Assert.Equal(3, Kol("dok_OdbiorcaId", nr));
            });
        }

        [Fact]
        public void Zamowienie_F7_i_WZ_zapisane_i_poprawione()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.ObslugaZamowienia = true;
                Form1 f = Okna.Start();
                // The same create-then-edit check runs for an order opened with F7 and for an
                // issue opened through btWZv_Click. The prefixes keep the space that follows them
                // in the number.
                foreach (string typ in new[] { "ZK ", "WZ " })
                {
                    Okna.Odpowiedz<wzDodaj>(w => { Kod(w, "MLEKO"); Okna.Klik(w, "btKlient"); Okna.Klik(w, "btZapisz"); });
                    Klient("NOWAK");
                    if (typ == "ZK ") Klawisz(f, "Form1_KeyDown", Keys.F7);
                    else Okna.Wywolaj(f, "btWZv_Click", null, null);
                    string nr = C(f, "lbOstatni").Text;
                    Assert.StartsWith(typ, nr);
                    Assert.Equal(1, Pozycji(nr));
                    string[] wczytane = null;
                    // Answers the window that btEdycja opens. It must load the saved MLEKO row,
                    // and adding BULKA then saving must update the same document, giving two
                    // positions with the customer id kept.
                    Okna.Odpowiedz<wzDodaj>(w => { wczytane = Symbole(w); Kod(w, "BULKA"); Okna.Klik(w, "btZapisz"); });
                    Wiersz(f, nr);
                    Okna.Wywolaj(f, "btEdycja_Click", null, null);
                    Assert.Equal(new[] { "MLEKO" }, wczytane);
                    Assert.Equal(2, Pozycji(nr));
                    Assert.Equal(4, Kol("dok_OdbiorcaId", nr));
                }
                // F8 and the edit button on a list that a search emptied do nothing
                Okna.Wywolaj(f, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(3, Wiersz(f, C(f, "lbOstatni").Text)));
                // The click above selects the last saved document before a search for text
                // matching nothing empties the list. F8 and the edit handler then run against the
                // empty list.
                C(f, "textSzukaj").Text = "zzz";
                Okna.Wywolaj(f, "btSzukaj_Click", null, null);
                Klawisz(f, "Form1_KeyDown", Keys.F8);
                Okna.Wywolaj(f, "btEdycja_Click", null, null);
                Assert.Equal(0, G(f, "dataGridView1").Rows.Count);
            });
        }

        [Fact]
        public void Podglad_F3_pokazuje_pozycje_paragonu_bez_edycji()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                string[] pozycje = null;
                // Both flags start true, so the final assertion fails if the handler never runs.
                bool zapis = true, edycja = true;
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    pozycje = Symbole(w);
                    zapis = C(w, "btZapisz").Enabled;
                    edycja = !G(w, "dgvPozycje").ReadOnly;
                    w.Close();
                });
                // PA 6 of the current year must already be listed; double-clicking its row opens
                // the preview window.
                int i = Wiersz(f, "PA 6/" + DateTime.Now.Year);
                Okna.Wywolaj(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, i));
                Assert.Equal(new[] { "KANAPKA", "WODA05" }, pozycje);
                Assert.False(zapis || edycja);
            });
        }

        [Fact]
        public void Okno_klienta_pokazuje_pozycje_i_sume_czysci_po_zapisie()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // pokazOknoKlienta creates the customer display held in wyswietlaczKlienta. It
                // mirrors the window's last row as name, quantity x price, and the running total.
                f.pokazOknoKlienta();
                Form okno = (Form)Okna.Pole(f, "wyswietlaczKlienta");
                string pozycja = null, suma = null;
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    Kod(w, "CZEKOLADA");
                    pozycja = C(okno, "lbPozycja").Text;
                    suma = C(okno, "lbSuma").Text;
                    Okna.Klik(w, "btZapisz");
                });
                Klawisz(f, "Form1_KeyDown", Keys.F1);
                Assert.Equal("Czekolada mleczna 100 g   1 x 6,49", pozycja);
                Assert.Equal("Razem: 6,49", suma);
                // After the save the display's total is blank, and closing the display sets
                // Form1's field back to null.
                Assert.Equal("", C(okno, "lbSuma").Text);
                okno.Close();
                Assert.Null(Okna.Pole(f, "wyswietlaczKlienta"));
            });
        }

        [Fact]
        public void Klawiatura_otwarta_razem_z_oknem_dokumentu()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.KlawiatyraSystemowa = true;
                Form1 f = Okna.Start();
                bool otwarta = false;
                // The keyboard counts as open only when some Klawisze form is visible and lies
                // wholly inside its screen's working area. After the window closes, none may
                // remain in Application.OpenForms.
                Okna.Odpowiedz<wzDodaj>(w => { otwarta = Application.OpenForms.OfType<Klawisze>().Any(k => k.Visible && Screen.FromControl(k).WorkingArea.Contains(k.Bounds)); w.Close(); });
                Klawisz(f, "Form1_KeyDown", Keys.F1);
                Assert.True(otwarta);
                Assert.Empty(Application.OpenForms.OfType<Klawisze>());
            });
        }

        // Each row's value is in grosze (Sok 2,5 x 5,99 = 14,98), so are the cash part (23,49) and the change (6,51).
        [Fact]
        public void Wartosci_wierszy_zaokraglone_do_groszy_w_sumie_reszcie_i_gotowce()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                string suma = null, reszta = null;
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    Kod(w, "WODA05");
                    Kod(w, "SOK1L");
                    Kod(w, "CHLEB");
                    Ilosc(w, 0, "3");
                    Ilosc(w, 1, "2,5");
                    Ilosc(w, 2, "2");
                    // Card 5 and transfer 1,49 take 6,49 off 29,98, leaving 23,49 for cash.
                    C(w, "textKarta").Text = "5";
                    C(w, "textPrzelew").Text = "1,49";
                    C(w, "textGotowka").Text = "30";
                    suma = C(w, "lbSuma").Text;
                    reszta = C(w, "lbReszta").Text;
                    Okna.Klik(w, "btZapisz");
                });
                Klawisz(f, "Form1_KeyDown", Keys.F1);
                Assert.Equal("Razem: 29,98", suma);
                Assert.Equal("6,51", reszta);
                Assert.Equal(23.49m, Kol("dok_KwGotowka", C(f, "lbOstatni").Text));
            });
        }

        // With the transfer lock the transfer field is off; the stock check names the goods rows over the stock
        // (a service has none to check) and saves only once they fit.
        [Fact]
        public void Blokada_przelewu_i_sprawdzanie_stanu_przed_zapisem()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.PrzelewBlokada = true;
                Settings.Default.sprawdzDostepPrzedZapisem = true;
                Form1 f = Okna.Start();
                // Starts true, so a handler that never runs fails the check.
                bool przelew = true;
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    przelew = C(w, "textPrzelew").Enabled;
                    Kod(w, "KANAPKA");
                    Kod(w, "SER");
                    // Row 1 is SER, the second code added. 100 is over its stock of 75, so the
                    // first save is refused; after setting 75 the second save succeeds.
                    Ilosc(w, 1, "100");
                    Okna.Klik(w, "btZapisz");
                    Ilosc(w, 1, "75");
                    Okna.Klik(w, "btZapisz");
                });
                Klawisz(f, "Form1_KeyDown", Keys.F1);
                Assert.False(przelew);
                // Only one entry with the ": " prefix may appear, so the second save raised no
                // refusal.
                Assert.Equal(new[] { ": Brak towaru na magazynie:\r\nSer żółty: 100, stan 75" }, Okna.Teksty.Where(t => t.StartsWith(": ")));
                Assert.Equal(2, Pozycji(C(f, "lbOstatni").Text));
            });
        }

        [Fact]
        public void Nowy_klient_znaleziony_po_symbolu_i_NIP()
        {
            Okna.Uruchom(() =>
            {
                Okna.Start();
                // s is nine digits taken from the clock and zero-padded by D9, so each run adds a
                // new client. The NIP is 9 followed by s grouped 3-3-2-2, e.g. s = 123456789 gives
                // 912-345-67-89.
                string s = (DateTime.Now.Ticks / 1000 % 1000000000).ToString("D9");
                string sym = "K" + s, nip = "9" + s.Substring(0, 2) + "-" + s.Substring(2, 3) + "-" + s.Substring(5, 2) + "-" + s.Substring(7);
                Klienci k = new Klienci();
                k.Show();
                // Answers the add form that F2 opens: fills symbol, name and NIP, then clicks
                // btDodaj.
                Okna.Odpowiedz<klientAdd>(a => { a.textSymbol.Text = sym; a.textNazwa.Text = "Klient " + sym; a.textNIP.Text = nip; Okna.Klik(a, "btDodaj"); });
                Klawisz(k, "Klienci_KeyDown", Keys.F2);
                // Setting textSzukaj alone must filter the list. The symbol, the dashed NIP and
                // the digits-only NIP must each leave exactly the new client.
                foreach (string szukaj in new[] { sym, nip, nip.Replace("-", "") })
                {
                    k.textSzukaj.Text = szukaj;
                    Assert.Equal(new[] { sym }, k.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value.ToString()));
                }
            });
        }

        // Refused: no positions, card and transfer over the total, too little cash; an empty cash box is exact cash.
        [Fact]
        public void Platnosc_odmowy_i_podzial_na_karte_przelew_gotowke()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // Messages already raised at startup are skipped with Skip(n) below.
                int n = Okna.Teksty.Count;
                Okna.Odpowiedz<wzDodaj>(w =>
                {
                    // Step by step: saving an empty grid is refused. WODA05 and SOK1L total 7,99,
                    // so card 3 plus transfer 10 = 13 is over it. Transfer 2 leaves 7,99 - 3 - 2 =
                    // 2,99 for cash, so 2 is too little. Clearing cash then saves with 2,99.
                    Okna.Klik(w, "btZapisz");
                    Kod(w, "WODA05");
                    Kod(w, "SOK1L");
                    C(w, "textKarta").Text = "3";
                    C(w, "textPrzelew").Text = "10";
                    Okna.Klik(w, "btZapisz");
                    C(w, "textPrzelew").Text = "2";
                    C(w, "textGotowka").Text = "2";
                    Okna.Klik(w, "btZapisz");
                    C(w, "textGotowka").Text = "";
                    Okna.Klik(w, "btZapisz");
                });
                Klawisz(f, "Form1_KeyDown", Keys.F1);
                Assert.Equal(new[] { ": Dokument nie zawiera pozycji", ": Karta i przelew przekraczają wartość dokumentu", ": Za mało gotówki" },
                    Okna.Teksty.Skip(n).Where(t => t.StartsWith(": ")));
                string nr = C(f, "lbOstatni").Text;
                // Each column is read in turn; the test expects 1 as the card method id and 2 as
                // the transfer method id.
                Assert.Equal(new[] { 3m, 2m, 2.99m, 1m, 2m }, "dok_KwKarta dok_KwKredyt dok_KwGotowka dok_PlatKartaId dok_PlatKredytId".Split(' ').Select(k => Kol(k, nr)));
            });
        }
    }
}
