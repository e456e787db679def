/*
 * Exercises Form1's connection, settings, license and document-list features, then reads the
 * effects back from config.ini, Settings.Default and the demo database. Sql builds its connection
 * from the SerwerSql server1 entry in config.ini and binds its arguments in order as @p0, @p1 and
 * so on. The list helpers read dataGridView1 rows by column name. Some tests start Form1 a second
 * time to check that a saved change survives a restart.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using program.Properties;
using Xunit;

namespace program.Tests
{
    public class Ustawienia
    {
        /// <summary>
        /// config.ini sits beside the running executable; Sql and the connection test read its
        /// SerwerSql server1 value.
        /// </summary>
        static string Ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.ini");
        /// <summary>
        /// Fixture numbers are written without the year, e.g. "PA 1". Jest and Kolor append "/" and
        /// this year.
        /// </summary>
        static int Rok = DateTime.Now.Year;
        /// <summary>
        /// Joins two settings values with '|'. After a license save, the test expects the license
        /// number, then '|', then the station count.
        /// </summary>
        const string Lic = "select ust_wartosc + '|' + (select ust_wartosc from nex_speed_ustawienia where ust_id=1100) from nex_speed_ustawienia where ust_id=1000";

        /// <summary>
        /// Opens a new connection on each call and returns the first column of the first row. An
        /// insert returns no rows, so it gives null, which callers ignore.
        /// </summary>
        static object Sql(string q, params object[] p)
        {
            using (var c = new SqlConnection("User ID=sa;Password=;Data Source=" + new INIFile(Ini).Read("SerwerSql", "server1") + ";Initial Catalog=demo"))
            {
                var k = new SqlCommand(q, c);
                for (int i = 0; i < p.Length; i++) k.Parameters.AddWithValue("@p" + i, p[i]);
                c.Open();
                return k.ExecuteScalar();
            }
        }

        static T P<T>(object f, string n) { return (T)Okna.Pole(f, n); }

        static void W(object f, string m) { Okna.Wywolaj(f, m, null, null); }

        static DataGridViewRow[] Wiersze(Form1 f) { return P<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().ToArray(); }

        static string[] Nr(Form1 f, string k = "Nr Dokumentu") { return Wiersze(f).Select(r => r.Cells[k].Value.ToString()).ToArray(); }

        /// <summary>
        /// tak lists numbers that must appear and nie lists numbers that must not, both comma
        /// separated and without the year.
        /// </summary>
        static void Jest(string[] lista, string tak, string nie)
        {
            foreach (string d in tak.Split(',')) Assert.Contains(d + "/" + Rok, lista);
            foreach (string d in nie.Split(',')) Assert.DoesNotContain(d + "/" + Rok, lista);
        }

        /// <summary>
        /// Background colour of the row for number d; First throws when d is not listed.
        /// </summary>
        static Color Kolor(Form1 f, string d) { return Wiersze(f).First(r => r.Cells["Nr Dokumentu"].Value.ToString() == d + "/" + Rok).DefaultCellStyle.BackColor; }

        /// <summary>
        /// Switching to tabPage1 first makes the selection of z a real change of tab. The result
        /// then shows whether the form let that tab be reached.
        /// </summary>
        static bool Wybierz(Form1 f, string z)
        {
            var t = P<TabControl>(f, "tabControl1");
            t.SelectedTab = P<TabPage>(f, "tabPage1");
            t.SelectedTab = P<TabPage>(f, z);
            return t.SelectedTab.Name == z;
        }

        [Fact]
        public void Polacz_wypelnia_listy_a_Zapisz_zapisuje_config_i_ustawienia()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // Port 1 on the loopback address gives the connection error. The real server is
                // then restored from config.ini.
                f.txtserver1.Text = "127.0.0.1,1";
                W(f, "btPolacz_Click");
                Assert.Contains(Okna.Teksty, t => t.StartsWith("Błąd w ustawieniach: Błąd połączenia ..."));
                f.txtserver1.Text = new INIFile(Ini).Read("SerwerSql", "server1");
                string[] l = { "cbMagazyn", "cbMag_inny", "cbKarta", "cbPrzelew", "cbKasa_inny", "cbCena", "cbCecha", "cbFiskalna" };
                // Clearing DataSource empties the combo boxes, so the lists checked below can only
                // come from the second connect.
                foreach (string n in l) P<ComboBox>(f, n).DataSource = null;
                W(f, "btPolacz_Click");
                Assert.Contains("Połączono: Połączenie do serwera SQL zakończone sukcesem!", Okna.Teksty);
                string mag = "MAG Magazyn główny|SKLEP2 Sklep nr 2";
                // Items are sorted ordinally and joined by '|', so load order does not matter. The
                // last list includes this machine's name twice.
                Assert.Equal(new[] { mag, mag, "Karta płatnicza", "Przelew 14 dni|Termin 7 dni", "KASA1 Kasa główna|KASA2 Kasa sklep nr 2",
                    "Detaliczna|Hurtowa|Specjalna", " (Wszystkie towary)|Kasa szybka|Promocja",
                    string.Format("Drukarka domyślna z SubiektaGT|Drukarka fiskalna/{0}|Terminal płatniczy/{0}", SystemInformation.ComputerName) },
                    l.Select(n => P<ComboBox>(f, n)).Select(c => string.Join("|", c.Items.Cast<object>().Select(c.GetItemText).OrderBy(s => s, StringComparer.Ordinal))));
                P<NumericUpDown>(f, "nrDni").Value = 12;
                P<CheckBox>(f, "chUkryj").Checked = true;
                f.cbCena.SelectedValue = "tc_cenabrutto2";
                f.cbFiskalna.SelectedValue = "2";
                f.cbCecha.SelectedValue = "2";
                // Saving writes the day count and the hide flag into config.ini, and the price,
                // fiscal and feature choices into Settings.Default. A second Start must show the
                // hide box checked again.
                W(f, "btZapisz_Click");
                string ini = File.ReadAllText(Ini);
                Assert.Contains("dnizamo=12", ini);
                Assert.Contains("UH=True", ini);
                Assert.Equal("tc_cenabrutto2|2|2", Settings.Default.cena + "|" + Settings.Default.FiskalnaID + "|" + Settings.Default.cecha);
                Assert.Contains("Ustawienia serwera: wybrano serwer: " + f.txtserver1.Text + " baza demo", Okna.Teksty);
                Assert.True(P<CheckBox>(Okna.Start(), "chUkryj").Checked);
            });
        }

        [Fact]
        public void Ukryte_zakladki_zostaja_ukryte_a_CtrlF12_przywraca_je_tylko_szef()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                foreach (string l in new[] { "liUkryjUstawienia", "liUkryjLicencje", "liUkryjReceptury" })
                {
                    // Each hide link asks for confirmation, which is answered Yes before the link
                    // handler runs.
                    Okna.Komunikat(DialogResult.Yes);
                    W(f, l + "_LinkClicked");
                }
                f.Close();
                // After a restart under a non-boss operator, none of the three tabs can be
                // selected.
                Okna.Loguj("Kasjer Ewa", "kasa");
                f = Okna.Start();
                string[] z = { "tabPage2", "tabPage3", "tabPage4" };
                Assert.DoesNotContain(z, t => Wybierz(f, t));
                var ctrlF12 = new KeyEventArgs(Keys.F12 | Keys.Control);
                Okna.Loguj("Szef Adam", "szef");
                // The first Ctrl+F12 only shows the message and restores nothing. After another
                // boss login, the second Ctrl+F12 makes all three tabs selectable.
                Okna.Wywolaj(f, "Form1_KeyUp", null, ctrlF12);
                Assert.Contains(": Aby przywrócono zakładki uruchom program jako Szef Subiekta", Okna.Teksty);
                Assert.DoesNotContain(z, t => Wybierz(f, t));
                Okna.Loguj("Szef Adam", "szef");
                Okna.Wywolaj(f, "Form1_KeyUp", null, ctrlF12);
                Assert.All(z, t => Assert.True(Wybierz(f, t)));
            });
        }

        [Fact]
        public void Licencja_zapisuje_numer_i_stanowiska_a_demo_zostaje()
        {
            // Digits only, taken from the time of day, so each run saves a different number.
            string nr = DateTime.Now.ToString("HHmmssfff");
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                f.licencja.Text = nr;
                f.stanowiska.Text = "3";
                W(f, "btZapiszLic_Click");
                Assert.Contains("Licencja: Uruchom ponownie program", Okna.Teksty);
                Assert.Equal(nr + "|3", Sql(Lic));
            });
            // The second run reads the saved number back into the field, while the demo warning is
            // still shown.
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                Assert.Equal(nr, f.licencja.Text);
                Assert.Contains(Okna.Teksty, t => t.StartsWith("Błąd licencji: Brak lub zły nr licencji. Program pracuje w wersji DEMO."));
            });
        }

        [Fact]
        public void Licencja_i_stanowiska_z_literami_odrzucone()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                object przed = Sql(Lic);
                f.licencja.Text = "12a";
                W(f, "btZapiszLic_Click");
                f.licencja.Text = "123";
                f.stanowiska.Text = "x";
                W(f, "btZapiszLic_Click");
                // Each rejection shows the digits-only message once. The station field holding
                // letters is emptied, the license field keeps 123, and the stored values are
                // unchanged.
                Assert.Equal(2, Okna.Teksty.Count(t => t == ": Tylko Cyfry"));
                Assert.Equal("123|", f.licencja.Text + "|" + f.stanowiska.Text);
                Assert.Equal(przed, Sql(Lic));
            });
        }

        [Fact]
        public void Lista_dokumentow_PA_FS_szukanie_dni_magazyn_zamowienia_kolory_i_szerokosci()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // Closing Form1 stores column widths in grid_dokumenty, separated by ';', with
                // Nazwa at index 4. The next Start applies them.
                P<DataGridView>(f, "dataGridView1").Columns["Nazwa"].Width = 177;
                f.Close();
                Assert.Equal("177", Settings.Default.grid_dokumenty.Split(';')[4]);
                f = Okna.Start();
                // The connection count taken after startup must be the same at the end, after
                // every list operation below.
                int polaczenia = Okna.Polaczenia();
                Assert.Equal(177, P<DataGridView>(f, "dataGridView1").Columns["Nazwa"].Width);
                Jest(Nr(f), "PA 1,FS 1,WZ 1,ZK 1", "PA 4,PA 5");
                // Orders and issues are marked by row background colour.
                Assert.Equal(ColorTranslator.FromHtml("#99FF66"), Kolor(f, "ZK 1"));
                Assert.Equal(ColorTranslator.FromHtml("#ff9966"), Kolor(f, "WZ 1"));
                W(f, "listaFaktur_LinkClicked");
                Assert.All(Nr(f, "Nr Dokumentu"), d => Assert.StartsWith("FS ", d));
                Jest(Nr(f, "Nr Dokumentu"), "FS 1", "");
                Assert.Equal("c2", P<DataGridView>(f, "dataGridView1").Columns["Brutto"].DefaultCellStyle.Format);
                var szukaj = P<TextBox>(f, "textSzukaj");
                // Searches by text matching nothing, by customer name and by an amount written
                // with a comma decimal. Only zzz hides FS 1.
                foreach (string s in new[] { "zzz", "Hurtownia", "93,00" })
                {
                    szukaj.Text = s;
                    W(f, "btSzukaj_Click");
                    Assert.Equal(s != "zzz", Nr(f).Contains("FS 1/" + Rok));
                }
                W(f, "listaParagonow_LinkClicked");
                // After switching to receipts, a name search leaves only rows whose Nazwa contains
                // the searched text.
                szukaj.Text = "Kowalski";
                W(f, "btSzukaj_Click");
                Assert.All(Wiersze(f), r => Assert.Contains("Kowalski", r.Cells["Nazwa"].Value.ToString()));
                Jest(Nr(f), "PA 3", "PA 1");
                szukaj.Text = "";
                // With the day limit at 3 and an empty search, PA 3 stays listed and PA 1 drops
                // out.
                P<NumericUpDown>(f, "nrDni").Value = 3;
                W(f, "btSzukaj_Click");
                Jest(Nr(f), "PA 3", "PA 1");
                // Changing the warehouse alone reloads the list and stores the choice in
                // MAgazyn_ID. Warehouse 2 shows PA 5 instead of PA 3.
                f.cbMagazyn.SelectedValue = 2;
                Jest(Nr(f), "PA 5", "PA 3");
                Assert.Equal(2, Settings.Default.MAgazyn_ID);
                f.cbMagazyn.SelectedValue = 1;
                // Back on warehouse 1, the orders-only box leaves only ZK rows.
                P<CheckBox>(f, "chTylkoZamowienia").Checked = true;
                Assert.All(Nr(f), d => Assert.StartsWith("ZK ", d));
                Jest(Nr(f), "ZK 1", "");
                Assert.Equal(polaczenia, Okna.Polaczenia());
            });
        }

        [Fact]
        public void Lista_oznacza_zamowienie_zrealizowane_paragonem_gdy_wlaczone()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                // Takes the next two ids after the current maximum. It inserts an order and a
                // receipt whose dok_DoDokNrPelny names that order, with T in both numbers.
                int id = Convert.ToInt32(Sql("select max(dok_Id)+1 from dok__Dokument"));
                Sql("insert into dok__Dokument (dok_Id,dok_Typ,dok_Podtyp,dok_Status,dok_MagId,dok_NrPelny,dok_DoDokNrPelny) values (@p0,16,0,0,99,@p1,null), (@p2,21,0,1,99,@p3,@p1)", id, "ZK T" + id, id + 1, "PA T" + id);
                const string q = "select dok_Status from dok__Dokument where dok_Id=@p0";
                // Loading the receipt list leaves the order's status at 0 while
                // zZamowieniaAktualizuj is off, and sets it to 2 once it is on.
                W(f, "listaParagonow_LinkClicked");
                Assert.Equal(0, Convert.ToInt32(Sql(q, id)));
                Settings.Default.zZamowieniaAktualizuj = true;
                W(f, "listaParagonow_LinkClicked");
                Assert.Equal(2, Convert.ToInt32(Sql(q, id)));
            });
        }

        [Fact]
        public void Zegar_rejestruje_stanowisko_a_zamkniecie_je_usuwa()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                const string q = "select count(*) from nex_speed_stanowiska where st_komp=@p0";
                // Rows are counted for the form's own computer name. A tick adds exactly one, and
                // closing removes every row for that name, not just the one added.
                object k = Okna.Pole(f, "nazwakomputera");
                int n = Convert.ToInt32(Sql(q, k));
                W(f, "timer1_Tick");
                Assert.Equal(n + 1, Convert.ToInt32(Sql(q, k)));
                f.Close();
                Assert.Equal(0, Convert.ToInt32(Sql(q, k)));
            });
        }

        [Fact]
        public void Zle_haslo_zostawia_logowanie_a_anuluj_bez_sprzedazy()
        {
            Okna.Uruchom(() =>
            {
                bool otwarte = false;
                // A wrong password keeps the login window visible and raises an error naming the
                // operator. Cancelling then still lets Start return a Form1 that lacks tabPage1
                // and tabPage4.
                Okna.Odpowiedz<logowanie>(l =>
                {
                    l.cbOperator.SelectedIndex = l.cbOperator.FindStringExact("Szef Adam");
                    l.textHaslo.Text = "zle";
                    Okna.Klik(l, "btOK");
                    otwarte = l.Visible;
                    Okna.Klik(l, "btAnuluj");
                });
                Form1 f = Okna.Start();
                Assert.Contains(": Błędne hasło operatora \"Szef Adam\".", Okna.Teksty);
                Assert.True(otwarte);
                var t = P<TabControl>(f, "tabControl1").TabPages;
                Assert.False(t.Contains(P<TabPage>(f, "tabPage1")) || t.Contains(P<TabPage>(f, "tabPage4")));
            });
        }
    }
}
