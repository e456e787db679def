/*
 * Drives the program's main window Form1 and its dialogs against a test database. Each test runs
 * inside Okna.Uruchom, gets the window from Okna.Start, selects grid rows and calls event handlers
 * by name, then checks the texts gathered in Okna.Teksty, where an entry reads caption, colon,
 * space, text. A dialog is answered by handing Odp an action before the handler that opens it,
 * which is why Haslo always comes before the button it unlocks. Settings.Default values are set
 * before Start to choose passwords, printer and cash desk, and tests that add rows through Sql
 * remove them in a finally block before asserting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using program.Properties;
using Xunit;

namespace program.Tests
{
    public class Akcje
    {
        /// <summary>
        /// Full numbers carry the current year, so Rok("PA 1") gives "PA 1/" followed by that year,
        /// matching the documents numbered in the year the tests run.
        /// </summary>
        static string Rok(string nr) { return nr + "/" + DateTime.Now.Year; }
        /// <summary>
        /// Fetches a grid field of a form by name through Okna.Pole, so private controls can be
        /// read; dataGridView1 is the default.
        /// </summary>
        static DataGridView G(object o, string n = "dataGridView1") { return (DataGridView)Okna.Pole(o, n); }
        static IEnumerable<DataGridViewRow> W(DataGridView g) { return g.Rows.Cast<DataGridViewRow>(); }
        /// <summary>
        /// Queues the answer to the next Blokada dialog: it types the password into textHaslo and
        /// presses btOK. It must come before the handler that opens the lock, as every test orders
        /// it.
        /// </summary>
        static void Haslo(string h) { Odp<Blokada>(b => { ((TextBox)Okna.Pole(b, "textHaslo")).Text = h; Okna.Klik(b, "btOK"); }); }
        static void Odp<T>(Action<T> a) where T : Form { Okna.Odpowiedz<T>(a); }

        /// <summary>
        /// Keeps only texts captioned ERP, which the stubbed host objects show from Wyswietl, and
        /// strips the five-character prefix "ERP: ". A cash document thus gives "KP, kasa KASA1
        /// Kasa główna".
        /// </summary>
        static List<string> OknaERP() { return Okna.Teksty.Where(t => t.StartsWith("ERP: ")).Select(t => t.Substring(5)).ToList(); }

        // the window's API session has been ended
        static bool Zakonczona(object o) { return ((SqlConnection)Okna.Pole(Okna.Pole(o, "sgt"), "Polaczenie")).State == ConnectionState.Closed; }

        /// <summary>
        /// Calls a form's handler by name with a null sender. k carries the key for Form1_KeyDown,
        /// and handlers without event data get null.
        /// </summary>
        static void H(object o, string m, KeyEventArgs k = null) { Okna.Wywolaj(o, m, null, k); }
        /// <summary>
        /// Strings pass as they are. Any other value goes through decimal with two places in the
        /// current culture, so 23.4m becomes "23,40" under the decimal comma the expected texts
        /// assume.
        /// </summary>
        static string T(object v) { return v is string ? (string)v : Convert.ToDecimal(v).ToString("0.00"); }

        /// <summary>
        /// Opens its own connection from the form's ZrobTestConnString on every call, so it needs
        /// no state of the form. ExecuteScalar gives the first column of the first row, or null
        /// when no row matches, which the card test relies on.
        /// </summary>
        static object Sql(Form1 f, string sql, params object[] p)
        {
            using (SqlConnection c = new SqlConnection((string)Okna.Wywolaj(f, "ZrobTestConnString")))
            {
                c.Open();
                SqlCommand k = new SqlCommand(sql, c);
                for (int i = 0; i < p.Length; i += 2) k.Parameters.AddWithValue((string)p[i], p[i + 1]);
                return k.ExecuteScalar();
            }
        }

        // makes the row whose column holds the value current, and clicks it in okno
        static void Klik(DataGridView g, string kolumna, string wartosc, object okno)
        {
            // First throws when no row holds the value, and a null cell throws on ToString, so the
            // value must be shown in the grid.
            DataGridViewRow r = W(g).First(x => x.Cells[kolumna].Value.ToString() == wartosc);
            // Setting CurrentCell makes the row current for handlers that read the grid's current
            // row; with okno null nothing else happens.
            g.CurrentCell = r.Cells[kolumna];
            if (okno != null) Okna.Wywolaj(okno, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(r.Cells[kolumna].ColumnIndex, r.Index));
        }

        [Fact]
        public void F5_drukuje_paragon_na_drukarce_fiskalnej_z_ustawien()
        {
            Okna.Uruchom(() =>
            {
                // The printer number from the settings must come back at the end of the ERP text,
                // here as "na drukarce fiskalnej 2".
                Settings.Default.FiskalnaID = "2";
                Form1 f = Okna.Start();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                H(f, "Form1_KeyDown", new KeyEventArgs(Keys.F5));
                Assert.Equal(new[] { "Drukuj " + Rok("PA 1") + " na drukarce fiskalnej 2" }, OknaERP());
            });
        }

        [Fact]
        public void F4_po_hasle_kierownika_otwiera_dokument_w_systemie_ERP()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.Haslo_kierownika = "k1";
                Form1 f = Okna.Start();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                // The manager password is queued before F4 because the lock opens from the key
                // handler; the total 8,50 comes from the test database's PA 1.
                Haslo("k1");
                H(f, "Form1_KeyDown", new KeyEventArgs(Keys.F4));
                Assert.Equal(new[] { Rok("PA 1") + ", do zapłaty 8,50" }, OknaERP());
            });
        }

        [Fact]
        public void Faktura_z_listy_FS_otwiera_sie_w_systemie_ERP_i_daje_korekte()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // Switches the main grid to invoices so FS 1 can be selected. The F3 button and
                // then the correction button give two ERP texts in this order, the second a
                // correction built on FS 1 and paid 93,00 in cash.
                H(f, "listaFaktur_LinkClicked");
                Klik(G(f), "Nr Dokumentu", Rok("FS 1"), f);
                H(f, "btFAF3_Click");
                H(f, "btKFS_Click");
                Assert.Equal(new[] { Rok("FS 1") + ", do zapłaty 93,00", "KFS na podstawie " + Rok("FS 1") + ", do zapłaty 93,00, gotówka 93,00" }, OknaERP());
            });
        }

        [Fact]
        public void Faktury_detaliczne_i_zwroty_bez_blokady_i_z_haslem_malego_kierownika()
        {
            Okna.Uruchom(() =>
            {
                string[] przyciski = { "btFSDetalicznaPA_Click", "btFSDetaliczna_Click", "btZwrot_Click", "btZwrotNowy_Click" };
                // Expected ERP texts in the order of przyciski: only the first button works from
                // the selected receipt, and the other three start new documents.
                string[] okna = { "FSd na podstawie " + Rok("PA 1") + ", do zapłaty 8,50", "FSd (nowy)", "ZW (nowy)", "ZWn (nowy)" };
                Form1 f = Okna.Start();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                foreach (string p in przyciski) H(f, p);
                Assert.Equal(okna, OknaERP());
                // With the settings this test starts from, none of the four buttons may show the
                // lock.
                Assert.DoesNotContain("Blokada: Blokada", Okna.Teksty);

                // Turning both flags on puts each of the four buttons behind the lock, so each
                // gets its own queued small-manager password, and the lock text must appear four
                // times.
                Settings.Default.FakturyDetaliczneKierownik = Settings.Default.ZwrotyKierownik = true;
                Settings.Default.Haslo_kieronika_maly = "m1";
                // Cleared so that the second round's ERP texts are compared alone; the receipt is
                // selected again before that round.
                Okna.Teksty.Clear();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                foreach (string p in przyciski) { Haslo("m1"); H(f, p); }
                Assert.Equal(okna, OknaERP());
                Assert.Equal(4, Okna.Teksty.Count(t => t == "Blokada: Blokada"));
            });
        }

        [Fact]
        public void Blokada_zle_haslo_nic_nie_otwiera_a_male_tylko_faktury_detaliczne_i_zwroty()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.Haslo_kierownika = "k1";
                Settings.Default.Haslo_kieronika_maly = "m1";
                Settings.Default.FakturyDetaliczneKierownik = Settings.Default.ZwrotyKierownik = true;
                string[] kierownik = { "btPopraw_Click", "btKartyRabatowe_Click", "btKierownik_Click" };
                Form1 f = Okna.Start();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                // Cleared after the selection, so every count below starts from the clicks in this
                // test.
                Okna.Teksty.Clear();
                foreach (string p in kierownik.Concat(new[] { "btFSDetalicznaPA_Click", "btFSDetaliczna_Click", "btZwrot_Click", "btZwrotNowy_Click" }))
                {
                    Haslo("zle");
                    H(f, p);
                }
                // Seven wrong passwords, one per button, each give a text ending in Złe hasło,
                // whatever its caption.
                Assert.Equal(7, Okna.Teksty.Count(t => t.EndsWith(": Złe hasło")));
                foreach (string p in kierownik) { Haslo("m1"); H(f, p); }
                // The three manager buttons with the small password add three more lock texts, 7 +
                // 3 = 10. The total 17 = 7 + 10 leaves no room for any other text, so those
                // attempts report nothing else.
                Assert.Equal(10, Okna.Teksty.Count(t => t == "Blokada: Blokada"));
                Assert.Equal(17, Okna.Teksty.Count);
            });
        }

        [Fact]
        public void Ctrl_F5_otwiera_szuflade_przez_sesje_API_ERP()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                Okna.Teksty.Clear();
                // The first Ctrl+F5 runs with the operator password field as the window starts.
                // DoEvents lets queued window messages run before the check that no text appeared.
                H(f, "Form1_KeyDown", new KeyEventArgs(Keys.F5 | Keys.Control));
                Application.DoEvents();
                Assert.Empty(Okna.Teksty);
                ((TextBox)Okna.Pole(f, "textHaslo")).Text = "zle";
                // With a wrong operator password, the same key gives one error text with an empty
                // caption.
                H(f, "Form1_KeyDown", new KeyEventArgs(Keys.F5 | Keys.Control));
                Assert.Equal(new[] { ": Błędne hasło operatora \"Szef Adam\"." }, Okna.Teksty);
            });
        }

        [Fact]
        public void Zle_haslo_operatora_przy_fakturze_zwrocie_i_poprawie_pokazuje_blad()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.Haslo_kierownika = "k1";
                Form1 f = Okna.Start();
                Klik(G(f), "Nr Dokumentu", Rok("PA 1"), f);
                ((TextBox)Okna.Pole(f, "textHaslo")).Text = "zle";
                // Only F4 needs the manager password here. The wrong operator password then stops
                // F4, the retail invoice and the return alike, for three errors in all.
                Haslo("k1");
                H(f, "Form1_KeyDown", new KeyEventArgs(Keys.F4));
                H(f, "btFSDetaliczna_Click");
                H(f, "btZwrot_Click");
                Assert.Equal(3, Okna.Teksty.Count(t => t == ": Błędne hasło operatora \"Szef Adam\"."));
            });
        }

        [Fact]
        public void Okno_magazynu_szuka_towaru_i_pokazuje_stany()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                List<string> wiersze = null;
                // Answers the warehouse window when btMagazyn_Click opens it: it searches for
                // Chleb, copies the rows and closes the window.
                Odp<magazyn>(m =>
                {
                    m.textSzukaj.Text = "Chleb";
                    Okna.Klik(m, "btSzukaj");
                    wiersze = W(m.dataGridView1).Select(r => r.Cells["Symbol"].Value + " " + Convert.ToDecimal(r.Cells["MAG"].Value) + " " + Convert.ToDecimal(r.Cells["SKLEP2"].Value)).ToList();
                    m.Close();
                });
                H(f, "btMagazyn_Click");
                // Expected stock comes straight from tw_Stan for goods 3, so the MAG and SKLEP2
                // columns must show warehouses 1 and 2, and only the single row CHLEB may match
                // the search.
                Func<int, decimal> stan = mag => Convert.ToDecimal(Sql(f, "select st_Stan from tw_Stan where st_TowId=3 and st_MagId=@m", "@m", mag));
                Assert.Equal(new[] { "CHLEB " + stan(1) + " " + stan(2) }, wiersze);
            });
        }

        [Fact]
        public void Karty_rabatowe_dodaj_zmien_usun_i_powtorzony_numer()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.Haslo_kierownika = "k1";
                Form1 f = Okna.Start();
                // The tick count makes the card number new on every run, so rows left by earlier
                // runs cannot collide with it.
                string nr = "T" + DateTime.Now.Ticks;
                List<object> nazwy = new List<object>();
                // Records the stored name after each step: Jan after adding, still Jan after
                // adding the same number again (refused with the duplicate message), Ewa after
                // saving, and null after deleting, because ExecuteScalar then finds no row.
                Action zapisz = () => nazwy.Add(Sql(f, "select ka_nazwa from nex_speed_karty where ka_nr=@n", "@n", nr));
                Haslo("k1");
                Odp<KartyRabatowe>(k =>
                {
                    k.textNr.Text = nr; k.textNazwa.Text = "Jan"; k.textRabat.Text = "5";
                    Okna.Klik(k, "btDodaj"); zapisz();
                    Assert.Contains(W(k.dataGridView1), r => r.Cells["ka_nr"].Value.ToString() == nr);
                    k.textNazwa.Text = "Ewa";
                    Okna.Klik(k, "btDodaj"); zapisz();
                    Okna.Klik(k, "btZapisz"); zapisz();
                    Okna.Klik(k, "btUsun"); zapisz();
                    k.Close();
                });
                H(f, "btKartyRabatowe_Click");
                Assert.Equal(new object[] { "Jan", "Jan", "Ewa", null }, nazwy);
                Assert.Contains(Okna.Teksty, t => t.EndsWith(": Karta o tym numerze już istnieje"));
            });
        }

        [Fact]
        public void Kierownik_zapisuje_kurs_euro_a_odrzuca_nie_liczbe()
        {
            Okna.Uruchom(() =>
            {
                Settings.Default.Haslo_kierownika = "k1";
                Form1 f = Okna.Start();
                // A value such as 4.237 changes with the clock, so the stored rate is unlikely to
                // equal it unless this run saved it. abc must then be refused and leave that rate
                // in place.
                decimal kurs = 4 + DateTime.Now.Millisecond / 1000m;
                Haslo("k1");
                Odp<Kierownik>(k =>
                {
                    k.textKurs.Text = kurs.ToString();
                    Okna.Klik(k, "btZapisz");
                    k.textKurs.Text = "abc";
                    Okna.Klik(k, "btZapisz");
                    k.Close();
                });
                H(f, "btKierownik_Click");
                Assert.Equal(kurs, Convert.ToDecimal(Sql(f, "select kur_kurs from nex_speed_kursEuro where kur_id=1")));
                Assert.Contains(Okna.Teksty, t => t.EndsWith(": Zapisano"));
                Assert.Contains(Okna.Teksty, t => t.EndsWith(": Kurs musi być liczbą"));
            });
        }

        [Fact]
        public void Raport_kasowy_za_okres_wpisy_stany_wydruk_oraz_KP_i_KW()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                DateTime d = new DateTime(2001, 2, 3);
                // Adds a cash row with the next id after the largest one, in cash desk 1. Type 1
                // reads back as KP and type 2 as KW in the expected rows. Both are on a fixed past
                // day, so the one-day period must hold only them.
                string dodaj = "insert into nz__Finanse (nzf_Id, nzf_Typ, nzf_NumerPelny, nzf_Data, nzf_Opis, nzf_Wartosc, nzf_IdKasy) select max(nzf_Id)+1, @t, @nr, @d, @o, @w, 1 from nz__Finanse";
                Sql(f, dodaj, "@t", 1, "@nr", "KP 1/2001", "@d", d.AddHours(9), "@o", "Wpłata testu", "@w", 123.45m);
                Sql(f, dodaj, "@t", 2, "@nr", "KW 1/2001", "@d", d.AddHours(10), "@o", "Wypłata testu", "@w", 23.4m);
                List<string> wpisy = null, stan = null;
                string html = null;
                object komorka = null;
                try
                {
                    Odp<RaportyKasjer>(r =>
                    {
                        ((ComboBox)Okna.Pole(r, "cbZestawienie")).SelectedValue = "00";
                        ((DateTimePicker)Okna.Pole(r, "dateodZK")).Value = d;
                        ((DateTimePicker)Okna.Pole(r, "datedoZK")).Value = d;
                        // a machine whose short date puts the day first
                        CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
                        Okna.Klik(r, "btWylicz");
                        wpisy = W(r.dataGridView1).Select(x => string.Join(" ", new[] { "Numer", "Opis", "Wpłata", "Wypłata" }.Select(c => T(x.Cells[c].Value)))).ToList();
                        stan = W(r.dataGridView2).Select(x => string.Join(" ", x.Cells.Cast<DataGridViewCell>().Select(c => T(c.Value)))).ToList();
                        html = Okna.Wywolaj(r, "DataGridtoHTML", r.dataGridView1, r.dataGridView2).ToString();
                        komorka = r.dataGridView2.Rows[0].Cells["Stan"].FormattedValue;
                        Okna.Klik(r, "btKP");
                        Okna.Klik(r, "btKW");
                        // Cash desk 99 is absent from dks_Kasa, so the stub's DodajDokumentKasowy
                        // throws. Each click must then show that error and end the API session,
                        // which Zakonczona checks.
                        Settings.Default.Kasa_ID = 99;
                        foreach (string b in new[] { "btKP", "btKW" }) { Okna.Klik(r, b); Assert.True(Zakonczona(r)); }
                        r.Close();
                    });
                    H(f, "btRaporty_Click");
                }
                finally { Sql(f, "delete from nz__Finanse where nzf_Data >= @d and nzf_Data < @d2", "@d", d, "@d2", d.AddDays(1)); }
                Assert.Equal(new[] { "KP 1/2001 Wpłata testu 123,45 0,00", "KW 1/2001 Wypłata testu 0,00 23,40" }, wpisy);
                // Cash state row: opening 0,00, in 123,45, out 23,40, and closing 100,05 = 123,45
                // − 23,40.
                Assert.Equal(new[] { "Kasa główna 0,00 123,45 23,40 100,05" }, stan);
                Assert.Contains("<td align='LEFT' valign='middle'>Wypłata testu</td>", html);
                // The HTML must hold the Stan cell exactly as the grid formats it, in a
                // right-aligned cell.
                Assert.Contains("<td align='RIGHT' valign='middle'>" + komorka + "</td>", html);
                // The first two clicks use the settings' cash desk, which the stub writes by
                // symbol and name after the document kind.
                Assert.Equal(new[] { "KP, kasa KASA1 Kasa główna", "KW, kasa KASA1 Kasa główna" }, OknaERP());
                Assert.Equal(2, Okna.Teksty.Count(t => t == ": Nie ma kasy o id 99."));
            });
        }

        [Fact]
        public void Receptura_uslugi_skladnik_dodany_zmieniony_usuniety_i_karta_uslugi()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                ((TabControl)Okna.Pole(f, "tabControl1")).SelectedTab = (TabPage)Okna.Pole(f, "tabPage4");
                DataGridView u = G(f, "dgvtowaryR"), rec = G(f, "dgvTowaryReceptura");
                // Connection count taken before the clicks; the last assert requires every
                // connection opened by the recipe handlers to be closed again.
                int polaczenia = Okna.Polaczenia();
                Func<DataGridView, string> sym = g => string.Join(" ", W(g).Select(x => x.Cells["Symbol"].Value));
                Func<string> skladniki = () => string.Join(";", W(rec).Select(x => x.Cells["Symbol"].Value + " " + Convert.ToDecimal(x.Cells["Ilość"].Value).ToString("0.##")));
                H(f, "liTwWszystkie_LinkClicked");
                // Change and remove run while no component is selected, and must leave the service
                // list as loaded: KANAPKA and KAWAMLEKO.
                H(f, "liSkladnikPopraw_LinkClicked");
                H(f, "liSkladnikUsun_LinkClicked");
                Assert.Equal("KANAPKA KAWAMLEKO", sym(u));
                ((TextBox)Okna.Pole(f, "textTowaryR")).Text = "mlekiem";
                H(f, "liTwWczytaj_LinkClicked");
                Assert.Equal("KAWAMLEKO", sym(u));
                Klik(u, "Symbol", "KAWAMLEKO", null);
                // Answers the component dialog that liSkladnikDodaj opens: it picks MLEKO in its
                // grid and sets 0.25, which the 0.## format shows as MLEKO 0,25.
                Odp<katraTowarIloscDodaj>(k => { Klik(k.dataGridView1, "Symbol", "MLEKO", k); k.nrIlosc.Value = 0.25m; Okna.Klik(k, "btZapisz"); });
                H(f, "liSkladnikDodaj_LinkClicked");
                Assert.Contains("MLEKO 0,25", skladniki());
                Klik(rec, "Symbol", "MLEKO", null);
                // Editing opens the same dialog for the selected component; 0.5 reads back as 0,5
                // because 0.## drops the trailing zero.
                Odp<katraTowarIloscDodaj>(k => { k.nrIlosc.Value = 0.5m; Okna.Klik(k, "btZapisz"); });
                H(f, "liSkladnikPopraw_LinkClicked");
                Assert.Contains("MLEKO 0,5", skladniki());
                Klik(rec, "Symbol", "MLEKO", null);
                // Queues Yes for the confirmation the delete asks.
                Okna.Komunikat(DialogResult.Yes);
                H(f, "liSkladnikUsun_LinkClicked");
                Assert.DoesNotContain("MLEKO", skladniki());
                H(f, "liUslugaPopraw_LinkClicked");
                H(f, "liUslugaDodaj_LinkClicked");
                // Editing the service loads it through the stub's WczytajTowar, which gives Towar
                // followed by symbol and name; adding one gives the stub's fixed text Usługa
                // (nowa).
                Assert.Equal(new[] { "Towar KAWAMLEKO Kawa z mlekiem", "Usługa (nowa)" }, OknaERP());
                Assert.Equal(polaczenia, Okna.Polaczenia());
            });
        }

        [Fact]
        public void Rozliczenie_produkcji_wystawia_RW_na_skladniki_sprzedanych_uslug()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                DateTime d = new DateTime(2002, 3, 4);
                // Adds a receipt of type 21 on a fixed past day at noon, with one line selling 3
                // of goods 11, and a recipe using 0.25 of goods 8 for each unit of 11.
                int dok = Convert.ToInt32(Sql(f, "select max(dok_Id)+1 from dok__Dokument"));
                Sql(f, "insert into dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_DataWyst, dok_Status, dok_MagId) values (@id, 21, 0, 1, 'PA 1/2002', @d, 1, 1)", "@id", dok, "@d", d.AddHours(12));
                Sql(f, "insert into dok_Pozycja (ob_Id, ob_DokHanId, ob_Lp, ob_TowId, ob_Ilosc) select max(ob_Id)+1, @id, 1, 11, 3 from dok_Pozycja", "@id", dok);
                int recId = Convert.ToInt32(Sql(f, "select max(rec_id)+1 from nex_speed_receptury"));
                Sql(f, "insert into nex_speed_receptury (rec_id, rec_TwId, rec_TwIdSkladnik, rec_Ilosc) values (@id, 11, 8, 0.25)", "@id", recId);
                try
                {
                    Odp<Produkcja>(p =>
                    {
                        ((DateTimePicker)Okna.Pole(p, "dateOd")).Value = ((DateTimePicker)Okna.Pole(p, "dateDo")).Value = d.AddDays(1);
                        Okna.Klik(p, "btRozlicz");
                        ((DateTimePicker)Okna.Pole(p, "dateOd")).Value = d;
                        Okna.Klik(p, "btRozlicz");
                        p.Close();
                    });
                    H(f, "btRozlicz_Click");
                }
                finally
                {
                    // Lines are removed before their document, and the recipe row the test added
                    // is removed too.
                    Sql(f, "delete from nex_speed_receptury where rec_id=@id", "@id", recId);
                    Sql(f, "delete from dok_Pozycja where ob_DokHanId=@id", "@id", dok);
                    Sql(f, "delete from dok__Dokument where dok_Id=@id", "@id", dok);
                }
                Assert.Contains(": Brak sprzedaży w podanym okresie", Okna.Teksty);
                // Substring(13) drops ": Wystawiono " and keeps the RW number; Last takes the
                // newest such text.
                string nr = Okna.Teksty.Last(t => t.StartsWith(": Wystawiono RW ")).Substring(13);
                // The RW for goods 8 must total 3 × 0.25 = 0.75.
                Assert.Equal(0.75m, Convert.ToDecimal(Sql(f, "select sum(ob_Ilosc) from dok_Pozycja join dok__Dokument on ob_DokHanId=dok_Id where dok_Typ=13 and dok_NrPelny=@nr and ob_TowId=8", "@nr", nr)));
            });
        }
    }
}
