/*
 * Handles the recipe tab and several sales buttons of the main form. Recipe editing works with two
 * grids: dgvtowaryR lists services and is reloaded by towaryR, and dgvTowaryReceptura shows the
 * ingredients of the selected service and is reloaded by towaryReceptura. The add and edit dialogs
 * and a direct SQL delete change ingredient rows, then the second grid is refreshed. Services
 * themselves are created or edited in Subiekt through an InsERT Sfera session kept in the gt and
 * sgt fields. Invoice and return buttons may first show a Blokada dialog, depending on application
 * settings, and one of them uses the row index kept in rekord.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using InsERT;

namespace program
{
    public partial class Form1 : Form
    {
        private void btWZv_Click(object sender, EventArgs e)
        {
            // The current grid is saved before the WZv dialog opens.
            tabela_Zapisz(dataGridView1);
            // The dialog is kept in the oknoParagonu field until the end of this handler, which
            // sets it back to null.
            oknoParagonu = new program.wzDodaj(wyswietlaczKlienta, this);
            // The change from the previous sale goes into the dialog, and comes back through
            // ResztadoWydania only when the dialog reports a last document.
            oknoParagonu.ResztadoWydania = OstatniaReszta;
            oknoParagonu.dok_typ = "WZv";
            oknoParagonu.polacz = ZrobTestConnString();
            oknoParagonu.Text = "WZv";    
                       
            // DataSource, DisplayMember and ValueMember are copied before SelectedValue so the
            // copied value can be matched against the new binding.
            oknoParagonu.cbKarta.DataSource = cbKarta.DataSource;
            oknoParagonu.cbKarta.DisplayMember = cbKarta.DisplayMember;
            oknoParagonu.cbKarta.ValueMember = cbKarta.ValueMember;
            oknoParagonu.cbKarta.SelectedValue = cbKarta.SelectedValue;

            oknoParagonu.cbPrzelew.DataSource = cbPrzelew.DataSource;
            oknoParagonu.cbPrzelew.DisplayMember = cbPrzelew.DisplayMember;
            oknoParagonu.cbPrzelew.ValueMember = cbPrzelew.ValueMember;
            oknoParagonu.cbPrzelew.SelectedValue = cbPrzelew.SelectedValue;
            oknoParagonu.ShowDialog();

            // An empty ostatni means no document was recorded, so the label and the stored change
            // stay as they were.
            if (oknoParagonu.ostatni != "")
            {
                lbOstatni.Text = oknoParagonu.ostatni;
                OstatniaReszta = oknoParagonu.ResztadoWydania;
            }

            // The receipt list is reloaded and focus returns to the code box whatever the dialog
            // result was; uruchom runs only on OK.
            listaParagonow_LinkClicked(null,null);
            textKOD.Select();

            if (oknoParagonu.DialogResult == DialogResult.OK)
            {
                uruchom();
            }
            oknoParagonu = null;
        }

        private void liTwWczytaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            towaryR();
        }

        private void liSkladnikDodaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no service row selected, CurrentRow is null and the first property access
            // throws. The catch turns that into a prompt to choose a service.
            try
            {
                katraTowarIloscDodaj o_ilosc_Usluga = new katraTowarIloscDodaj();
                o_ilosc_Usluga.Text = "Składnik dla: " + dgvtowaryR.CurrentRow.Cells["nazwa"].Value.ToString();
                // Only the service id is passed, and poprawiam is false, so the dialog works in
                // add mode. The edit handler below instead passes the ingredient ids with
                // poprawiam true.
                o_ilosc_Usluga.typ = "receptura";
                o_ilosc_Usluga.idtwReceptura = dgvtowaryR.CurrentRow.Cells["tw_id"].Value.ToString();
                o_ilosc_Usluga.poprawiam = false;
                o_ilosc_Usluga.polacz = ZrobTestConnString();
                o_ilosc_Usluga.ShowDialog();
                // The ingredient grid is reloaded after the dialog closes, whatever the user did
                // in it.
                towaryReceptura();
            }
            catch
            {
                MessageBox.Show("Wybierz usługę");
            }

        }

        private void liSkladnikPopraw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no service or no ingredient row there is nothing to edit.
            if (dgvtowaryR.CurrentRow == null || dgvTowaryReceptura.CurrentRow == null) return;
            katraTowarIloscDodaj o_ilosc_Usluga = new katraTowarIloscDodaj();
            o_ilosc_Usluga.polacz = ZrobTestConnString();
            o_ilosc_Usluga.Text = "Składnik dla: " + dgvtowaryR.CurrentRow.Cells["nazwa"].Value.ToString();
            o_ilosc_Usluga.typ = "receptura";
            // The dialog receives the ingredient row id plus the owning service and ingredient
            // item ids, so it can update that exact recipe row.
            o_ilosc_Usluga.idReceptura = dgvTowaryReceptura.CurrentRow.Cells["rec_id"].Value.ToString();
            o_ilosc_Usluga.idtwReceptura = dgvTowaryReceptura.CurrentRow.Cells["rec_twid"].Value.ToString();
            o_ilosc_Usluga.idtwSkladnik = dgvTowaryReceptura.CurrentRow.Cells["rec_twidskladnik"].Value.ToString();
            o_ilosc_Usluga.textSymbol.Text = dgvTowaryReceptura.CurrentRow.Cells["Symbol"].Value.ToString();
            o_ilosc_Usluga.textNazwa.Text = dgvTowaryReceptura.CurrentRow.Cells["Nazwa"].Value.ToString();
            o_ilosc_Usluga.textOpis.Text = dgvTowaryReceptura.CurrentRow.Cells["Opis"].Value.ToString();
            // Cell values are converted through strings with the current culture's number format.
            o_ilosc_Usluga.nrIlosc.Value = Convert.ToDecimal(dgvTowaryReceptura.CurrentRow.Cells["ilość"].Value.ToString());
            // The catalogue price is shown with two decimals, e.g. 12.5 becomes "12.50" with the
            // culture's separator.
            o_ilosc_Usluga.lbCena.Text = Convert.ToDecimal(dgvTowaryReceptura.CurrentRow.Cells["Cena kartotekowa"].Value.ToString()).ToString("n2");
            o_ilosc_Usluga.poprawiam = true;
            o_ilosc_Usluga.ShowDialog();
            towaryReceptura();
        }

        private void liSkladnikUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Without a selected ingredient row there is nothing to delete.
            if (dgvTowaryReceptura.CurrentRow == null) return;
            if (MessageBox.Show("Usunąć?\r\n" + dgvTowaryReceptura.CurrentRow.Cells["nazwa"].Value.ToString(), "Usuń", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (SqlConnection polaczenie = new SqlConnection(ZrobTestConnString()))
                {
                    // Open is outside the try, so a connection failure is not handled by the catch
                    // below.
                    polaczenie.Open();
                    try
                    {
                        string sql = "delete from [nex_speed_receptury] where [rec_id] = @rec_id ";
                        SqlCommand mycommand = new SqlCommand(sql, polaczenie);
                        // The row id is sent as a parameter rather than concatenated into the SQL
                        // text.
                        mycommand.Parameters.AddWithValue("@rec_id", dgvTowaryReceptura.CurrentRow.Cells["rec_id"].Value.ToString());
                        mycommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Błąd: " + ex.Message.ToString());
                    }
                }
                // The grid is refreshed after a confirmed delete, even if the delete failed.
                towaryReceptura();
            }
            else
            {

            }
        }

        private void dgvtowaryR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The selection colours are set on each click, then the ingredients of the clicked
            // service are loaded.
            dgvtowaryR.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            dgvtowaryR.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightBlue;
            towaryReceptura();
        }

        private void btRozlicz_Click(object sender, EventArgs e)
        {
            Produkcja prod = new Produkcja();
            prod.polacz = ZrobTestConnString();
            prod.ShowDialog();
        }

        private void liTwWszystkie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clearing the filter text before reloading makes towaryR list services without that
            // filter.
            textTowaryR.Text = "";
            towaryR();
        }



        private void liUslugaDodaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A new GT object is built on each click from the connection fields on the form.
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = txtserver1.Text;
                gt.Baza = txtbaza.Text;
                // Windows authentication is used when the box is checked. Otherwise the SQL user
                // name and password are passed.
                if (chAutoryzacjaWindows.Checked)
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = txtUser.Text;
                    gt.UzytkownikHaslo = txtPassword.Text;
                }
                gt.Operator = cbOperator.Text.Trim();
                // The operator password is the trimmed prefix followed by the password text, e.g.
                // prefix " ab " and password "123" give "ab123".
                gt.OperatorHaslo = textPrefix.Text.ToString().Trim() + textHaslo.Text;


                // The Sfera session is stored in the sgt field so the catch block can close it
                // with Zakoncz. If Uruchom itself throws, sgt still holds the session from an
                // earlier call, already ended, so an error from closing it again is ignored.
                sgt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                InsERT.TowaryManager twm = sgt.TowaryManager;
                sgt.Okno.Widoczne = false;
                // DodajUsluge creates a new service card, which Wyswietl shows to the user before
                // it is closed.
                InsERT.Towar tw = twm.DodajUsluge();
                tw.Wyswietl(true);
                tw.Zamknij();
                // The session is ended before towaryR reloads the list, so the grid reads what was
                // saved in Subiekt.
                sgt.Zakoncz();
                towaryR();         
            }
            catch (Exception ex)
            {
                if (sgt != null)
                {
                    try { sgt.Zakoncz(); } catch { }
                }
                MessageBox.Show(ex.Message);
            }
        }

        private void liUslugaPopraw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = txtserver1.Text;
                gt.Baza = txtbaza.Text;
                if (chAutoryzacjaWindows.Checked)
                {
                    gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = txtUser.Text;
                    gt.UzytkownikHaslo = txtPassword.Text;
                }
                gt.Operator = cbOperator.Text.Trim();
                gt.OperatorHaslo = textPrefix.Text.ToString().Trim() + textHaslo.Text;


                // The session is opened the same way as when adding a service.
                sgt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                InsERT.TowaryManager twm = sgt.TowaryManager;
                sgt.Okno.Widoczne = false;
                // The selected service is loaded by its tw_id converted to a long. A missing row
                // or id throws into the catch, which also closes the session.
                InsERT.Towar tw = twm.WczytajTowar(Convert.ToInt64(dgvtowaryR.CurrentRow.Cells["tw_id"].Value.ToString()));
                tw.Wyswietl(false);
                tw.Zamknij();
                sgt.Zakoncz();
                towaryR();
            }
            catch (Exception ex)
            {
                if (sgt != null)
                {
                    // Closing the session may itself fail, so any error from it is ignored and the
                    // original message is shown.
                    try { sgt.Zakoncz(); } catch { }
                }
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvtowaryR_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked as handled so it does not move the grid to the next row.
            if (e.KeyData == Keys.Enter)
            { e.Handled = true; }
        }

        private void dgvtowaryR_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // After an arrow key moves the current row, that row is selected and its
                // ingredients are loaded.
                dgvtowaryR.Rows[dgvtowaryR.CurrentRow.Index].Selected = true;
                towaryReceptura();
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // The row index is kept in rekord, which btFSDetalicznaPA_Click uses to pick the
                // document.
                rekord = dataGridView1.CurrentRow.Index;
                dataGridView1.Rows[rekord].Selected = true;
            }
        }

        private void btFSDetalicznaPA_Click(object sender, EventArgs e)
        {
             // When the setting is on, a Blokada dialog is shown first. The invoice is issued when
             // either blokada or blokadaMala is false after it closes.
             if (program.Properties.Settings.Default.FakturyDetaliczneKierownik)
             {
                 Blokada blokada = new Blokada();
                 blokada.ShowDialog();
                 if (!blokada.blokada || !blokada.blokadaMala)
                    {
                        // The first cell of the row at rekord is passed as the document id, unlike
                        // btFSDetaliczna, which passes 0.
                        FVDetal_Wypisz(Convert.ToInt64(dataGridView1.Rows[rekord].Cells[0].Value.ToString()));
                    }
                 else{}
             }
             else{FVDetal_Wypisz(Convert.ToInt64(dataGridView1.Rows[rekord].Cells[0].Value.ToString()));}
    }

        private void btZwrot_Click(object sender, EventArgs e)
        {
            // ZwrotyKierownik controls the Blokada step for returns, just as
            // FakturyDetaliczneKierownik does for invoices.
            if (program.Properties.Settings.Default.ZwrotyKierownik)
            {
                Blokada blokada = new Blokada();
                blokada.ShowDialog();
                if (!blokada.blokada || !blokada.blokadaMala)
                {
                    ZwrotDetaliczny_Wypisz(0);
                }
                else { }
            }
            else { ZwrotDetaliczny_Wypisz(0);}
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void btFSDetaliczna_Click(object sender, EventArgs e)
        {
            // This button passes 0 instead of a row id, after the same optional Blokada step.
            if (program.Properties.Settings.Default.FakturyDetaliczneKierownik)
            {
                Blokada blokada = new Blokada();
                blokada.ShowDialog();
                if (!blokada.blokada || !blokada.blokadaMala) 
                {
                    FVDetal_Wypisz(0);
                }
                else { }
            }
            else { FVDetal_Wypisz(0);}
        }


        private void btZwrotNowy_Click(object sender, EventArgs e)
        {
            if (program.Properties.Settings.Default.ZwrotyKierownik)
            {
                Blokada blokada = new Blokada();
                blokada.ShowDialog();
                if (!blokada.blokada || !blokada.blokadaMala)
                {
                    // This button passes -1 and btZwrot passes 0, so ZwrotDetaliczny_Wypisz
                    // receives different values for the two kinds of return.
                    ZwrotDetaliczny_Wypisz(-1);
                }
                else { }
            }
            else { ZwrotDetaliczny_Wypisz(-1); }
        }

        private void liUkryjReceptury_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The second button, No, is the default.
            DialogResult odp = MessageBox.Show("Usunąć Zakładkę z tego stanowiska?\r\nAby przywrócić Zakładkę\r\nnaciśnij \"Crtl+F12\"", "Usuń Zakładkę", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (odp == DialogResult.No)
            {
                
            }
            if (odp == DialogResult.Yes)
            {
                INIFile plik = new INIFile(sciezka);
                // Only the setting v_receptury in section SerwerSql of the INI file at sciezka is
                // set to "nie". The tab is not touched in this handler.
                plik.Write("SerwerSql", "v_receptury", "nie");
            }
        }

        private void liOknoKlienta_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Processes are counted under the file name of the entry assembly without extension.
            // If more than one runs, this form is closed instead of opening the customer window.
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {
                MessageBox.Show("Okno programu jest już uruchomione.");
                Close();
            }
            else
            {pokazOknoKlienta(); }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
