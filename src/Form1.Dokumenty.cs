/*
 * Handles the main form's document work: buttons and function keys open the wzDodaj editor for
 * receipts (PA), sales invoices (FS) and orders (ZK), or start a hidden InsERT Subiekt session to
 * create, correct, print or open documents. Each Subiekt action builds a fresh GT object from the
 * server, database, login and operator fields on the form, calls Uruchom, works on one document
 * and then calls Zakoncz, which the catch block also tries. Actions on an existing document take
 * its id from cell 0 of the grid row at index rekord. When a wzDodaj dialog closes with OK,
 * uruchom opens the next editor named by the UruchomPo setting. Grid column widths, the grid font
 * and tab access are kept in application settings.
 */
namespace program
{
    using InsERT;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using program.Properties;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Ctrl+F12 writes "t" to the v_ust, v_lic and v_receptury keys of the SerwerSql section in
        /// the INI file at sciezka, then reloads the form. Only an operator whose OperatorGT_ID is
        /// 1 may do this; any other operator gets a message and the form is reloaded without
        /// writing.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys is a flags enum, so its ToString lists the key and then the modifier, giving
            // "F12, Control" for Ctrl+F12. A different modifier, or an extra one, gives another
            // string and is ignored.
            if (e.KeyData.ToString() == "F12, Control")
            {
                if (program.Properties.Settings.Default.OperatorGT_ID == 1)
                {
                    // Keys are written one at a time to the file at sciezka; nothing else in this
                    // handler reads them back.
                    INIFile ini = new INIFile(this.sciezka);
                    ini.Write("SerwerSql", "v_ust", "t");
                    ini.Write("SerwerSql", "v_lic", "t");
                    ini.Write("SerwerSql", "v_receptury", "t");
                    // Form1_Load is called directly with null arguments, so it must not depend on
                    // its sender or event args.
                    this.Form1_Load(null, null);
                    MessageBox.Show("Przywrócono zakładki uruchom ponownie program");
                }
                else
                {
                    MessageBox.Show("Aby przywrócono zakładki uruchom program jako Szef Subiekta");
                    this.Form1_Load(null, null);
                }
                
            }
        }

        /// <summary>
        /// Repeats Form1_KeyUp for key events raised on tabControl1, so Ctrl+F12 also works while
        /// the tab control has focus; keep the two handlers in step.
        /// </summary>
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "F12, Control")
            {
                if (program.Properties.Settings.Default.OperatorGT_ID == 1)
                {
                    INIFile ini = new INIFile(this.sciezka);
                    ini.Write("SerwerSql", "v_ust", "t");
                    ini.Write("SerwerSql", "v_lic", "t");
                    ini.Write("SerwerSql", "v_receptury", "t");
                    this.Form1_Load(null, null);
                    MessageBox.Show("Przywrócono zakładki uruchom ponownie program");
                }
                else
                {
                    MessageBox.Show("Aby przywrócono zakładki uruchom program jako Szef Subiekta");
                    this.Form1_Load(null, null);
                }
                
            }
        }

        /// <summary>
        /// Creates a cash receipt (KP) through Subiekt. While it runs, the preview, edit, print and
        /// open buttons are disabled so no second session can start on the same grid row.
        /// </summary>
        private void btKP_Click(object sender, EventArgs e)
        {
            this.wylacz();
            this.btPodglad.Enabled = false;
            this.btEdycja.Enabled = false;
            this.btDrukuj.Enabled = false;
            this.btOtworz.Enabled = false;
            // A new GT object is built on every call, so a change to the server or login fields
            // applies to the next action without a restart.
            this.gt = new InsERT.GT();
            this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
            this.gt.Serwer = this.txtserver1.Text;
            this.gt.Baza = this.txtbaza.Text;
            // With Windows authentication no SQL user or password is set; otherwise both come from
            // the text boxes.
            if (this.chAutoryzacjaWindows.Checked)
            {
                this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
            }
            else
            {
                this.gt.Uzytkownik = this.txtUser.Text;
                this.gt.UzytkownikHaslo = this.txtPassword.Text;
            }
            this.gt.Operator = this.cbOperator.Text;
            // The operator password is the trimmed prefix followed by the untrimmed password, so
            // prefix " AB " and password "x1 " give "ABx1 ".
            this.gt.OperatorHaslo = this.textPrefix.Text.Trim() + this.textHaslo.Text;
            try
            {
                // Uruchom blocks the UI thread until Subiekt starts; the session is then kept in
                // sgt so the catch block can end it.
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                // The cash document (KP) is created for the till held in idkasy.
                InsERT.FinDokument finDokument = this.sgt.FinManager.DodajDokumentKasowy(InsERT.DokFinTypEnum.gtaDokFinTypKP, this.idkasy);
                finDokument.Wyswietl(false);
                // If Uruchom or the document step throws, the catch ends the instance instead.
                this.sgt.Zakoncz();
                this.btPodglad.Enabled = true;
                this.btEdycja.Enabled = true;
                this.btDrukuj.Enabled = true;
                this.btOtworz.Enabled = true;
                this.fill();
            }
            catch (Exception ex)
            {
                // Zakoncz is wrapped in its own try because sgt may be null or already ended when
                // the first step failed; its error would otherwise hide the original message.
                try { this.sgt.Zakoncz(); } catch { }
                this.btDrukuj.Enabled = false;
                this.btPodglad.Enabled = false;
                this.btEdycja.Enabled = false;
                MessageBox.Show(ex.Message);
            }
            // wlacz runs after both the success and the failure path, since the catch does not
            // return.
            this.wlacz();
        }

        /// <summary>
        /// Reloads the list for the chosen warehouse and remembers its id in settings. The id is
        /// stored only in memory here; it reaches disk when another part of the form calls
        /// Settings.Default.Save.
        /// </summary>
        private void cbMagazyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.wylacz();
            fill();
            // A SelectedValue that cannot be converted to Int32 leaves MAgazyn_ID unchanged
            // because the exception is swallowed.
            try { Settings.Default.MAgazyn_ID = Convert.ToInt32(cbMagazyn.SelectedValue); }
            catch { }
        }
        /// <summary>
        /// Switching to the invoice list needs a logged-in session; without one only a prompt is
        /// shown, though the search box is cleared either way.
        /// </summary>
        private void listaFaktur_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.textSzukaj.Text = "";
            this.wylacz();
            if (this.zalogowany)
            {
                // lista names the document kind that fill loads next, here "FS".
                this.lista = "FS";
                this.fill();
            }
            else
            {
                MessageBox.Show("Zaloguj się");
            }
        }

        /// <summary>
        /// Creates a correction invoice (KFS) based on the selected document and opens it in
        /// Subiekt. Unlike the other actions it shows btOknoERP while the Subiekt window is open.
        /// </summary>
        private void btKFS_Click(object sender, EventArgs e)
        {
            btOknoERP.Visible = true;
            // Refresh repaints the form at once, so btOknoERP appears before Uruchom blocks the UI
            // thread; the second Refresh does the same after wylacz.
            this.Refresh();
            this.wylacz();
            this.Refresh();
            this.btPodglad.Enabled = false;
            this.btEdycja.Enabled = false;
            this.btDrukuj.Enabled = false;
            this.btOtworz.Enabled = false;
            this.gt = new InsERT.GT();
            this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
            this.gt.Serwer = this.txtserver1.Text;
            this.gt.Baza = this.txtbaza.Text;
            if (this.chAutoryzacjaWindows.Checked)
            {
                this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
            }
            else
            {
                this.gt.Uzytkownik = this.txtUser.Text;
                this.gt.UzytkownikHaslo = this.txtPassword.Text;
            }
            this.gt.Operator = this.cbOperator.Text;
            this.gt.OperatorHaslo = this.textPrefix.Text.Trim() + this.textHaslo.Text;
            try
            {
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                // DodajKFS starts an empty correction, and NaPodstawie then fills it from the
                // source document whose id is in cell 0 of row rekord.
                InsERT.SuDokument suDokument = this.sgt.SuDokumentyManager.DodajKFS();
                suDokument.NaPodstawie(Convert.ToInt64(this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString()));
                // The whole amount due is booked as cash, so a correction with KwotaDoZaplaty of
                // 25.00 gets PlatnoscGotowkaKwota 25.00.
                suDokument.PlatnoscGotowkaKwota = suDokument.KwotaDoZaplaty;
                suDokument.Wyswietl(true);
                this.sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                // As in btKP_Click, the session is ended quietly before the error is shown.
                try { this.sgt.Zakoncz();  } catch { }
                btDrukuj.Enabled = false;
                this.btPodglad.Enabled = false;
                this.btEdycja.Enabled = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // btOknoERP is shown only while the correction invoice window is open. The finally
                // block hides it even when the document fails.
                btOknoERP.Visible = false;
                this.Refresh();
            }
        }

        private void btFAF3_Click(object sender, EventArgs e)
        {
            this.btOtworz_Click(null, null);
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            fill();
        }

        /// <summary>
        /// Copies the connection fields and the selected warehouse into settings without saving
        /// them. Convert.ToInt16 throws if the warehouse value is not a number in the Int16 range,
        /// and nothing here catches it.
        /// </summary>
        private void ustawieniaserwera()
        {
            Settings.Default.serwer = this.txtserver1.Text;
            Settings.Default.login = this.txtUser.Text;
            Settings.Default.haslo = this.txtPassword.Text;
            Settings.Default.baza = this.txtbaza.Text;
            Settings.Default.logowanie = this.chAutoryzacjaWindows.Checked;
            Settings.Default.magazynGT = Convert.ToInt16(this.cbMagazyn.SelectedValue);
        }

        /// <summary>
        /// Saves dataGridView1's column widths as one string of numbers separated by semicolons, in
        /// column order. Widths 100, 80 and 120 give "100;80;120". For any other grid nothing is
        /// stored, but Save still runs.
        /// </summary>
        private void tabela_Zapisz(DataGridView dgv)
        {
            string s = "";
            try
            {
                int num = 0;
                // Columns are read by position through num, so the stored order is the grid's
                // column index order, not its display order.
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    s = s + dgv.Columns[num].Width.ToString() + ";";
                    ++num;
                }
                // Every width is followed by a semicolon, so the last one is trimmed to keep Split
                // in tabela_odczyt from giving an empty last entry.
                s = s.TrimEnd(';');
                if (dgv.Name.ToString() == "dataGridView1")
                {
                    Settings.Default.grid_dokumenty = s;
                }

                // Any failure, including one from Save, is swallowed, so a lost width string gives
                // no message.
                Settings.Default.Save();
            }
            catch { }
        }
        /// <summary>
        /// Restores column widths saved by tabela_Zapisz, matching them to columns by position.
        /// Reading stops at the first failure: if "100;80" is stored for three columns, the third
        /// keeps its width when s[2] throws.
        /// </summary>
        private void tabela_odczyt(DataGridView dgv)
        {
            // For a grid other than dataGridView1, s stays a single empty entry; converting it
            // throws at the first column and no width is changed.
            string[] s = "".Split(';');
            try
            {
                if (dgv.Name.ToString() == "dataGridView1")
                {
                    s = Settings.Default.grid_dokumenty.Split(';');
                }
                int num = 0;
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // Each value must fit in an Int16; a larger or non-numeric value stops the
                    // loop at that column.
                    dgv.Columns[num].Width = Convert.ToInt16(s[num]);
                    ++num;
                }
                dgv.Refresh();
            }
            catch { }
        }

        

        /// <summary>
        /// Opens the wzDodaj editor for a new receipt (PA) as a modal dialog and, after it closes,
        /// reloads the list and shows the last document. It is also the target of F1, of Enter in
        /// textKOD, and of uruchom when UruchomPo is "01".
        /// </summary>
        private void btParagon_Click(object sender, EventArgs e)
        {
            // Widths are saved before the dialog opens so that the list reload afterwards can
            // bring them back.
            this.tabela_Zapisz(this.dataGridView1);
            // The editor gets the customer display object and this form; ResztadoWydania passes on
            // the change due from the previous sale.
            this.oknoParagonu = new wzDodaj(wyswietlaczKlienta, this);
            this.oknoParagonu.ResztadoWydania = OstatniaReszta;
            this.oknoParagonu.dok_typ = "PA";
            this.oknoParagonu.polacz = this.ZrobTestConnString();
            this.oknoParagonu.Text = "PA";
            // The card and transfer lists share this form's data sources and current selections,
            // so the editor offers the same choices without loading them again.
            this.oknoParagonu.cbKarta.DataSource = this.cbKarta.DataSource;
            this.oknoParagonu.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
            this.oknoParagonu.cbKarta.ValueMember = this.cbKarta.ValueMember;
            this.oknoParagonu.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
            this.oknoParagonu.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
            this.oknoParagonu.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
            this.oknoParagonu.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
            this.oknoParagonu.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
            this.oknoParagonu.ShowDialog();
            this.listaParagonow_LinkClicked(null, null);
            // ostatni is empty when the editor saved nothing; only then are the label and stored
            // change left unchanged.
            if (oknoParagonu.ostatni != "")
            {
                lbOstatni.Text = oknoParagonu.ostatni;
                OstatniaReszta = oknoParagonu.ResztadoWydania;
            }
           
            this.Refresh();
            this.textKOD.Select();
            
            // DialogResult is read here, before uruchom, because a chained editor assigns a new
            // wzDodaj to oknoParagonu and the old one can no longer be reached through the field.
            if (this.oknoParagonu.DialogResult == DialogResult.OK)
            {
                uruchom();
            }
            // The nested call has already set the field to null by the time it returns; this line
            // clears it for the outermost call too.
            this.oknoParagonu = null;
        }

        /// <summary>
        /// Picks the next editor after a document saved with OK: "01" opens a receipt, "02" an
        /// invoice and "03" an order. Any other value ends the chain. Each editor calls uruchom
        /// again on OK, so editors keep opening until one closes without OK, with one stack frame
        /// per document.
        /// </summary>
        private void uruchom()
        {
            if (program.Properties.Settings.Default.UruchomPo == "01")
            {
                btParagon_Click(null, null);
            }
            else if (program.Properties.Settings.Default.UruchomPo == "02")
            {
                btDodajFV_Click(null, null);
            }
            else if (program.Properties.Settings.Default.UruchomPo == "03")
            {
                btZamowienie_Click(null, null);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Opens the selected document read-only in wzDodaj, with widok set to "podglad" and the id
        /// from cell 0 of row rekord. This constructor gets neither the customer display nor the
        /// form.
        /// </summary>
        private void btPodglad_Click(object sender, EventArgs e)
        {
            wzDodaj podglad = new wzDodaj();
            podglad.widok = "podglad";
            podglad.iddok = this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString();
            podglad.polacz = this.ZrobTestConnString();
            podglad.cbKarta.DataSource = this.cbKarta.DataSource;
            podglad.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
            podglad.cbKarta.ValueMember = this.cbKarta.ValueMember;
            podglad.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
            podglad.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
            podglad.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
            podglad.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
            podglad.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
            podglad.ShowDialog();
            // The list is reloaded even after a preview, so it reflects any change made elsewhere
            // meanwhile.
            this.listaParagonow_LinkClicked(null, null);
            this.textKOD.Select();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            this.drukuj_dokument();
        }

        /// <summary>
        /// Opens the warehouse window and, after it closes, puts back the grid's selection colours
        /// of black text on light blue.
        /// </summary>
        private void btMagazyn_Click(object sender, EventArgs e)
        {
                magazyn magazyn = new magazyn();
                magazyn.polacz = this.ZrobTestConnString();
                magazyn.ShowDialog();
            try
            {
                dataGridView1.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
                dataGridView1.RowsDefaultCellStyle.SelectionBackColor = Color.LightBlue;
            }catch { }
                this.textKOD.Select();
        }

        
        /// <summary>
        /// Runs the login again and returns focus to the barcode box.
        /// </summary>
        private void btZalogujPonownie_Click(object sender, EventArgs e)
        {
            logowanie_ponowne();
            this.textKOD.Select();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Osoby kontaktowe w CENTRALI (poprawianie WZ / wystawianie faktur):\r\n\r\nJan Kowalski        tel. 000 000 001\r\nAnna Nowak    tel. 000 000 002", "Kontakt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Enter in the barcode box keeps the code in kod and opens a receipt. kod stays set for
        /// the whole modal chain started by btParagon_Click, including editors opened through
        /// uruchom, and is cleared only when that chain ends.
        /// </summary>
        private void textKOD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.kod = this.textKOD.Text;
                this.btParagon_Click(null, null);
                this.kod = "";
                this.textKOD.Text = "";
                this.textKOD.Select();
            }
        }


        /// <summary>
        /// A click on the first tab clears the barcode box and puts focus back on it so the next
        /// scan lands there.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            if (this.textKOD.Text != "")
            {
                this.textKOD.Text = "";
            }
            this.textKOD.Select();
        }


        /// <summary>
        /// The Blokada dialog must close with blokada false before the selected document is opened
        /// for correction.
        /// </summary>
        private void btPopraw_Click(object sender, EventArgs e)
        {
            Blokada blokada = new Blokada();
            blokada.ShowDialog();
            if (!blokada.blokada)
            {
                this.popraw_dokument();
            }
        }

        /// <summary>
        /// Creates a retail invoice (FSd) in Subiekt and shows it. For a dokument above 0 the
        /// invoice is filled from that document with NaPodstawie; 0 or a negative value opens an
        /// empty one.
        /// </summary>
        private void FVDetal_Wypisz(long dokument)
        {
            this.wylacz();
            try
            {
                this.gt = new InsERT.GT();
                this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                this.gt.Serwer = this.txtserver1.Text;
                this.gt.Baza = this.txtbaza.Text;
                if (this.chAutoryzacjaWindows.Checked)
                {
                    this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    this.gt.Uzytkownik = this.txtUser.Text;
                    this.gt.UzytkownikHaslo = this.txtPassword.Text;
                }
                // Here the operator name is trimmed, unlike in btKP_Click and btKFS_Click, where
                // cbOperator.Text is used as typed.
                this.gt.Operator = this.cbOperator.Text.Trim();
                this.gt.OperatorHaslo = this.textPrefix.Text.ToString().Trim() + this.textHaslo.Text;
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                InsERT.SuDokument fs = this.sgt.SuDokumentyManager.DodajFSd();
                // If NaPodstawie fails, the invoice is closed and the session ended before return,
                // and fill is skipped since nothing was added.
                if (dokument > 0L)
                {
                    try
                    {
                        fs.NaPodstawie(dokument);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        fs.Zamknij();
                        this.sgt.Zakoncz();
                        return;
                    }
                }
                // Wyswietl returns when the Subiekt document window closes; only then are the
                // document and session closed and the list reloaded.
                fs.Wyswietl(false);
                fs.Zamknij();
                this.sgt.Zakoncz();
                this.fill();
            }
            catch (Exception ex)
            {
                // Any earlier failure, such as a failed login in Uruchom, lands here; the list is
                // not reloaded.
                try { this.sgt.Zakoncz(); } catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a new retail return in Subiekt. The dokument argument is only tested against -1;
        /// other values all give the ZW document.
        /// </summary>
        private void ZwrotDetaliczny_Wypisz(long dokument)
        {
            this.wylacz();
            try
            {
                this.gt = new InsERT.GT();
                this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                this.gt.Serwer = this.txtserver1.Text;
                this.gt.Baza = this.txtbaza.Text;
                if (this.chAutoryzacjaWindows.Checked)
                {
                    this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    this.gt.Uzytkownik = this.txtUser.Text;
                    this.gt.UzytkownikHaslo = this.txtPassword.Text;
                }
                this.gt.Operator = this.cbOperator.Text.Trim();
                this.gt.OperatorHaslo = this.textPrefix.Text.ToString().Trim() + this.textHaslo.Text;
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                InsERT.SuDokument zw = this.sgt.SuDokumentyManager.DodajZW();
                // -1 switches to DodajZWn. The ZW document created first is closed and replaced.
                if (dokument == -1L)
                {
                    zw.Zamknij();
                    zw = this.sgt.SuDokumentyManager.DodajZWn();
                }
                zw.Wyswietl(false);
                zw.Zamknij();
                this.sgt.Zakoncz();
                this.fill();
            }
            catch (Exception ex)
            {
                try { this.sgt.Zakoncz(); } catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the selected document into Subiekt by the id in cell 0 of row rekord and shows it
        /// for changes, then ends the session and reloads the list.
        /// </summary>
        private void popraw_dokument()
        {
            this.wylacz();
            try
            {
                this.gt = new InsERT.GT();
                this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                this.gt.Serwer = this.txtserver1.Text;
                this.gt.Baza = this.txtbaza.Text;
                if (this.chAutoryzacjaWindows.Checked)
                {
                    this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    this.gt.Uzytkownik = this.txtUser.Text;
                    this.gt.UzytkownikHaslo = this.txtPassword.Text;
                }
                this.gt.Operator = this.cbOperator.Text.Trim();
                this.gt.OperatorHaslo = this.textPrefix.Text.ToString().Trim() + this.textHaslo.Text;
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                InsERT.SuDokument wz = this.sgt.SuDokumentyManager.WczytajDokument(Convert.ToInt64(this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString()));
                wz.Wyswietl(false);
                
                wz.Zamknij();
                this.sgt.Zakoncz();
                this.fill();
            }
            catch (Exception ex)
            {
                try { this.sgt.Zakoncz(); } catch { }
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Opens the cash drawer by starting a visible Subiekt session and sending it Ctrl+F5. It
        /// is reached through Ctrl+F5 in Form1_KeyDown while logged in.
        /// </summary>
        private void szuflada()
        {
            try
            {
                this.gt = new InsERT.GT();
                this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                this.gt.Serwer = this.txtserver1.Text;
                this.gt.Baza = this.txtbaza.Text;
                if (this.chAutoryzacjaWindows.Checked)
                {
                    this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    this.gt.Uzytkownik = this.txtUser.Text;
                    this.gt.UzytkownikHaslo = this.txtPassword.Text;
                }
                this.gt.Operator = this.cbOperator.Text.Trim();
                this.gt.OperatorHaslo = this.textPrefix.Text.Trim() + this.textHaslo.Text;
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = true;
                // Ctrl+F5 is sent as keystrokes to whichever window has focus at that moment, so the
                // window is shown above to take them, and SendWait lets them be handled before
                // Zakoncz runs.
                SendKeys.SendWait("^{F5}");
                this.sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                try
                {
                    this.sgt.Zakoncz();
                }
                catch { }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints the selected document through Subiekt, on a chosen fiscal printer when one is
        /// set.
        /// </summary>
        private void drukuj_dokument()
        {
            this.wylacz();
            try
            {
                this.gt = new InsERT.GT();
                this.gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                this.gt.Serwer = this.txtserver1.Text;
                this.gt.Baza = this.txtbaza.Text;
                if (this.chAutoryzacjaWindows.Checked)
                {
                    this.gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    this.gt.Uzytkownik = this.txtUser.Text;
                    this.gt.UzytkownikHaslo = this.txtPassword.Text;
                }
                this.gt.Operator = this.cbOperator.Text.Trim();
                this.gt.OperatorHaslo = this.textPrefix.Text.Trim() + this.textHaslo.Text;
                this.sgt = (InsERT.Subiekt)this.gt.Uruchom(2, 4);
                this.sgt.Okno.Widoczne = false;
                InsERT.SuDokument suDokument = this.sgt.SuDokumentyManager.WczytajDokument(Convert.ToInt64(this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString()));
                // A FiskalnaID of "-1" leaves DrukarkaFiskalnaId as the document has it; any other
                // value must parse as Int64 or the print is aborted through the catch.
                if (program.Properties.Settings.Default.FiskalnaID != "-1")
                {
                    suDokument.DrukarkaFiskalnaId = Convert.ToInt64(program.Properties.Settings.Default.FiskalnaID);
                }
                suDokument.Drukuj(true);
                suDokument.Zamknij();
                this.sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                try
                {
                    this.sgt.Zakoncz();
                }
                catch { }
                
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as btParagon_Click for a sales invoice (FS), reached through F2 and through
        /// uruchom when UruchomPo is "02". Here the label and change are updated before the list is
        /// reloaded.
        /// </summary>
        private void btDodajFV_Click(object sender, EventArgs e)
        {
            this.tabela_Zapisz(this.dataGridView1);
            this.oknoParagonu = new wzDodaj(wyswietlaczKlienta, this);
            this.oknoParagonu.ResztadoWydania = OstatniaReszta;
            this.oknoParagonu.dok_typ = "FS";
            this.oknoParagonu.polacz = this.ZrobTestConnString();
            this.oknoParagonu.Text = "FS";
            this.oknoParagonu.cbKarta.DataSource = this.cbKarta.DataSource;
            this.oknoParagonu.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
            this.oknoParagonu.cbKarta.ValueMember = this.cbKarta.ValueMember;
            this.oknoParagonu.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
            this.oknoParagonu.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
            this.oknoParagonu.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
            this.oknoParagonu.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
            this.oknoParagonu.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
            this.oknoParagonu.ShowDialog();
            if (oknoParagonu.ostatni != "")
            {
                lbOstatni.Text = oknoParagonu.ostatni;
                OstatniaReszta = oknoParagonu.ResztadoWydania;
            }
            this.listaParagonow_LinkClicked(null, null); 
            this.textKOD.Select();
            if (this.oknoParagonu.DialogResult == DialogResult.OK)
            {
                uruchom();
            }
            this.oknoParagonu = null;
        }

        /// <summary>
        /// The fuel-station group can be edited only while its check box is ticked.
        /// </summary>
        private void chStacjaPaliw_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chStacjaPaliw.Checked) { this.grStacja.Enabled = true; }
            else { this.grStacja.Enabled = false; }
        }

        /// <summary>
        /// The group for other warehouse and till settings follows its check box in the same way.
        /// </summary>
        private void chInneMagIkasa_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chInneMagIkasa.Checked) { this.grMagIkasa.Enabled = true; }
            else { this.grMagIkasa.Enabled = false; }
        }

        /// <summary>
        /// Function keys work only after login. Keys that match a button are gated on that button's
        /// Enabled state, so the keyboard cannot start what the form has disabled.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.zalogowany)
            {
                
                // Ctrl+F5 gives the string "F5, Control" and plain F5 gives "F5", so opening the
                // drawer and printing never fire together.
                if (e.KeyData.ToString() == "F5, Control")
                    this.szuflada();
                if (e.KeyData.ToString() == "F1")
                    this.btParagon_Click(null, null);
                if (e.KeyData.ToString() == "F2")
                    this.btDodajFV_Click(null, null);
                if (e.KeyData.ToString() == "F3" && this.btPodglad.Enabled)
                    this.btPodglad_Click(null, null);
                if (e.KeyData.ToString() == "F4" && this.btPopraw.Enabled)
                    this.btPopraw_Click(null, null);
                if (e.KeyData.ToString() == "F5" && this.btDrukuj.Enabled)
                    this.btDrukuj_Click(null, null);
                if (e.KeyData.ToString() == "F6")
                    this.btMagazyn_Click(null, null);
                // Orders can be created from the keyboard only while the orders group is visible.
                if (e.KeyData.ToString() == "F7" && grZamowienia.Visible)
                    this.btZamowienie_Click(null, null);
                // CurrentRow is null when the grid has no rows, and then F8 does nothing.
                if (e.KeyData.ToString() == "F8" && grZamowienia.Visible && btEdycja.Enabled && dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.Cells["nr dokumentu"].Value.ToString().Contains("ZK "))
                    this.btEdycja_Click(null, null);
            }

        }

        /// <summary>
        /// A right-click in the grid opens the context menu near the pointer.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The point is the click inside the grid plus the grid's and the form's locations,
                // with 20 added downward. A click at (10, 5) in a grid at (12, 40) on a form at
                // (100, 200) shows the menu at (122, 265).
                contextMenuStrip1.Show(e.Location.X + dataGridView1.Location.X + this.Location.X, e.Location.Y + dataGridView1.Location.Y + this.Location.Y + 20);
            }
        }

        /// <summary>
        /// Lets the user pick the grid font and stores it in settings. The dialog's result is not
        /// tested, so Cancel saves the font that was already in use.
        /// </summary>
        private void zmieńCzcionkęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog1.Font = dataGridView1.RowsDefaultCellStyle.Font;
                fontDialog1.ShowDialog();
                Settings.Default.czcionka_dokumenty = fontDialog1.Font;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The font is applied from settings even after an error, so the grid always matches
            // the stored value.
            dataGridView1.RowsDefaultCellStyle.Font = Settings.Default.czcionka_dokumenty;
            this.Refresh();
        
        }

        private void linkLabel2_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Calls dodaj_usera on every timer tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            dodaj_usera();
        }

        /// <summary>
        /// Stops the user from opening the licence, settings or recipe tab while its flag in
        /// settings is false. Each check has its own try so a failure reading one flag does not
        /// skip the others.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
           
            try
            {
                if (!program.Properties.Settings.Default.v_lic)
                {
                    if (e.TabPage == this.tabPage3)
                    {
                        e.Cancel = true;
                    }
                }
              

            }
            catch { }
            try
            {
               
                if (!program.Properties.Settings.Default.v_ust)
                {
                    if (e.TabPage == this.tabPage2)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch { }
            try
            {
                
                if (!program.Properties.Settings.Default.v_receptury)
                {
                    if (e.TabPage == this.tabPage4)
                    {
                        e.Cancel = true;
                    }
                }
                
            }
            catch
            {

            }
        }

        private void btEdycja_Click(object sender, EventArgs e)
        {
            // Only orders ("ZK ") and WZ documents can be edited, each opened with its own
            // document type. Other rows only move focus back, and an empty list does nothing.
            if (this.dataGridView1.CurrentRow == null) return;
            // "ZK " is tested first, so a number that contains both "ZK " and "WZ " opens as an
            // order. The type comes from CurrentRow while the id comes from Rows[rekord], so both
            // must refer to the same row.
            if (this.dataGridView1.CurrentRow.Cells["nr dokumentu"].Value.ToString().Contains("ZK "))
                {
                    this.oknoParagonu = new wzDodaj(wyswietlaczKlienta, this);
                    oknoParagonu.dok_typ = "ZK";
                    this.oknoParagonu.widok = "edycja";
                    this.oknoParagonu.iddok = this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString();
                    this.oknoParagonu.polacz = this.ZrobTestConnString();
                    this.oknoParagonu.cbKarta.DataSource = this.cbKarta.DataSource;
                    this.oknoParagonu.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
                    this.oknoParagonu.cbKarta.ValueMember = this.cbKarta.ValueMember;
                    this.oknoParagonu.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
                    this.oknoParagonu.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
                    this.oknoParagonu.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
                    this.oknoParagonu.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
                    this.oknoParagonu.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
                    this.oknoParagonu.ShowDialog();
                    this.listaParagonow_LinkClicked(null, null);
                }       
                else if (this.dataGridView1.CurrentRow.Cells["nr dokumentu"].Value.ToString().Contains("WZ "))
                {
                    this.oknoParagonu = new wzDodaj(wyswietlaczKlienta, this);
                    // WZ documents are opened with the type "WZv".
                    oknoParagonu.dok_typ = "WZv";
                    this.oknoParagonu.widok = "edycja";
                    this.oknoParagonu.iddok = this.dataGridView1.Rows[this.rekord].Cells[0].Value.ToString();
                    this.oknoParagonu.polacz = this.ZrobTestConnString();
                    this.oknoParagonu.cbKarta.DataSource = this.cbKarta.DataSource;
                    this.oknoParagonu.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
                    this.oknoParagonu.cbKarta.ValueMember = this.cbKarta.ValueMember;
                    this.oknoParagonu.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
                    this.oknoParagonu.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
                    this.oknoParagonu.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
                    this.oknoParagonu.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
                    this.oknoParagonu.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
                    this.oknoParagonu.ShowDialog();
                    this.listaParagonow_LinkClicked(null, null);
                }
                this.textKOD.Select();
            
            // The field is cleared whether or not an editor was opened.
            this.oknoParagonu = null;
        }

        /// <summary>
        /// Same flow as btParagon_Click for a customer order (ZK), reached through F7 and through
        /// uruchom when UruchomPo is "03".
        /// </summary>
        private void btZamowienie_Click(object sender, EventArgs e)
        {
            this.tabela_Zapisz(this.dataGridView1);
            this.oknoParagonu = new wzDodaj(wyswietlaczKlienta, this);
            this.oknoParagonu.ResztadoWydania = OstatniaReszta;
            oknoParagonu.dok_typ = "ZK";
            this.oknoParagonu.polacz = this.ZrobTestConnString();
            this.oknoParagonu.Text = "ZK";
            this.oknoParagonu.cbKarta.DataSource = this.cbKarta.DataSource;
            this.oknoParagonu.cbKarta.DisplayMember = this.cbKarta.DisplayMember;
            this.oknoParagonu.cbKarta.ValueMember = this.cbKarta.ValueMember;
            this.oknoParagonu.cbKarta.SelectedValue = this.cbKarta.SelectedValue;
            this.oknoParagonu.cbPrzelew.DataSource = this.cbPrzelew.DataSource;
            this.oknoParagonu.cbPrzelew.DisplayMember = this.cbPrzelew.DisplayMember;
            this.oknoParagonu.cbPrzelew.ValueMember = this.cbPrzelew.ValueMember;
            this.oknoParagonu.cbPrzelew.SelectedValue = this.cbPrzelew.SelectedValue;
            this.oknoParagonu.ShowDialog();

            if (oknoParagonu.ostatni != "")
            {
                lbOstatni.Text = oknoParagonu.ostatni;
                OstatniaReszta = oknoParagonu.ResztadoWydania;
            }
            this.listaParagonow_LinkClicked(null, null);
            this.textKOD.Select();
            if (this.oknoParagonu.DialogResult == DialogResult.OK)
            {
                uruchom();
            }
            this.oknoParagonu = null;
        }

       

        /// <summary>
        /// Reloads the list whenever the orders-only filter is ticked or unticked.
        /// </summary>
        private void chTylkoZamowienia_CheckedChanged(object sender, EventArgs e)
        {
            fill();
        }

        /// <summary>
        /// Saves the current column widths on request.
        /// </summary>
        private void liTabelaZapisz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabela_Zapisz(dataGridView1);
        }

        /// <summary>
        /// Sizes the columns to fill the grid once and then switches back to None, which keeps the
        /// new widths but lets the user resize them and tabela_Zapisz save them.
        /// </summary>
        private void liTabelaAutomat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Refresh();
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// The discount card window opens only after the Blokada dialog closes with blokada false.
        /// </summary>
        private void btKartyRabatowe_Click(object sender, EventArgs e)
        {
            Blokada blokada = new Blokada();
            blokada.ShowDialog();
            if (!blokada.blokada)
            {
                KartyRabatowe kartyRabatowe = new KartyRabatowe();
                kartyRabatowe.polacz = this.ZrobTestConnString();
                kartyRabatowe.ShowDialog();
            }
        }

        /// <summary>
        /// The manager window is guarded by the same Blokada check.
        /// </summary>
        private void btKierownik_Click(object sender, EventArgs e)
        {
            Blokada blokada = new Blokada();
            blokada.ShowDialog();
            if (!blokada.blokada)
            {
                Kierownik kierownik = new Kierownik();
                kierownik.polacz = this.ZrobTestConnString();
                kierownik.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the cashier reports for this till and warehouse. cbMagazyn must have a selected
        /// value, since ToString is called on it without a check.
        /// </summary>
        private void btRaporty_Click(object sender, EventArgs e)
        {
           
            RaportyKasjer raportyKasjer = new RaportyKasjer();
            raportyKasjer.polacz = this.ZrobTestConnString();
            // The till name from lbKasa is added to the window title, and the id passed on comes
            // from Kasa_ID.
            raportyKasjer.Text = raportyKasjer.Text + " / Kasa: " + this.lbKasa.Text;
            raportyKasjer.kasa = program.Properties.Settings.Default.Kasa_ID.ToString();
            raportyKasjer.magazyn = this.cbMagazyn.SelectedValue.ToString();
            raportyKasjer.ShowDialog();
        }

        /// <summary>
        /// The two stock options depend on this one: unticking it clears and disables both, while
        /// ticking it enables them again but leaves them unticked.
        /// </summary>
        private void chStanySubiektOdlozony_CheckedChanged(object sender, EventArgs e)
        {
            if (!chStanySubiektOdlozony.Checked)
            {
                chStanySpeed.Checked = false;
                chStanySpeed.Enabled = false;
                chStanySubiekt.Checked = false;
                chStanySubiekt.Enabled = false; 
            }
            else
            {
                chStanySubiekt.Enabled = true;
                chStanySpeed.Enabled = true; 
            }
        }

       

       
    }
}
