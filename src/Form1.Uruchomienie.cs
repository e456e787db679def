/*
 * Starts the form: it copies stored settings from an INI file and the application settings into
 * the controls, builds a connection string from those controls, and creates or extends its own
 * helper tables in the SQL database. It then registers this computer as a workstation and checks a
 * license number against a value derived from the company tax number. It also enforces the
 * workstation limit or a 30-day demo period, and shows the login dialog, which fixes the operator,
 * cash register and warehouse. Each step relies on form fields such as demo, nipbaza, nipliczba
 * and ilosc_stanowisk being set by the earlier steps in Form1_Load. logowanie_ponowne repeats the
 * login part alone, and btPolacz_Click tests the connection from the settings tab. Every database
 * call gets its connection string from ZrobTestConnString, so the text boxes must be filled before
 * any query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;
using System.Threading;
using Microsoft.Win32;
using InsERT;



namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Order matters throughout: controls are filled first because ZrobTestConnString reads
        /// them, and tables are created before they are queried. Any exception not caught by an
        /// inner block ends the whole method in the catch at the bottom, which shows one message
        /// and skips every later step, including login.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Set before the try, so the label has a value even if loading fails at once.
            lbOstatni.Text = "Brak";
            try
            {
               


                // The work-mode list binds KeyValuePair items, so the text shown is the Value and
                // SelectedValue is the string key "1" or "2". The assignment from TrybPracy
                // further down selects an item by that key.
                Dictionary<string, string> kv = new Dictionary<string, string>();
                kv.Add("1", "Szybka sprzedaż - Sklep");
                kv.Add("2", "Szybka sprzedaż - Bar");
                cbTryb.DataSource = new BindingSource(kv, null);
                cbTryb.DisplayMember = "Value";
                cbTryb.ValueMember = "Key";

                // Most SQL and mail fields come from the INI file at sciezka, but the SQL password
                // comes from the application settings instead.
                INIFile ini = new INIFile(sciezka);
                txtUser.Text = ini.Read("SerwerSql", "User");
                txtPassword.Text = Properties.Settings.Default.ust_SerwerHaslo;


                txtserver1.Text = ini.Read("SerwerSql", "server1");
                // INI flags are stored as text: only the exact, case-sensitive "True" checks the
                // box, and a missing key (empty text) or any other value clears it.
                if (ini.Read("SerwerSql", "Autoryzacja") == "True")
                {

                    chAutoryzacjaWindows.Checked = true;
                }
                else
                {
                    chAutoryzacjaWindows.Checked = false;
                }
                txtbaza.Text = ini.Read("SerwerSql", "baza");

                
                    // Mail server settings are read from the "poczta" section; autoryzacja2 drives
                    // the authentication checkbox and autoryzacja3 drives the SSL checkbox.
                    txtserwer.Text = ini.Read("poczta", "smtp");
                    txtlogin.Text = ini.Read("poczta", "login");
                    txtemail.Text = ini.Read("poczta", "email");

                    if (ini.Read("poczta", "autoryzacja2") == "True")
                    {

                        checkedwymaga.Checked = true;
                    }
                    else
                    {
                        checkedwymaga.Checked = false;
                    }
                    txthaslo.Text = ini.Read("poczta", "hasloemail");
                    txtport.Text = ini.Read("poczta", "port");

                    if (ini.Read("poczta", "autoryzacja3") == "True")
                    {

                        checkssl.Checked = true;
                    }
                    else
                    {
                        checkssl.Checked = false;
                    }

                

                if (ini.Read("SerwerSql", "UH") == "True")
                {

                    chUkryj.Checked = true;
                }
                else
                {
                    chUkryj.Checked = false;
                }

                // The days field is overwritten only when the INI has a value, so otherwise it
                // keeps its designer default.
                if (ini.Read("SerwerSql", "dnizamo") != "")
                {
                    nrDni.Text = ini.Read("SerwerSql", "dnizamo");
                }

                try
                {
                    // These three flags work the other way round from the "True" flags: only the
                    // exact text "nie" turns a feature off, and a missing key leaves it on.
                    // Exceptions here are swallowed so one bad key cannot stop loading.
                    if (ini.Read("SerwerSql", "v_lic") == "nie")
                    {
                        Properties.Settings.Default.v_lic = false;
                    }
                    else
                    {
                        Properties.Settings.Default.v_lic = true;
                    }
                }
                catch
                {

                }
                try
                {
                    if (ini.Read("SerwerSql", "v_ust") == "nie")
                    {
                        Properties.Settings.Default.v_ust = false;
                    }
                    else
                    {
                        Properties.Settings.Default.v_ust = true;

                    }
                }
                catch
                {

                }

                try
                {
                    if (ini.Read("SerwerSql", "v_receptury") == "nie")
                    {
                        Properties.Settings.Default.v_receptury = false;
                    }
                    else
                    {
                        Properties.Settings.Default.v_receptury = true;
                    }
                }
                catch
                {

                }

               
                // The remaining options are copied one to one from the application settings into
                // checkboxes and text boxes.
                cbTryb.SelectedValue = Properties.Settings.Default.TrybPracy;

                chStacjaPaliw.Checked = Properties.Settings.Default.stacja;
                ch95.Checked = Properties.Settings.Default.pb95;
                ch95A.Checked = Properties.Settings.Default.pb95A;
                ch98.Checked = Properties.Settings.Default.pb98;
                ch98A.Checked = Properties.Settings.Default.pb98A;
                chON.Checked = Properties.Settings.Default.on;
                chONa.Checked = Properties.Settings.Default.onA;
                chLPG.Checked = Properties.Settings.Default.lpg;
                chLPGa.Checked = Properties.Settings.Default.lpgA;
                chObslugaDystrybutorow.Checked = Properties.Settings.Default.ObslugaDystrybutorow;
                chDrukujPoZapisie.Checked = Properties.Settings.Default.DrukujPoZapisie;
                chDokumenty.Checked = Properties.Settings.Default.dokumentyOperatora;
                chKontrahenci.Checked = Properties.Settings.Default.kontrahenciOperatora;
                chZzamowienia.Checked = Properties.Settings.Default.zZamowieniaAktualizuj;
                chInformatorSrednia.Checked = Properties.Settings.Default.informatorCenaSrednia;

                textPrefix.Text = Properties.Settings.Default.prefix;
                textHasloKierownika.Text = Properties.Settings.Default.Haslo_kierownika;
                textHasloKierownikMaly.Text = Properties.Settings.Default.Haslo_kieronika_maly;
                // The small-password discount goes into a numeric control, so the stored setting
                // must lie within that control's Minimum..Maximum range or the assignment throws
                // and loading stops in the outer catch.
                nrKierownikMalyRabat.Value = Properties.Settings.Default.Haslo_kieronika_malyRABAT;

                chDetaliczne.Checked = Properties.Settings.Default.FakturyDetaliczne;
                chDetaliczneKierownik.Checked = Properties.Settings.Default.FakturyDetaliczneKierownik;
                chZwroty.Checked = Properties.Settings.Default.Zwroty;
                chZwrotyKierownik.Checked = Properties.Settings.Default.ZwrotyKierownik;
                chStoliki.Checked = Properties.Settings.Default.ObslugaStoliki;
                chZamowienia.Checked = Properties.Settings.Default.ObslugaZamowienia;
                chPrzelewBlokada.Checked = Properties.Settings.Default.PrzelewBlokada;
                // Each option group is hidden when its feature box is unchecked; nothing here
                // shows it again.
                if (!chZamowienia.Checked)
                {
                    grZamowienia.Visible = false;
                }
                if (!chDetaliczne.Checked)
                {
                    grDetaliczne.Visible = false;
                }
                if (!chZwroty.Checked)
                {
                    grZwroty.Visible = false;
                }

                chStanySpeed.Checked = Properties.Settings.Default.StanySpeed;
                chStanySubiekt.Checked = Properties.Settings.Default.StanySubiekt;
                chStanySubiektOdlozony.Checked = Properties.Settings.Default.StanySubiektOdlozony;
                chKlawiatura.Checked = Properties.Settings.Default.KlawiatyraSystemowa;
                chSprawdzDostepPrzedZapisem.Checked =  Properties.Settings.Default.sprawdzDostepPrzedZapisem;

                // These checks only warn: execution goes on and the connection below is still
                // attempted with the empty value.
                if (txtserver1.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Wypełnij pole ''serwer'' w zakładce ustawienia");
                }
                if (txtbaza.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Wypełnij pole ''baza'' w zakładce ustawienia" + System.Environment.NewLine + "naciśnij OK i poczekaj 30sek.");

                }

                // This connection is reused, closed and reopened for several queries further down,
                // and it is closed only on the normal path.
                SqlConnection sqlConnect = new SqlConnection(ZrobTestConnString());
                sqlConnect.Open();
                // Reads the tax number stored on the address record with type 8. If no such row
                // exists, Rows[0] throws and loading ends in the outer catch.
                string sql = "select adr_NIP from adr__Ewid where adr_TypAdresu =8";
                SqlDataAdapter adapter1 = new SqlDataAdapter(sql, sqlConnect);
                DataSet dsSQL = new DataSet();

                adapter1.Fill(dsSQL, "adr__Ewid");
                nipbaza = dsSQL.Tables["adr__Ewid"].Rows[0][0].ToString();
                // Dashes are removed so that the ten digits sit at positions 0–9 for the Substring
                // picks below. A blank value becomes ten nines so those picks still have ten
                // characters.
                nipbaza = nipbaza.Replace("-", "");

                if (nipbaza.Trim() == "")
                {
                    nipbaza = "9999999999";
                }

           

                    // Tables must exist before the settings query below, and this computer must be
                    // registered before the workstation count, so the current station is counted
                    // too.
                    tabele_dodaj();
                    dodaj_usera();
               


                // Both values come back in one row: lic from setting 1000 and stan from setting
                // 1100. Filtering the outer FROM to id 1000 keeps it to at most one row. If that
                // row is missing the table is empty and the catch below uses 9999 and 99999.
                string jak = "SELECT (SELECT [ust_wartosc]  FROM [nex_speed_ustawienia] where ust_id=1000) lic ,(SELECT [ust_wartosc]  FROM [nex_speed_ustawienia] where ust_id=1100) stan  FROM [nex_speed_ustawienia] where ust_id=1000";
                SqlDataAdapter adaptersy = new SqlDataAdapter(jak, sqlConnect);
                DataTable dtsy = new DataTable();

                adaptersy.Fill(dtsy);

                try
                {
                    licencja.Text = dtsy.Rows[0][0].ToString();
                    stanowiska.Text = dtsy.Rows[0][1].ToString();
                }
                catch
                {
                    licencja.Text = "9999";
                    stanowiska.Text = "99999";
                }

                // A license text that is not a number becomes 999888. An empty text leaves
                // nipliczba with whatever value it already had.
                if (licencja.Text != "")
                {
                    try
                    {
                        nipliczba = long.Parse(licencja.Text);
                    }
                    catch
                    {
                        nipliczba = 999888;
                    }
                }


                // Builds two five-digit numbers from alternating tax-number digits. For
                // 1234567890, liczba1 takes positions 4,2,0,6,8 to give "53179", and liczba2 takes
                // 5,3,1,7,9 to give "64280", which becomes 64283 after zeros turn into 3.
                string NIP = nipbaza;
                string liczba1 = NIP.Substring(4, 1) + NIP.Substring(2, 1) + NIP.Substring(0, 1) + NIP.Substring(6, 1) + NIP.Substring(8, 1);
                string liczba2 = NIP.Substring(5, 1) + NIP.Substring(3, 1) + NIP.Substring(1, 1) + NIP.Substring(7, 1) + NIP.Substring(9, 1);

                // After zeros become 3, every digit is 1–9, so both numbers are at least 11111 and
                // the product below is never 0. The seeded license "0000" therefore never matches.
                long LiczbaPierwsza = Convert.ToInt64(liczba1.Replace("0", "3"));


                long LiczbaDruga = Convert.ToInt64(liczba2.Replace("0", "3"));
                long dod1 = 2287;
                long dod2 = 2;
                long dod3 = 7;

                // The expected license is LiczbaPierwsza × (2287 + LiczbaDruga) × 9. Any other
                // stored license switches the program to demo mode.
                nipbazaliczba = LiczbaPierwsza * (dod1 + LiczbaDruga) * (dod2 +  dod3);

                if (nipbazaliczba != nipliczba)
                {
                    demo = "tak";

                }

                // The workstation count is decoded only for a valid license. In demo mode
                // ilosc_stanowisk keeps its earlier value.
                if (demo == "nie")
                {
                    try
                    {
                        long LiczbaD1 = 25;



                        // Before step i, LiczbaD1 equals 25·i! (25, 50, 150, 600…), so the
                        // candidate is (nipliczba + LiczbaPierwsza) × (i + 25·i!). The first i,
                        // from 1 to 29, whose candidate text equals the stored workstation value
                        // becomes the allowed count. If none matches, the count is 1.
                        for (int i = 1; i < 30; i++)
                        {

                            long LiczbaD2 = (nipliczba + LiczbaPierwsza) * (i + LiczbaD1);

                            LiczbaD1 = LiczbaD1 * i + LiczbaD1;
                            if (LiczbaD2.ToString() == stanowiska.Text )
                            {
                                ilosc_stanowisk = i;
                                break;
                            }
                            else
                            {
                                ilosc_stanowisk = 1;
                            }

                        }
                    }
                    catch
                    {
                        ilosc_stanowisk = 1;
                    }
                }

                lbStanowiska.Text = ilosc_stanowisk.ToString();



                // DropDownList style stops the operator and warehouse boxes from accepting typed
                // text, so only listed values can be chosen.
                cbOperator.DropDownStyle = ComboBoxStyle.DropDownList;//disabled edit
                cbMagazyn.DropDownStyle = ComboBoxStyle.DropDownList;//disabled edit

                sqlConnect.Close();

                // Counts distinct computer names, not rows, because dodaj_usera inserts a row on
                // every start. If more computers are registered than allowed, the working tabs are
                // removed and the method returns before login.
                string sqlstanowiska = "SELECT  COUNT(distinct st_komp ) ilosc  FROM [nex_speed_stanowiska]";
                sqlConnect.Open();
                SqlDataAdapter adapter2 = new SqlDataAdapter(sqlstanowiska, sqlConnect);
                DataTable dt2 = new DataTable();
                adapter2.Fill(dt2);

                sqlConnect.Close();

                if (Convert.ToInt16(dt2.Rows[0][0].ToString()) > ilosc_stanowisk)
                {
                    System.Windows.Forms.MessageBox.Show("przekroczono stanowiska");
                    tabControl1.TabPages.Remove(tabPage1);
                    tabControl1.TabPages.Remove(tabPage4);

                    return;


                }

                sqlConnect.Open();
                // Lists only active users (uz_status=1), sorted by surname. The combo shows
                // "surname first name" and its value is uz_id.
                string sql1 = "SELECT [uz_Nazwisko]+' '+[uz_Imie] as user1 ,uz_id as wyst  FROM [pd_Uzytkownik] where uz_status=1 order by uz_nazwisko";
                SqlDataAdapter adapter = new SqlDataAdapter(sql1, sqlConnect);
                DataTable dt1 = new DataTable();
                adapter.Fill(dt1);

                sqlConnect.Close();


                cbOperator.DataSource = dt1;
                cbOperator.DisplayMember = "user1";
                cbOperator.ValueMember = "wyst";



                wczytaj();
                // The link handler is called directly with null arguments to fill the receipt
                // list.
                listaParagonow_LinkClicked(null, null);

                
                    if (demo == "tak")
                    {
                        // Returns a row only if nex_speed_ustawienia was created 0–30 days ago.
                        // Because tabele_dodaj creates it on the first start against a database,
                        // the demo period runs from that moment. The column "do" is the creation
                        // date plus 30 days, cut to yyyy-mm-dd by style 120.
                        string sql2 = "select datediff(DAY, create_date, GETDATE()) od, name, type_desc, CONVERT(VARCHAR(10), create_date+30, 120) AS do, GETDATE() dzis, modify_date from sys.objects where type_desc in ( 'user_table', 'system_table') and name ='nex_speed_ustawienia' and create_date+30 >= GETDATE() and datediff(DAY, create_date, GETDATE())>=0";
                        sqlConnect.Open();
                        SqlDataAdapter adapter3 = new SqlDataAdapter(sql2, sqlConnect);
                        DataTable dt3 = new DataTable();
                        adapter3.Fill(dt3);

                        sqlConnect.Close();


                        // No row means the demo period is over, so the working tabs are removed
                        // and loading stops here.
                        if (dt3.Rows.Count == 0)
                        {
                            MessageBox.Show("Zakończył się czas pracy w wersji DEMO zapraszamy do zakupu");
                            tabControl1.TabPages.Remove(tabPage1);
                            tabControl1.TabPages.Remove(tabPage4);
                            return;

                        }


                        MessageBox.Show("Brak lub zły nr licencji. Program pracuje w wersji DEMO." + "\r\n" +
                                        "Zapraszamy na www.sklep-pos.example lub tel.:123 456 789"+"\r\n\r\n"+"Praca możliwa do: "+ dt3.Rows[0]["do"].ToString(), "Błąd licencji");
                    }


            


                // Element 0 is the program path, so any extra argument counts as a start with a
                // parameter. The loop acts only at index 1, shows the form minimized and asks the
                // application to exit. Exit does not return early, so the statements after it in
                // this method still run.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 1)
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        if (i == 1) //jak uruchomione z parametrem
                        {
                            Show();
                            this.WindowState = FormWindowState.Minimized;
                            Application.Exit();

                        }

                    }
                }

                // Login happens only when the stored setting zalogowany is empty. This is a
                // different thing from the form field zalogowany set below.
                if (Properties.Settings.Default.zalogowany == "")
                {

                    // The refresh timer starts before the modal dialog opens, so it ticks every 10
                    // s while the user logs in. The dialog gets the same connection string and the
                    // demo flag, and reports success only as logowanie1 == "tak".
                    ustawieniaserwera();
                    timer1.Interval = 10000; //10 sekund
                    timer1.Enabled = true;
                    timer1.Start();

                    logowanie p = new logowanie();
                    p.polacz = ZrobTestConnString();

                    p.demo = demo;
                    p.ShowDialog();
                    if (p.logowanie1 != "tak")
                    {
                        tabControl1.TabPages.Remove(tabPage1);
                        tabControl1.TabPages.Remove(tabPage4);
                        zalogowany = false;


                    }
                    else
                    {
                        // OperatorGT is read after the dialog closes, so the dialog is what sets
                        // it. The operator and password are copied from the dialog's own controls.
                        groupBox1.Text = "Operator: " + Properties.Settings.Default.OperatorGT;

                        cbOperator.SelectedValue = p.cbOperator.SelectedValue;
                        textHaslo.Text = p.textHaslo.Text;
                        zalogowany = true;
                        // Saves the working connection string in the settings so other code can
                        // read it.
                        Properties.Settings.Default.polacz = ZrobTestConnString();

                        //Ustawia kasę i magazyn

                        if(Properties.Settings.Default.inneMagIkasa)
                        {

                            // When the register and warehouse belong to the workstation, they come
                            // from the station combos filled by wczytaj. A missing selection
                            // throws and lands in the outer catch.
                            Properties.Settings.Default.Kasa_ID = Convert.ToInt32(cbKasa_inny.SelectedValue.ToString());
                            lbKasa.Text = cbKasa_inny.Text.ToString();

                            Properties.Settings.Default.MAgazyn_ID = Convert.ToInt32(cbMag_inny.SelectedValue.ToString());
                        }
                        else
                        {


                            SqlConnection sqlConnect1 = new SqlConnection(ZrobTestConnString());
                            sqlConnect1.Open();
                            // The LEFT JOIN still returns the user row when no register is
                            // assigned. The null kasa then fails in Convert.ToInt32 and only that
                            // message appears. A missing user row makes both Rows[0] reads fail
                            // and shows both messages.
                            string sqlKasa = "select uz_IdKasy kasa,uz_IdMagazynu magazyn,ks_Symbol+' '+ks_Nazwa nazwa, * from pd_Uzytkownik LEFT join dks_Kasa on uz_IdKasy=ks_id where  uz_id=@uzId";
                            SqlDataAdapter adapterKasa = new SqlDataAdapter(sqlKasa,sqlConnect1);
                            adapterKasa.SelectCommand.Parameters.AddWithValue("@uzId", Properties.Settings.Default.OperatorGT_ID);
                            DataTable dtKasa = new DataTable();
                            adapterKasa.Fill(dtKasa);

                            sqlConnect1.Close();

                            try
                            {
                                Properties.Settings.Default.Kasa_ID = Convert.ToInt32(dtKasa.Rows[0]["kasa"].ToString());
                                lbKasa.Text = dtKasa.Rows[0]["nazwa"].ToString();
                            }
                            catch
                            {
                              System.Windows.Forms.MessageBox.Show("Użytkownik nie ma zdefiniowanej domyślnej kasy w Subiekcie");
                            }
                            try
                            {
                                Properties.Settings.Default.MAgazyn_ID = Convert.ToInt32(dtKasa.Rows[0]["magazyn"].ToString());
                            }
                            catch
                            {
                               System.Windows.Forms.MessageBox.Show("Użytkownik nie ma zdefiniowanego domyślnego magazynu w Subiekcie"+"\r\n"+
                                                                    "Ustaw w Subiekt\\Słowniki\\Personel\\Pracownik - domyślny magazyn "+"\r\n"+
                                                                    "lub W zakładce ustawienia zaznacz \"Magazyn i kasa przypisane do stanowiska\"");
                            }

                        }

                        // The warehouse combo follows the setting, the receipt list is reloaded
                        // for the logged-in operator, and focus goes to the product-code box.
                        cbMagazyn.SelectedValue = Properties.Settings.Default.MAgazyn_ID;

                        listaParagonow_LinkClicked(null, null);

                        textKOD.Select();








                    }


                }




            }
            catch (Exception exu)
            {


                // Any unhandled failure above, such as a bad connection, a missing row or a short
                // tax number, ends here with the exception text added.
                System.Windows.Forms.MessageBox.Show("Wypełnij poprawnie zakładkę ustawienia"+"\r\n\r\n"+exu.Message.ToString());
            }



          


         

        

        }


        /// <summary>
        /// Repeats the login branch of Form1_Load step by step, except that a failed login closes
        /// the form instead of only removing tabs. Keep both copies in step when changing either
        /// one.
        /// </summary>
        private void logowanie_ponowne()
        {

            
            ustawieniaserwera();
            timer1.Interval = 10000; //10 sekund
            timer1.Enabled = true;
            timer1.Start();

            logowanie p = new logowanie();
            p.polacz = ZrobTestConnString();
            p.demo = demo;
            p.ShowDialog();
            if (p.logowanie1 != "tak")
            {
                Close();


            }
            else
            {
                groupBox1.Text = "Operator: " + Properties.Settings.Default.OperatorGT;

                cbOperator.SelectedValue = p.cbOperator.SelectedValue;
                textHaslo.Text = p.textHaslo.Text;
                zalogowany = true;
                Properties.Settings.Default.polacz = ZrobTestConnString();

                //Ustawia kasę i magazyn

                if (Properties.Settings.Default.inneMagIkasa)
                {

                    Properties.Settings.Default.Kasa_ID = Convert.ToInt32(cbKasa_inny.SelectedValue.ToString());
                    lbKasa.Text = cbKasa_inny.Text.ToString();

                    Properties.Settings.Default.MAgazyn_ID = Convert.ToInt32(cbMag_inny.SelectedValue.ToString());
                }
                else
                {


                    // Same user lookup as at start-up: it is parameterised by OperatorGT_ID, and a
                    // missing register or warehouse is reported separately.
                    SqlConnection sqlConnect1 = new SqlConnection(ZrobTestConnString());
                    sqlConnect1.Open();
                    string sql = "select uz_IdKasy kasa,uz_IdMagazynu magazyn,ks_Symbol+' '+ks_Nazwa nazwa, * from pd_Uzytkownik LEFT join dks_Kasa on uz_IdKasy=ks_id where  uz_id=@uzId";
                    SqlDataAdapter adapter1 = new SqlDataAdapter(sql, sqlConnect1);
                    adapter1.SelectCommand.Parameters.AddWithValue("@uzId", Properties.Settings.Default.OperatorGT_ID);
                    DataTable dt1 = new DataTable();
                    adapter1.Fill(dt1);

                    sqlConnect1.Close();

                    try
                    {
                        Properties.Settings.Default.Kasa_ID = Convert.ToInt32(dt1.Rows[0]["kasa"].ToString());
                        lbKasa.Text = dt1.Rows[0]["nazwa"].ToString();
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Użytkownik nie ma zdefiniowanej domyślnej kasy w Subiekcie");
                    }
                    try
                    {
                        Properties.Settings.Default.MAgazyn_ID = Convert.ToInt32(dt1.Rows[0]["magazyn"].ToString());
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Użytkownik nie ma zdefiniowanego domyślnego magazynu w Subiekcie" + "\r\n" +
                                                             "Ustaw w Subiekt\\Słowniki\\Personel\\Pracownik - domyślny magazyn " + "\r\n" +
                                                             "lub W zakładce ustawienia zaznacz \"Magazyn i kasa przypisane do stanowiska\"");
                    }

                }

                cbMagazyn.SelectedValue = Properties.Settings.Default.MAgazyn_ID;

                listaParagonow_LinkClicked(null, null);

                textKOD.Select();

               


            }

        }

        /// <summary>
        /// Registers this computer by inserting the session id and computer name. Nothing checks
        /// for an existing row, which is why the count query uses DISTINCT. Any failure is silent
        /// apart from stopping timer1.
        /// </summary>
        private void dodaj_usera()
        {

            


            try
            {


                SqlConnection sqlConnect = new SqlConnection(ZrobTestConnString());



                string sql123 = "insert into nex_speed_stanowiska (st_id,st_komp) values (@id,@komp) ";
                SqlCommand sqldod = new SqlCommand(sql123, sqlConnect);
                sqldod.Parameters.AddWithValue("@id", idsesji.ToString());
                sqldod.Parameters.AddWithValue("@komp", nazwakomputera.ToString());
                sqlConnect.Open();
                sqldod.ExecuteNonQuery();
                sqlConnect.Close();

            

            }
            catch (Exception)
            {
                timer1.Stop();

            }



        }

        /// <summary>
        /// Creates or extends the helper tables over one open connection. Each step has its own
        /// try, so an existing table or column makes that CREATE or ALTER throw and be ignored. The
        /// seed or update in the same try is skipped too, which means it runs only on the first
        /// success. A failed Open is not caught here and reaches the caller.
        /// </summary>
        private void tabele_dodaj()
        {

            SqlConnection sqlConnect = new SqlConnection(ZrobTestConnString());
            sqlConnect.Open();
            try
            {
                string sql = "create table nex_speed_ustawienia (ust_id numeric(18,0),ust_nazwa varchar(500), ust_wartosc varchar(3900),ust_del int ,  PRIMARY KEY(ust_id))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);
                
           
                sqldod.ExecuteNonQuery();


                // Seeds the license (1000) and workstation (1100) settings with '0000' so the
                // start-up query finds its row. These inserts run only right after the table is
                // created.
                sql = "insert into nex_speed_ustawienia (ust_id,ust_nazwa,ust_wartosc) values (1000,'Licencja','0000') insert into nex_speed_ustawienia (ust_id,ust_nazwa,ust_wartosc) values (1100,'Stanowiska','0000') ";
                sqldod = new SqlCommand(sql, sqlConnect);

         
                sqldod.ExecuteNonQuery();

            }
            catch (Exception st)
            {
            }

            try
            {
                string sql = "create table nex_speed_stanowiska (st_id numeric(18,0),st_komp varchar(500))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);
             
                sqldod.ExecuteNonQuery();


            }
            catch (Exception st1)
            {
            }


            try
            {
                string sql = "create table nex_speed_karty (ka_nr varchar(500),ka_rabat varchar(500),ka_mag varchar(500),ka_nazwa varchar(500),ka_kod varchar(500),ka_miasto varchar(500),ka_ulica varchar(500),ka_tel varchar(500), PRIMARY KEY(ka_nr))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);



                sqldod.ExecuteNonQuery();

                
            }
            catch (Exception st1)
            {
               

            }

            try
            {
                // Adds five discount columns to the card table and sets them to '0' for existing
                // rows. When the columns already exist, the ALTER fails and the update is skipped.
                string sql = "ALTER TABLE nex_speed_karty ADD ka_rabatA varchar(500), ka_rabatB varchar(500), ka_rabatC varchar(500), ka_rabatD varchar(500), ka_rabatE varchar(500)";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);



                sqldod.ExecuteNonQuery();

                sql = "update nex_speed_karty set ka_rabatA='0', ka_rabatB='0', ka_rabatC='0', ka_rabatD ='0', ka_rabatE='0'";
                 sqldod = new SqlCommand(sql, sqlConnect);
                sqldod.ExecuteNonQuery();

            }
            catch (Exception st1)
            {


            }


            try
            {
                string sql = "create table nex_speed_prom_ilosci (pr_id varchar(500),pr_symbol varchar(500),pr_ilosc money,pr_cena money , PRIMARY KEY(pr_id))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);
             
                sqldod.ExecuteNonQuery();


            }
            catch (Exception st1)
            {
             

            }

            try
            {
                string sql = "create table nex_speed_prom_ilosc_trans (tr_id varchar(500),tr_symbol varchar(500),tr_ilosc money)";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);
         

                sqldod.ExecuteNonQuery();


            }
            catch (Exception st1)
            {
            }

            try
            {
                string sql = "create table nex_speed_receptury (rec_id int,rec_TwId int, rec_TwIdSkladnik int,rec_Ilosc money,rec_opis varchar(2000) ,rec_inne1 varchar(2000),rec_inne2 varchar(2000),rec_inne3 varchar(2000) ,  PRIMARY KEY(rec_id))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);
              
                sqldod.ExecuteNonQuery();

                // Inserts a placeholder recipe row with id 0 only when the table is first created.
                sql = "insert into nex_speed_receptury (rec_id) values (0)";
                sqldod = new SqlCommand(sql, sqlConnect);

                sqldod.ExecuteNonQuery();


            }
            catch (Exception st1)
            {
         

            }

            try
            {
                // Adds the turnover column and zeroes it for existing cards on the first run only.
                string sql = "ALTER TABLE nex_speed_karty ADD ka_obrot money";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);

                sqldod.ExecuteNonQuery();

                sql = "update nex_speed_karty set ka_obrot=0";
                sqldod = new SqlCommand(sql, sqlConnect);
                sqldod.ExecuteNonQuery();

            }
            catch (Exception st1)
            {


            }

            try
            {
                string sql = "create table nex_speed_kursEuro (kur_id int,kur_symbol varchar(10) , kur_kurs money, kur_opis varchar(2000) , kur_zaokraglenie int ,  PRIMARY KEY(kur_id))";
                SqlCommand sqldod = new SqlCommand(sql, sqlConnect);

                sqldod.ExecuteNonQuery();

                // Seeds one EUR exchange-rate row with a 0.00 rate and rounding 2, only when the
                // table is first created.
                sql = "insert into nex_speed_kursEuro (kur_id,kur_symbol, kur_kurs , kur_opis, kur_zaokraglenie) values (1,'EUR', 0.00, 'Kurs euro',2)";
                sqldod = new SqlCommand(sql, sqlConnect);

                sqldod.ExecuteNonQuery();


            }
            catch (Exception st1)
            {
            

            }



            sqlConnect.Close();

        }

        /// <summary>
        /// Tests the current settings by opening a connection, then reloads lists with wczytaj.
        /// Only SqlException is caught here, so other errors from wczytaj propagate.
        /// </summary>
        private void btPolacz_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnect = new SqlConnection();
            try
            {
                sqlConnect.ConnectionString = ZrobTestConnString();
                sqlConnect.Open();
                System.Windows.Forms.MessageBox.Show("Połączenie do serwera SQL zakończone sukcesem!", "Połączono");
                sqlConnect.Close();
                wczytaj();


                // Each empty combo falls back to its first item. On an empty list, SelectedIndex =
                // 0 throws, and that error is swallowed so the box stays empty.
                if (cbKarta.Text == "")
                {
                    try
                    {
                        cbKarta.SelectedIndex = 0;

                    }
                    catch
                    {

                    }
                }

                if (cbTerminal.Text == "")
                {
                    try
                    {
                        cbTerminal.SelectedIndex = 0;

                    }
                    catch
                    {

                    }
                }

               

                if (cbPrzelew.Text == "")
                {
                    try
                    {
                        cbPrzelew.SelectedIndex = 0;

                    }
                    catch
                    {

                    }
                }

                if (cbKasa_inny.Text == "")
                {
                    try
                    {
                        cbKasa_inny.SelectedIndex = 0;

                    }
                    catch
                    {

                    }
                }

                if (cbMag_inny.Text == "")
                {
                    try
                    {
                        cbMag_inny.SelectedIndex = 0;

                    }
                    catch
                    {

                    }
                }
            }
            catch (SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Błąd połączenia ..." + ex.Message, "Błąd w ustawieniach");
            }
        }

        /// <summary>
        /// Builds one of four connection strings: Windows (SSPI) or SQL login, with or without a
        /// database. The outer if has no braces, so each else pairs with the nearest if as
        /// indented. For example, Windows auth with server "SRV" and database "X" gives "Integrated
        /// Security=SSPI;Persist Security Info=False;Data Source=SRV;Initial Catalog=X;Connect
        /// Timeout=22". A blank database leaves out Initial Catalog, so the login's default
        /// database is used. The 22-second timeout applies to every query path.
        /// </summary>
        string ZrobTestConnString()
        {

            
            if (chAutoryzacjaWindows.Checked)
                if (txtbaza.Text != "")
                {
                    return string.Format("Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Initial Catalog={1};Connect Timeout=22", txtserver1.Text, txtbaza.Text);
                }
                else
                {
                    return string.Format("Integrated Security=SSPI;Persist Security Info=False;Data Source={0};Connect Timeout=22", txtserver1.Text);
                }

            else
                if (txtbaza.Text != "")
                {
                    return string.Format("Persist Security Info=True;User ID={0};Password={1};Data Source={2};Initial Catalog={3};Connect Timeout=22", txtUser.Text, txtPassword.Text, txtserver1.Text, txtbaza.Text);
                }

                else
                {
                    return string.Format("Persist Security Info=True;User ID={0};Password={1};Data Source={2};Connect Timeout=22", txtUser.Text, txtPassword.Text, txtserver1.Text);
                }
        }

      
    }
}
