/*
 * Saves the form's configuration, stores license data, logs an operator in, loads document and
 * product lists into grids, and opens, creates or deletes documents through a GTClass session held
 * in gt and sgt. The handlers share form fields: lista picks which query fill builds, rekord holds
 * the clicked row that later document actions read the id from, zalogowany decides whether lists
 * load and whether grid layout is saved on close, and nrDok carries the search condition. The
 * document actions depend on a prior row click because they index dataGridView1.Rows[rekord].
 * wylacz and wlacz disable and enable the action buttons around these steps.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Runtime.Serialization.Json;

using System.Net.Mail;
using System.Net.Mime;
using System.Net.Security;

using InsERT;

namespace program
{
    public partial class Form1 : Form
    {
        private void btZapisz_Click(object sender, EventArgs e)
        {
            //Saving configuration
            INIFile konfig = new INIFile(sciezka);
            // Connection and mail values go to two INI sections, SerwerSql and poczta, through
            // konfig. Everything else is written to Properties.Settings, which is persisted only
            // when Save runs at the end.
            konfig.Write("SerwerSql", "User", txtUser.Text);
            // The SQL password goes only to the settings store and is not written to the INI file;
            // the other server fields go to the INI file.
            Properties.Settings.Default.ust_SerwerHaslo = txtPassword.Text; //Saving in settings!
            konfig.Write("SerwerSql", "server1", txtserver1.Text);
           
            konfig.Write("SerwerSql", "Autoryzacja", chAutoryzacjaWindows.Checked.ToString());

            konfig.Write("SerwerSql", "UH", chUkryj.Checked.ToString());

            konfig.Write("SerwerSql", "baza", txtbaza.Text);
            // Database and server names are written both to the INI file and to the settings, so
            // both stores hold the same pair after saving.
            Properties.Settings.Default.baza = txtbaza.Text;
            Properties.Settings.Default.serwer = txtserver1.Text;

            konfig.Write("SerwerSql", "dnizamo", nrDni.Value.ToString());

          
            konfig.Write("poczta", "smtp", txtserwer.Text);
            konfig.Write("poczta", "login", txtlogin.Text);
            konfig.Write("poczta", "email", txtemail.Text);
            konfig.Write("poczta", "autoryzacja2", checkedwymaga.Checked.ToString());
            konfig.Write("poczta", "hasloemail", txthaslo.Text);
            konfig.Write("poczta", "port", txtport.Text);
            konfig.Write("poczta", "autoryzacja3", checkssl.Checked.ToString());

            // zapisz ustawienia aplikacji z settings:
            Properties.Settings.Default.TrybPracy = cbTryb.SelectedValue.ToString();
            Properties.Settings.Default.stacja = chStacjaPaliw.Checked;

            Properties.Settings.Default.pb95 = ch95.Checked;
            Properties.Settings.Default.pb95A = ch95A.Checked;
            Properties.Settings.Default.pb98 = ch98.Checked;
            Properties.Settings.Default.pb98A = ch98A.Checked;
            
            Properties.Settings.Default.on = chON.Checked;
            Properties.Settings.Default.onA = chONa.Checked;
            Properties.Settings.Default.lpg = chLPG.Checked;
            Properties.Settings.Default.lpgA = chLPGa.Checked;

            Properties.Settings.Default.ObslugaDystrybutorow = chObslugaDystrybutorow.Checked;
            Properties.Settings.Default.ObslugaStoliki = chStoliki.Checked;
            Properties.Settings.Default.ObslugaZamowienia = chZamowienia.Checked;

            Properties.Settings.Default.StanySpeed = chStanySpeed.Checked;
            Properties.Settings.Default.StanySubiekt = chStanySubiekt.Checked;
            Properties.Settings.Default.StanySubiektOdlozony = chStanySubiektOdlozony.Checked;
            Properties.Settings.Default.KlawiatyraSystemowa = chKlawiatura.Checked;

            Properties.Settings.Default.sprawdzDostepPrzedZapisem = chSprawdzDostepPrzedZapisem.Checked;

            // SelectedValue is read only when the combo shows text. An empty combo keeps the
            // previously saved setting instead of overwriting it, and SelectedValue.ToString() is
            // never called on an empty selection.
            if (cbKarta.Text != "")
            {
                Properties.Settings.Default.kartaID = cbKarta.SelectedValue.ToString();
            }
            if (cbTerminal.Text != "")
            {
                try
                {
                    // The cast needs SelectedValue to hold a boxed int. Any other value makes it
                    // throw, and the catch then stores -1 as the terminal id.
                    Properties.Settings.Default.terminalId = (int)cbTerminal.SelectedValue;
                }
                catch
                {
                    Properties.Settings.Default.terminalId = -1;
                }
            }

            Properties.Settings.Default.terminalCzas = (int)nrTerminalCzas.Value;

            if (cbPrzelew.Text != "")
            {
                Properties.Settings.Default.PrzelewID = cbPrzelew.SelectedValue.ToString();
            }
            if (cbCena.Text != "")
            {
                Properties.Settings.Default.cena = cbCena.SelectedValue.ToString();
            }

            // Unlike the guarded combos above, cbCecha, cbTryb and cbUruchom are read without a
            // text check, so each needs a selected value here.
            Properties.Settings.Default.cecha = cbCecha.SelectedValue.ToString();
            Properties.Settings.Default.DrukujPoZapisie = chDrukujPoZapisie.Checked;

            Properties.Settings.Default.inneMagIkasa = chInneMagIkasa.Checked;
            if (cbKasa_inny.Text != "")
            {
                Properties.Settings.Default.kasa_inna = cbKasa_inny.SelectedValue.ToString();
            }
            if (cbMag_inny.Text != "")
            {
                Properties.Settings.Default.magazyn_inny = cbMag_inny.SelectedValue.ToString();
            }
            if (cbFiskalna.Text != "")
            {
                Properties.Settings.Default.FiskalnaID = cbFiskalna.SelectedValue.ToString();
            }

            Properties.Settings.Default.dokumentyOperatora = chDokumenty.Checked;
            Properties.Settings.Default.kontrahenciOperatora = chKontrahenci.Checked;

            Properties.Settings.Default.zZamowieniaAktualizuj = chZzamowienia.Checked;
            Properties.Settings.Default.informatorCenaSrednia = chInformatorSrednia.Checked;

            // The prefix and the manager passwords are trimmed before saving. The prefix is put in
            // front of the operator password when a GTClass session is opened.
            Properties.Settings.Default.prefix = textPrefix.Text.Trim();

            Properties.Settings.Default.Haslo_kierownika = textHasloKierownika.Text.Trim();
            Properties.Settings.Default.Haslo_kieronika_maly = textHasloKierownikMaly.Text.Trim();
            Properties.Settings.Default.Haslo_kieronika_malyRABAT = (int)nrKierownikMalyRabat.Value;

            Properties.Settings.Default.FakturyDetaliczne = chDetaliczne.Checked;
            Properties.Settings.Default.FakturyDetaliczneKierownik = chDetaliczneKierownik.Checked;
            Properties.Settings.Default.Zwroty = chZwroty.Checked;
            Properties.Settings.Default.ZwrotyKierownik = chZwrotyKierownik.Checked;

            Properties.Settings.Default.PrzelewBlokada = chPrzelewBlokada.Checked;
            Properties.Settings.Default.UruchomPo = cbUruchom.SelectedValue.ToString();


            // Save runs before the message boxes and Application.Exit, so the values are persisted
            // before the program ends.
            Properties.Settings.Default.Save();

            //Info
            MessageBox.Show("wybrano serwer: " + txtserver1.Text + " baza " + txtbaza.Text, "Ustawienia serwera");
            MessageBox.Show("Uruchom ponownie program");
            Application.Exit();



        }

        
        private void btZapiszLic_Click(object sender, EventArgs e)
        {
            try
            {
                    // long.Parse accepts leading and trailing spaces and a sign, so " 123 " or
                    // "-5" passes. Letters, or more digits than a long holds (overflow), throw and
                    // go to the outer catch, which clears the box and sets nipliczba to 1.
                    nipliczba = long.Parse(licencja.Text);

                    //sprawdzenie
                    try
                    {
                        // stanowiska is checked the same way only after the license text has
                        // parsed. A failure here clears only the stanowiska box.
                        long ilestan = long.Parse(stanowiska.Text);

                            try //license
                            {
                                //laczenie z baza
                                SqlConnection conn = new SqlConnection(ZrobTestConnString());

                                // The trimmed license text is written into the settings row with
                                // ust_id 1000, and the stanowiska count into row 1100, on one open
                                // connection.
                                string sqls = "update [nex_speed_ustawienia] set [ust_wartosc] = @wartosc where ust_id=1000 ";
                                SqlCommand lcmd = new SqlCommand(sqls, conn);
                                lcmd.Parameters.AddWithValue("@wartosc", licencja.Text.Trim());
                                conn.Open();
                                lcmd.ExecuteNonQuery();

                                // stanowiska

                                sqls = "update [nex_speed_ustawienia] set [ust_wartosc] = @wartosc where ust_id=1100 ";
                                lcmd = new SqlCommand(sqls, conn);
                                lcmd.Parameters.AddWithValue("@wartosc", stanowiska.Text.Trim());
                                lcmd.ExecuteNonQuery();


                                // Any database error is swallowed by the empty catch, so the
                                // restart message and Application.Exit follow whether or not the
                                // updates ran.
                                conn.Close();
                            }
                            catch (Exception)
                            {
                            }

                            //Info
                            MessageBox.Show("Uruchom ponownie program", "Licencja");
                            Application.Exit();

                    }
                    catch
                    {
                        MessageBox.Show("Tylko Cyfry");
                        stanowiska.Text = "";

                    }
            }
            catch
            {
                MessageBox.Show("Tylko Cyfry");
                nipliczba = 1;
                licencja.Text = "";

            }


        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            INIFile konfig = new INIFile(sciezka);
            if ((txtbaza.Text != konfig.Read("SerwerSql", "baza") || txtserver1.Text != konfig.Read("SerwerSql", "server1")))
            {
            }


        }

        private void liZaloguj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Looks up uz_idkasy for the operator chosen in cbOperator. An open or query
                // failure lands in the outer catch, which marks the user as not logged in.
                SqlConnection conn = new SqlConnection(ZrobTestConnString());
                conn.Open();
                string sql = "SELECT uz_idkasy  FROM [pd_Uzytkownik] where uz_id=@id";
                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                da.SelectCommand.Parameters.AddWithValue("@id", Convert.ToString(cbOperator.SelectedValue));
                DataTable dt = new DataTable();
                da.Fill(dt);

                conn.Close();
                try
                {
                    // With no matching row, a null or a non-numeric value, the conversion throws.
                    // The message is shown, but zalogowany is still set to true below.
                    idkasy = Convert.ToInt16(dt.Rows[0][0].ToString());
                }
                catch
                {
                    MessageBox.Show("Nie zdefiniowano domyślej kasy dla użutkownika");
                }

                zalogowany = true;
            }
            catch (Exception ex)
            {
                try
                {
                    // Ends any session in sgt from an earlier action. The empty catch covers the
                    // case where no session exists.
                    sgt.Zakoncz();
                }
                catch { }

                cbMagazyn.Enabled = false;
                zalogowany = false;
                btPodglad.Enabled = false;
                MessageBox.Show("Złe hasło lub \r\n" + ex.Message);
            }

            // Runs after both the success and failure paths, so the operator choice is locked and
            // nrDni becomes editable even after a failed login.
            cbOperator.Enabled = false;
            nrDni.Enabled = true;
            if (cbOperator.SelectedValue.ToString() == "1")
            {
            }


        }

        private void fill()
        {
            // When the setting is on, the SQL text held in textZamowieniaAktualizuj runs first.
            // CommandTimeout is in seconds, and failures only show a message, so the list still
            // loads.
            if (Properties.Settings.Default.zZamowieniaAktualizuj == true)
            {
                try
                {
                    SqlConnection conn = new SqlConnection(ZrobTestConnString());
                    string sql = textZamowieniaAktualizuj.Text;
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    conn.Open();
                    cmd.CommandTimeout = 100000;
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception wyjatek)
                {
                    MessageBox.Show("Błąd aktualizacji wystawił FV/PA: " + wyjatek.Message);
                }
            }


            string tylkoZamowienia = "";
            if (chTylkoZamowienia.Checked == true)
            {
                // Type 16 is already in the PA query's type list, so this condition narrows the PA
                // list to that type.
                tylkoZamowienia = " and a.dok_typ=16 ";
            }
            string operatordokumenty = "";
            if (Properties.Settings.Default.dokumentyOperatora == true)
            {
                // The operator id is concatenated into the query text rather than passed as a
                // parameter.
                operatordokumenty = " and a.dok_personelid = " + cbOperator.SelectedValue + " ";
            }

            // Start date of the PA range: nrDi of 7 gives AddDays(-6), so today and the six days
            // before it are listed. The FS query uses DateTime.Today.AddDays(-7) for the same
            // value and starts one day earlier.
            DateTime data = DateTime.Now.AddDays((double)(nrDni.Value - 1) * -1);
            lbZakres.Text = "Zakres od: " + data.Date.ToShortDateString();

            if (textSzukaj.Text != "")
            {
                // nrDok is a form field. The search text is matched against the document number,
                // recipient name and gross value, the value in both dot and comma decimal form, so
                // "12,50" and "12.50" both match. @szukaj is bound below only when this condition
                // is present.
                nrDok = " and a.dok_nrpelny+isnull(adrh_nazwa,'')+convert(varchar(30), a.dok_KwWartosc, 0)+ REPLACE(convert(varchar(30), a.dok_KwWartosc, 0),'.',',')  like '%' + @szukaj + '%'";
            }
            else
            {
                nrDok = "";
            }

            try
            {
                //laczenie z baza
                SqlConnection conn = new SqlConnection(ZrobTestConnString());
                conn.Open();
                string sql ="";
                // lista selects the query. If it is neither "PA" nor "FS", sql stays empty, Fill
                // throws, and the empty catch leaves the grid unchanged.
                if (lista == "PA")
                {
                    // ST shows '-' for status 0, '--' for status 3 and '+' for every other status.
                    // Documents with status 8 are excluded. The date has its dashes stripped from
                    // the culture's short date text before it is compared with dok_DataWyst.
                    sql = "SELECT  a.dok_id,  case when a.dok_Status=0 then '-' when a.dok_Status=3 then '--' else '+' end as ST, a.dok_DataWyst as [Data wystawienia], a.dok_NrPelny [Nr Dokumentu],adrh_nazwa as [Nazwa],dok_dodoknrpelny as [Do dokumentu], a.dok_WartNetto [Netto], a.dok_KwWartosc [Brutto], a.dok_Uwagi [Uwagi], a.dok_Odebral [Odebrał],a.dok_Wystawil [Wystawił]  FROM dok__Dokument a left join adr_historia on adrh_id=dok_OdbiorcaAdreshId where a.dok_typ in (2,21,16,11)  and a.dok_Podtyp+a.dok_Typ not in (4,12)  " + tylkoZamowienia + "  and a.dok_Status<>8  and a.dok_DataWyst >= '" + data.Date.ToShortDateString().Replace("-", "") + "' and dok_magid = " + cbMagazyn.SelectedValue + "" + nrDok + "" + operatordokumenty + " order by a.dok_id desc, a.dok_DataWyst desc, a.dok_nr desc";
                }


               if (lista == "FS")
                {
                   // The FS query returns blank ST and Do dokumentu columns so that the column
                   // names used below exist for both lists.
                   sql = "SELECT  a.dok_id,  '' as ST, a.dok_DataWyst as [Data wystawienia], a.dok_NrPelny [Nr Dokumentu],'' as [ ],'' as [Do dokumentu], a.dok_WartNetto [Netto], a.dok_wartbrutto [Brutto], a.dok_Uwagi [Uwagi], a.dok_Odebral [Odebrał] FROM dok__Dokument a left join adr_historia on adrh_id=dok_OdbiorcaAdreshId where a.dok_typ=2  and a.dok_DataWyst >= '" + DateTime.Today.AddDays((double)nrDni.Value * -1).ToShortDateString() + "' and dok_magid = " + cbMagazyn.SelectedValue + "" + nrDok + " order by a.dok_nr desc";
                }

                SqlDataAdapter da_dok = new SqlDataAdapter(sql, conn);
                if (textSzukaj.Text != "")
                {
                    da_dok.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text);
                }


                DataSet data2 = new DataSet();
                da_dok.Fill(data2);
                conn.Close();
                // Binding replaces the grid's columns. The hide, format and alignment calls
                // therefore run after every fill and rely on the names both queries return.
                dataGridView1.DataSource = data2.Tables[0];
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns["Do dokumentu"].Visible = false;
                dataGridView1.Columns["Odebrał"].Visible = false;
                // "c2" formats Netto and Brutto as currency with two decimals in the current
                // culture.
                dataGridView1.Columns["Netto"].DefaultCellStyle.Format = "c2";
                dataGridView1.Columns["Brutto"].DefaultCellStyle.Format = "c2";
                dataGridView1.Columns["Netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dataGridView1.Columns["Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                // After binding, tabela_odczyt, the saved font, wielkosc and kolorowanie run in
                // that order. kolorowanie colours rows, which requires a column named "nr
                // dokumentu".
                tabela_odczyt(dataGridView1);
                dataGridView1.RowsDefaultCellStyle.Font = Properties.Settings.Default.czcionka_dokumenty;
                wielkosc();
                kolorowanie();

            }
            catch (Exception)
            {
            }
        }
        private void towaryR()
        {
            try
            {
                //laczenie z baza
                SqlConnection conn = new SqlConnection(ZrobTestConnString());
                conn.Open();
                // The price column name comes from the cena setting. Replacing "brutto" with
                // "netto" in it gives the matching net column. The filter keeps tw_Rodzaj=2, so
                // every row's Stan is the constant 999999.999 from the case expression. The search
                // text is matched against the symbol, name and description joined together.
                string sql = "select tw_id,tw_rodzaj, tw_Symbol Symbol,tw_Nazwa Nazwa,tw_Opis Opis, grt_nazwa Grupa,  case when tw_rodzaj in (2) then 999999.999 else cast(st_Stan as decimal (16,3)) end Stan,tw_JednMiary JM, cast(" + Properties.Settings.Default.cena.Replace("brutto", "netto") + " as decimal (16,2)) Netto, cast(" + Properties.Settings.Default.cena + " as decimal (16,2)) Brutto from tw__Towar inner join sl_StawkaVAT on tw_IdVatSp=vat_Id inner join tw_Cena on tw_Id=tc_IdTowar inner join tw_Stan on tw_Id=st_TowId inner join sl_Magazyn on st_MagId=mag_Id left join [sl_GrupaTw] on tw_IdGrupa=grt_Id where  mag_id=" + Properties.Settings.Default.MAgazyn_ID + "  and  tw_zablokowany=0 and tw_Rodzaj=2 and  tw_symbol+tw_nazwa+tw_opis+tw_symbol+tw_nazwa+tw_opis+tw_symbol+tw_nazwa+tw_opis like '%' + @szukaj + '%' group by tw_Symbol,tw_Nazwa,tw_Opis," + Properties.Settings.Default.cena.Replace("brutto", "netto") + "," + Properties.Settings.Default.cena + ", vat_Stawka,  tw_SklepInternet, grt_nazwa, tw_id, tw_Uwagi,tw_StanMin,tw_JednMiary, tw_Rodzaj, st_Stan order by tw_symbol";
                SqlDataAdapter da_towr = new SqlDataAdapter(sql, conn);
                da_towr.SelectCommand.Parameters.AddWithValue("@szukaj", textTowaryR.Text.Trim());
                DataSet datatowr = new DataSet();
                da_towr.Fill(datatowr);
                conn.Close();
                // Errors in this method are swallowed, so a failed query leaves dgvtowaryR showing
                // its previous rows.
                dgvtowaryR.DataSource = datatowr.Tables[0];
                dgvtowaryR.Columns["tw_id"].Visible = false;
                dgvtowaryR.Columns["tw_rodzaj"].Visible = false;
                dgvtowaryR.Columns["Stan"].DefaultCellStyle.Format = "n4";
                dgvtowaryR.Columns["Netto"].DefaultCellStyle.Format = "n2";
                dgvtowaryR.Columns["Brutto"].DefaultCellStyle.Format = "n2";
                dgvtowaryR.Columns["Stan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvtowaryR.Columns["Netto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvtowaryR.Columns["Brutto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            }
            catch (Exception)
            {
            }
        }

        private void towaryReceptura()
        {
            try
            {
                //laczenie z baza
                SqlConnection connr = new SqlConnection(ZrobTestConnString());
                connr.Open();
                // Uses the tw_id of dgvtowaryR's current row, so a product row must be selected
                // first. The query lists that product's components from nex_speed_receptury,
                // showing 0 when a component has no price and 'Brak' when it has no group.
                string sql = " select rec_id,rec_twid,rec_twidskladnik, tw_Symbol Symbol,tw_Nazwa Nazwa,rec_Ilosc Ilość,tw_JednMiary JM,isnull (tc_CenaNetto0,0) [Cena kartotekowa],tw_Opis Opis,ISNULL( grt_Nazwa,'Brak') Grupa from nex_speed_receptury left join tw__Towar on rec_TwIdSkladnik=tw_Id  left join tw_Cena on rec_TwIdSkladnik=tc_IdTowar left join [sl_GrupaTw] on tw_IdGrupa=grt_Id where rec_id>0 and rec_TwId=" + dgvtowaryR.CurrentRow.Cells["tw_id"].Value.ToString() + "";
                SqlDataAdapter da_towrr = new SqlDataAdapter(sql, connr);
                DataSet datatowrr = new DataSet();
                da_towrr.Fill(datatowrr);
                connr.Close();
                dgvTowaryReceptura.DataSource = datatowrr.Tables[0];
                dgvTowaryReceptura.Columns["rec_id"].Visible = false;
                dgvTowaryReceptura.Columns["rec_twid"].Visible = false;
                dgvTowaryReceptura.Columns["rec_twidskladnik"].Visible = false;
                dgvTowaryReceptura.Columns["Cena kartotekowa"].DefaultCellStyle.Format = "n2";
                dgvTowaryReceptura.Columns["Ilość"].DefaultCellStyle.Format = "n4";
                dgvTowaryReceptura.Columns["Cena kartotekowa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                dgvTowaryReceptura.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd - fillNalDok: " + ex.Message);
            }

        }



        private void btOtworz_Click(object sender, EventArgs e)
        {
            // btOknoERP is shown, and Refresh forces a repaint before the blocking GTClass calls
            // start. The finally block hides it again.
            btOknoERP.Visible = true;
            this.Refresh();
            wylacz();

            btPodglad.Enabled = false;

            btDrukuj.Enabled = false;
            btOtworz.Enabled = false;

            try
            {
                //uruchomienie subiekta
                gt = new GTClass();
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = txtserver1.Text;
                gt.Baza = txtbaza.Text;

                if (chAutoryzacjaWindows.Checked == true)
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = txtUser.Text;
                    gt.UzytkownikHaslo = txtPassword.Text;
                }

                gt.Operator = cbOperator.Text;
                // The operator password is the trimmed prefix followed by the text typed in
                // textHaslo.
                gt.OperatorHaslo = (textPrefix.Text.Trim()) + textHaslo.Text;
                sgt = (Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                // The document id comes from the hidden first column of the row stored in rekord
                // by the last cell click.
                SuDokument Doc = sgt.SuDokumentyManager.WczytajDokument(Convert.ToInt64(dataGridView1.Rows[rekord].Cells[0].Value.ToString()));

                Doc.Wyswietl(true);
                // The document is closed and the session ended after Wyswietl returns. On an
                // exception, the catch tries Zakoncz on its own so a failing shutdown does not
                // hide the first error message.
                Doc.Zamknij();

                sgt.Zakoncz();

            }
            catch (Exception Wyjatek)
            {
                try
                {
                    sgt.Zakoncz();
                }
                catch { }
                MessageBox.Show(Wyjatek.Message);
            }
            finally
            {
                btOknoERP.Visible = false;
                this.Refresh();
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // rekord is -1 for a header click. Every row access below is guarded by the RowIndex >
            // -1 check that comes before it in each condition.
            rekord = e.RowIndex;
            // The detail-invoice button is enabled only for rows whose document number contains
            // "PA".
            if (e.RowIndex > -1 && dataGridView1.Rows[rekord].Cells["Nr dokumentu"].Value.ToString().Contains("PA"))
            {
                btFSDetalicznaPA.Enabled = true;
            }
            else
            {
                btFSDetalicznaPA.Enabled = false;
            }

            if (e.RowIndex > -1 && lista == "PA")
            {
                btOtworz.Enabled = true;
                btEdycja.Enabled = true;
                btPodglad.Enabled = true;
                btDrukuj.Enabled = true;
                btPopraw.Enabled = true;
                // On the PA list, clicking the ST cell acts like a double-click and opens the
                // document.
                if (dataGridView1.Columns[e.ColumnIndex].Name == "ST")
                {
                    dataGridView1_CellDoubleClick(sender, e);
                }
            }
            else
            {
                btOtworz.Enabled = false;
                btPodglad.Enabled = false;
                btEdycja.Enabled = false;
                btDrukuj.Enabled = false;
                btPopraw.Enabled = false;
            }

            if (e.RowIndex > -1 && lista == "FS")
            {
                btFAF3.Enabled = true;
                btKFS.Enabled = true;
            }
            else
            {
                btFAF3.Enabled = false;
                btKFS.Enabled = false;
            }

            // Selected rows show black text on light blue.
            dataGridView1.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridView1.RowsDefaultCellStyle.SelectionBackColor = Color.LightBlue;
            dataGridView1.Refresh();
        }

        private void Form1_Activated(object sender, EventArgs e)
        {

            // Each time the form is activated, all document action buttons are disabled and focus
            // goes to textKOD, so a row must be clicked again before acting on it.
            wylacz();
            textKOD.Select();

        }

        /// <summary>
        /// Disables every document action button. wlacz is its exact counterpart, enabling the same
        /// set.
        /// </summary>
        private void wylacz()
        {

            btOtworz.Enabled = false;
            btPodglad.Enabled = false;
            btDrukuj.Enabled = false;
            btEdycja.Enabled = false;

            btFAF3.Enabled = false;
            btKFS.Enabled = false;

            btPopraw.Enabled = false;

            btFSDetalicznaPA.Enabled = false;

        }
        private void wlacz()
        {
            btOtworz.Enabled = true;
            btPodglad.Enabled = true;
            btEdycja.Enabled = true;
            btDrukuj.Enabled = true;

            btFAF3.Enabled = true;
            btKFS.Enabled = true;

            btPopraw.Enabled = true;

            btFSDetalicznaPA.Enabled = true;

        }
        private void kolorowanie()
        {

            // i counts rows from 0 alongside row.Index. The decimal division makes even rows pass
            // the test: for index 2, 2/2 = 1 equals (int)(2/2) = 1; for index 3, 1.5 does not
            // equal 1. Even rows get GhostWhite.
            decimal i = 0;

            Color zk = System.Drawing.ColorTranslator.FromHtml("#99FF66");
            Color wz = System.Drawing.ColorTranslator.FromHtml("#ff9966");

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (i / 2 == (int)(row.Index / 2))
                {
                    row.DefaultCellStyle.BackColor = Color.GhostWhite;
                }
                i++;
                // The ZK and WZ checks come after the stripe and override it. A number containing
                // both gets the WZ colour because that check runs last.
                if (row.Cells["nr dokumentu"].Value.ToString().Contains("ZK "))
                {
                    row.DefaultCellStyle.BackColor = zk;
                }
                if (row.Cells["nr dokumentu"].Value.ToString().Contains("WZ "))
                {
                    row.DefaultCellStyle.BackColor = wz;
                }
            }
        }

        private void listaParagonow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clearing the search box makes fill build the list without the search condition.
            textSzukaj.Text = "";
            wylacz();
            if (zalogowany)
            {
                lista = "PA";
                fill();
            }
            else { }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            rekord = e.RowIndex;
            if (e.RowIndex > -1 && lista=="PA")
            {
                // ZK and WZ documents go to btEdycja_Click, and every other document goes to
                // btPodglad_Click. Both are called with null arguments.
                if (dataGridView1.CurrentRow.Cells["nr dokumentu"].Value.ToString().Contains("ZK ") || dataGridView1.CurrentRow.Cells["nr dokumentu"].Value.ToString().Contains("WZ "))
                {
                    btEdycja_Click(null, null);
                }
                else
                {
                    btPodglad_Click(null,null);
                }
            }
        }

        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // After a resize, sizes are recomputed and the saved column layout is applied again.
            wielkosc();
            tabela_odczyt(dataGridView1);
        }

       

        private void btkontrahent_Click(object sender, EventArgs e)
        {
            wylacz();
            btPodglad.Enabled = false;
            btEdycja.Enabled = false;
            btDrukuj.Enabled = false;
            btOtworz.Enabled = false;

            //uruchomienie subiekta
            gt = new GTClass();
            gt.Produkt = ProduktEnum.gtaProduktSubiekt;
            gt.Serwer = txtserver1.Text;
            gt.Baza = txtbaza.Text;

            if (chAutoryzacjaWindows.Checked == true)
            {
                gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
            }
            else
            {
                gt.Uzytkownik = txtUser.Text;
                gt.UzytkownikHaslo = txtPassword.Text;
            }

            gt.Operator = cbOperator.Text;
            gt.OperatorHaslo = (textPrefix.Text.Trim()) + textHaslo.Text;
            try
            {
                sgt = (Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                // Creates a new document with DodajZW, fills it from the selected row's document
                // by id, and sets the cash payment to the full amount due before showing it.
                SuDokument document = sgt.SuDokumentyManager.DodajZW();

                document.NaPodstawie(Convert.ToInt64(dataGridView1.Rows[rekord].Cells[0].Value.ToString()));
                document.PlatnoscGotowkaKwota = document.KwotaDoZaplaty;


                document.Wyswietl(true);
                sgt.Zakoncz();

                btPodglad.Enabled = true;
                btEdycja.Enabled = true;
                btDrukuj.Enabled = true;
                // The list is reloaded after the document window closes so the new document
                // appears.
                fill();
            }
            catch (Exception Wyjatek)
            {
                try { sgt.Zakoncz(); } catch { }
                btDrukuj.Enabled = false;
                btPodglad.Enabled = false;
                btEdycja.Enabled = false;
                MessageBox.Show(Wyjatek.Message);

            }




            // wlacz runs after both the success and failure paths, so the buttons disabled in the
            // catch end up enabled again.
            wlacz();
        }

        private void btusunzamowienie_Click(object sender, EventArgs e)
        {
            wylacz();
            btPodglad.Enabled = false;
            btEdycja.Enabled = false;
            btDrukuj.Enabled = false;
            btOtworz.Enabled = false;

            try
            {
                //uruchomienie subiekta
                gt = new GTClass();
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = txtserver1.Text;
                gt.Baza = txtbaza.Text;

                if (chAutoryzacjaWindows.Checked == true)
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = txtUser.Text;
                    gt.UzytkownikHaslo = txtPassword.Text;
                }

                gt.Operator = cbOperator.Text;
                gt.OperatorHaslo = (textPrefix.Text.Trim()) + textHaslo.Text;
                sgt = (Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                SuDokument Doc = sgt.SuDokumentyManager.WczytajDokument(Convert.ToInt64(dataGridView1.Rows[rekord].Cells[0].Value.ToString()));

                // Deletes the document loaded from the selected row's id, then ends the session
                // and reloads the list so the removed row disappears.
                Doc.Usun(true);

                sgt.Zakoncz();

                btPodglad.Enabled = true;
                btDrukuj.Enabled = true;
                btEdycja.Enabled = true;
                fill();
            }
            catch (Exception Wyjatek)
            {
                try { sgt.Zakoncz(); } catch { }
                MessageBox.Show(Wyjatek.Message);

            }
            wlacz();
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            Process[] processCollection = Process.GetProcesses();
            foreach (Process p in processCollection)
            {
                try
                {
                    // Ends every running process named "Klawisze". InvalidOperationException,
                    // thrown for a process that has already exited, is ignored.
                    if (p.ProcessName == "Klawisze")
                    {
                        p.Kill();
                    }
                }
                catch (InvalidOperationException) { }
            }
            // The grid layout is saved only after a login, when the grid has been filled.
            if (zalogowany)
            {
                tabela_Zapisz(dataGridView1);
            }

            try
            {
                SqlConnection conn = new SqlConnection(ZrobTestConnString());
                // Removes this computer's row from nex_speed_stanowiska when the form closes.
                // Errors are ignored so closing always continues.
                string sql = "DELETE FROM nex_speed_stanowiska where st_komp=@komp ";
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@komp", nazwakomputera.ToString());
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception) { }

        }

        private void liUkryjLicencje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            DialogResult result = MessageBox.Show("Usunąć Zakładkę z tego stanowiska?\r\nAby przywrócić Zakładkę\r\nnaciśnij \"Ctrl+F12\"",
                                  "Usuń Zakładkę",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Warning,
                                  MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
            {
            }

            // Yes writes "nie" under v_lic in the INI file. No writes nothing.
            if (result == DialogResult.Yes)
            {
                INIFile konfig = new INIFile(sciezka);
                konfig.Write("SerwerSql", "v_lic", "nie");

            }
        }

        private void liUkryjUstawienia_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult result = MessageBox.Show("Usunąć Zakładkę z tego stanowiska?\r\nAby przywrócić Zakładkę\r\nnaciśnij \"Crtl+F12\"",
                                  "Usuń Zakładkę",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Warning,
                                  MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
            {
            }

            // Yes writes "nie" under v_ust in the INI file, in the same section and way as the
            // license tab handler.
            if (result == DialogResult.Yes)
            {
                INIFile konfig = new INIFile(sciezka);
                konfig.Write("SerwerSql", "v_ust", "nie");

            }
        }
    }
}
