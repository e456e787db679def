/*
 * Part of the main WinForms form class: it derives session and machine identifiers when the form
 * is constructed, keeps at most one oknoKlienta window open at a time, lays out the main controls
 * from the form's size, and fills the settings combo boxes from SQL Server tables.
 * pokazOknoKlienta and zamykanieOknaKlienta work as a pair around the wyswietlaczKlienta field,
 * and each one passes the current window, or null, to an open wzDodaj receipt window. wielkosc
 * runs on every resize before the grid is reread. wczytaj opens and closes one SqlConnection for
 * each lookup, then selects the value saved in Properties.Settings, falling back to -1 or showing
 * a message box when that value is not among the loaded rows.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ServiceModel;
using InsERT;
using System.Security.Cryptography;


namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the single oknoKlienta instance; null means no window is open, and
        /// pokazOknoKlienta uses that to decide whether to create one.
        /// </summary>
        private oknoKlienta wyswietlaczKlienta;
        /// <summary>
        /// Receipt window that is told about every change to wyswietlaczKlienta; it may be null,
        /// and both window methods check for that.
        /// </summary>
        wzDodaj oknoParagonu;
        /// <summary>
        /// The format yields 16 digits: year, month, day, hour, minute and second, then minute and
        /// second again, because in .NET custom formats "m" is minutes and "s" is seconds. The
        /// value fits in a long and is the same for forms created within the same second.
        /// </summary>
        private long idsesji = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssms"));
        private long nipliczba = 12345;
        /// <summary>
        /// Computer name followed directly by user name, with apostrophes removed from both parts.
        /// </summary>
        private string nazwakomputera = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "") + System.Windows.Forms.SystemInformation.UserName.ToString().Replace("'", "");
        private string FiskalnaKomputerNazwa = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "");
        private string userkomputera = System.Windows.Forms.SystemInformation.UserName.ToString();
        private string temppath = System.IO.Path.GetTempPath();
        private string demo = "nie";
        private int rekord = -1;
        private int rekordnal = -1;
        /// <summary>
        /// Full path of config.ini in the folder of the running executable.
        /// </summary>
        private string sciezka = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToString() + "\\config.ini";
        private string nipbaza;
        private long nipbazaliczba;
        private bool zalogowany = false;
        private int idkasy = 0;
        string lista = "";
        string nrDok = "";

        internal string kod = "";

        private int ilosc_stanowisk = 1;
        private InsERT.Subiekt sgt;
        private InsERT.GT gt;
        /// <summary>
        /// Kept as text with a comma decimal separator rather than as a number.
        /// </summary>
        private string OstatniaReszta = "0,00";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btPolacz;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkedwymaga;
        private System.Windows.Forms.TextBox txthaslo;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.TextBox txtlogin;
        private System.Windows.Forms.CheckBox checkssl;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btZapiszLic;
        public System.Windows.Forms.TextBox licencja;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btPodglad;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.LinkLabel liZaloguj;
        private System.Windows.Forms.Button btOtworz;
        private System.Windows.Forms.LinkLabel listaParagonow;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.LinkLabel liUkryjUstawienia;
        private System.Windows.Forms.LinkLabel liUkryjLicencje;
        private System.Windows.Forms.CheckBox chUkryj;
        private System.Windows.Forms.Button btOknoERP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgvtowaryR;
        private System.Windows.Forms.DataGridView dgvTowaryReceptura;
        private System.Windows.Forms.Label lbZakres;
        private System.Windows.Forms.NumericUpDown nrDni;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox faktury;
        private System.Windows.Forms.Button btKFS;
        private System.Windows.Forms.Button btFAF3;
        private System.Windows.Forms.GroupBox paragony;
        private System.Windows.Forms.LinkLabel listaFaktur;
        private System.Windows.Forms.Button btSzukaj;
        private System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.Button btParagon;
        private System.Windows.Forms.Button btDrukuj;
        public System.Windows.Forms.TextBox txtUser;
        public System.Windows.Forms.TextBox txtPassword;
        public System.Windows.Forms.TextBox txtbaza;
        public System.Windows.Forms.TextBox txtserver1;
        public System.Windows.Forms.CheckBox chAutoryzacjaWindows;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Button btMagazyn;
        private System.Windows.Forms.Button btZalogujPonownie;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textKOD;
        private System.Windows.Forms.Button btPopraw;
        private System.Windows.Forms.Button btDodajFV;
        public System.Windows.Forms.ComboBox cbTryb;
        private System.Windows.Forms.CheckBox chStacjaPaliw;
        public System.Windows.Forms.GroupBox grStacja;
        private System.Windows.Forms.CheckBox chONa;
        private System.Windows.Forms.CheckBox chON;
        private System.Windows.Forms.CheckBox ch98A;
        private System.Windows.Forms.CheckBox ch98;
        private System.Windows.Forms.CheckBox ch95A;
        private System.Windows.Forms.CheckBox ch95;
        private System.Windows.Forms.CheckBox chLPGa;
        private System.Windows.Forms.CheckBox chLPG;
        private System.Windows.Forms.CheckBox chObslugaDystrybutorow;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.ComboBox cbKarta;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.ComboBox cbPrzelew;
        public System.Windows.Forms.CheckBox chDrukujPoZapisie;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grMagIkasa;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.ComboBox cbKasa_inny;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.ComboBox cbMag_inny;
        private System.Windows.Forms.CheckBox chInneMagIkasa;
        private System.Windows.Forms.Label lbKasa;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.CheckBox chDokumenty;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textPrefix;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zmieńCzcionkęToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.TextBox stanowiska;
        private System.Windows.Forms.Label lbStanowiska;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label34;
        public System.Windows.Forms.TextBox textHasloKierownika;
        public System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox grZamowienia;
        private System.Windows.Forms.Button btZamowienie;
        private System.Windows.Forms.Button btEdycja;
        private System.Windows.Forms.CheckBox chZamowienia;
        private System.Windows.Forms.CheckBox chStoliki;
        private System.Windows.Forms.CheckBox chTylkoZamowienia;
        private System.Windows.Forms.CheckBox chPrzelewBlokada;
        private System.Windows.Forms.LinkLabel liTabelaZapisz;
        private System.Windows.Forms.LinkLabel liTabelaAutomat;
        private System.Windows.Forms.Label lbOstatni;
        private System.Windows.Forms.Button btKartyRabatowe;
        public System.Windows.Forms.ComboBox cbCena;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.ComboBox cbFiskalna;
        private System.Windows.Forms.Button btKierownik;
        private System.Windows.Forms.Button btRaporty;
        private System.Windows.Forms.CheckBox chStanySpeed;
        private System.Windows.Forms.CheckBox chStanySubiekt;
        private System.Windows.Forms.CheckBox chStanySubiektOdlozony;
        public System.Windows.Forms.Label label39;
        public System.Windows.Forms.ComboBox cbUruchom;
        public System.Windows.Forms.Label label40;
        public System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btWZv;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel liTwWczytaj;
        private System.Windows.Forms.TextBox textTowaryR;
        private System.Windows.Forms.LinkLabel liSkladnikDodaj;
        private System.Windows.Forms.LinkLabel liSkladnikPopraw;
        private System.Windows.Forms.LinkLabel liSkladnikUsun;
        private System.Windows.Forms.Button btRozlicz;
        private System.Windows.Forms.LinkLabel liTwWszystkie;
        private System.Windows.Forms.LinkLabel liUslugaDodaj;
        private System.Windows.Forms.LinkLabel liUslugaPopraw;
        public System.Windows.Forms.CheckBox chKlawiatura;
        private System.Windows.Forms.TextBox txtserwer;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label label42;
        public System.Windows.Forms.TextBox textHasloKierownikMaly;
        private System.Windows.Forms.NumericUpDown nrKierownikMalyRabat;
        private System.Windows.Forms.GroupBox grDetaliczne;
        private System.Windows.Forms.Button btZwrot;
        private System.Windows.Forms.Button btFSDetalicznaPA;
        private System.Windows.Forms.GroupBox grZwroty;
        private System.Windows.Forms.Button btZwrotNowy;
        private System.Windows.Forms.Button btFSDetaliczna;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.CheckBox chDetaliczne;
        private System.Windows.Forms.CheckBox chZwroty;
        private System.Windows.Forms.CheckBox chZwrotyKierownik;
        private System.Windows.Forms.CheckBox chDetaliczneKierownik;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.CheckBox chKontrahenci;
        public System.Windows.Forms.CheckBox chZzamowienia;
        private System.Windows.Forms.RichTextBox textZamowieniaAktualizuj;
        public System.Windows.Forms.CheckBox chInformatorSrednia;
        public System.Windows.Forms.ComboBox cbCecha;
        public System.Windows.Forms.Label label45;
        private System.Windows.Forms.LinkLabel liUkryjReceptury;
        public System.Windows.Forms.ComboBox cbTerminal;
        public System.Windows.Forms.Label label46;
        public System.Windows.Forms.Label label48;
        private System.Windows.Forms.NumericUpDown nrTerminalCzas;
        public System.Windows.Forms.Label label47;
        private System.Windows.Forms.LinkLabel liOknoKlienta;
        private System.Windows.Forms.CheckBox chSprawdzDostepPrzedZapisem;

        public Form1()
        {
            InitializeComponent();
        }

        #region ustawienia
        void RestoreApplication()
        {
        }

        /// <summary>
        /// A first call creates and shows the window and hands it to an open receipt window. Later
        /// calls, while the field is still set, only clear the existing window through czyscOkno,
        /// so repeated calls never open a second copy.
        /// </summary>
        public void pokazOknoKlienta()
        {
            if (wyswietlaczKlienta == null)
            {
                wyswietlaczKlienta = new oknoKlienta(this);
                wyswietlaczKlienta.Show();

                if (oknoParagonu != null)
                {
                    // Without this, a receipt window that was opened before the display would keep
                    // its earlier, possibly null, reference and would not update the new window.
                    oknoParagonu.aktualizujOknoKlienta(wyswietlaczKlienta);
                }
            }
            else
            {
                wyswietlaczKlienta.czyscOkno();
            }
        }

        /// <summary>
        /// Must run when the oknoKlienta window goes away, because pokazOknoKlienta builds a new
        /// window only while the field is null; otherwise the next call would try to clear a closed
        /// window.
        /// </summary>
        public void zamykanieOknaKlienta()
        {
            wyswietlaczKlienta = null;
            if (oknoParagonu != null)
            {
                // Passing null tells the receipt window to stop using the display that is being
                // closed.
                oknoParagonu.aktualizujOknoKlienta(null);
            }
        }

        /// <summary>
        /// Sizes the main controls from the current form size. Example for a 1024×768 form: grid
        /// 894×518, tabControl1 1002×724, tableLayoutPanel1 894×668, groupBox1 at y = 518 + 115 =
        /// 633 with width 874.
        /// </summary>
        void wielkosc()
        {
            int wi = this.Size.Width;
            int hi = this.Size.Height;

            dataGridView1.Width = wi - 130;
            dataGridView1.Height = hi - 250;

            tabControl1.Width = wi - 22;
            tabControl1.Height = hi - 44;
            tabControl1.Refresh();
            dataGridView1.Refresh();

            tableLayoutPanel1.Width = dataGridView1.Width;
            // The 150-pixel margin above the grid height leaves room for groupBox1, which sits 115
            // pixels below the grid's bottom edge.
            tableLayoutPanel1.Height = dataGridView1.Height + 150;
            groupBox1.Location = new Point(dataGridView1.Location.X, dataGridView1.Height + 115);
            groupBox1.Width = dataGridView1.Width - 20;
            // Columns["Uwagi"] and Columns["Netto"] return null when the grid has no such column,
            // and the following .Visible access then throws. The empty catch swallows that, but it
            // also skips any line after the failing one, so a missing Uwagi column leaves Netto
            // visible.
            try
            {
                dgvtowaryR.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvTowaryReceptura.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dataGridView1.RowHeadersVisible = false;
                dgvtowaryR.RowHeadersVisible = false;
                dgvTowaryReceptura.RowHeadersVisible = false;
                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.Columns["Uwagi"].Visible = false;
                dataGridView1.Columns["Netto"].Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Recalculates the layout first, then rereads the grid through tabela_odczyt, so the grid
        /// is refreshed on every size change, including minimize and restore.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            wielkosc();
            tabela_odczyt(dataGridView1);
        }


        /// <summary>
        /// Needs the controls from InitializeComponent. Each lookup opens the connection, fills a
        /// DataTable, closes the connection, and only then binds a combo box and applies the saved
        /// setting. Only the startup list, ceny, cechy and Fiskalna are wrapped in try, so any
        /// other database error leaves the method early with the later combos still unfilled.
        /// </summary>
        private void wczytaj()
        {
            #region uruchom

            try
            {

                // Columns are added without a type, so they are strings; the saved UruchomPo value
                // must therefore be a two-character string such as "02" to match an item.
                System.Data.DataTable dtId = new System.Data.DataTable();


                dtId.Columns.Add("id");
                dtId.Columns.Add("nazwa");
                dtId.Rows.Add(new object[] { "00", "Nic nie uruchamiaj" });
                dtId.Rows.Add(new object[] { "01", "Uruchom Paragon" });
                dtId.Rows.Add(new object[] { "02", "Uruchom Fakturę" });                    
                dtId.Rows.Add(new object[] { "03", "Uruchom Zamówienie" });
                cbUruchom.DataSource = dtId;
                cbUruchom.DisplayMember = "nazwa";
                cbUruchom.ValueMember = "id";
                // Sorting by the string id keeps the order "00" to "03", the same order in which
                // the rows were added.
                dtId.DefaultView.Sort = "id";
                cbUruchom.SelectedValue = "01";
                cbUruchom.SelectedValue = "00";
                // The saved choice is applied last and overrides the two assignments above; any
                // exception here is swallowed by the empty catch, so startup continues with
                // whatever selection the combo is left holding.
                cbUruchom.SelectedValue = program.Properties.Settings.Default.UruchomPo;
            }
            catch
            {
            }


            #endregion

            #region Baza magazyny
            // This block has no try: if the connection string is bad or the server cannot be
            // reached, Open throws out of wczytaj before any other combo box is filled.
            SqlConnection conn = new SqlConnection(ZrobTestConnString());
            conn.Open();
            // Each item shows the warehouse symbol and name joined by a space and is ordered by
            // that same text; mid is the value later compared with saved settings.
            string query = "SELECT mag_Id mid,mag_Symbol + ' '+mag_nazwa msy  FROM [sl_Magazyn]  order by mag_Symbol + ' '+mag_nazwa";
            SqlDataAdapter da = new SqlDataAdapter(query, conn);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conn.Close();
            cbMagazyn.DataSource = dt;
            cbMagazyn.DisplayMember = "msy";
            cbMagazyn.ValueMember = "mid";


            DataTable dtMag = new DataTable();
            // Filled into a second DataTable so that cbMagazyn and cbMag_inny do not share one
            // currency manager; bound to the same table, choosing a warehouse in one combo would
            // also move the other. The adapter opens and closes the closed connection on its own
            // for this Fill.
            da.Fill(dtMag);

            cbMag_inny.DataSource = dtMag;
            cbMag_inny.DisplayMember = "msy";
            cbMag_inny.ValueMember = "mid";

            #endregion

            #region platnosci
            conn.Open();
            // Payment forms with fp_Typ=1 feed cbKarta, and fp_Typ=0 below feeds cbPrzelew.
            string query3 = "select fp_Id,fp_Nazwa from sl_FormaPlatnosci where fp_Typ=1";
            SqlDataAdapter da3 = new SqlDataAdapter(query3, conn);
            DataTable dt3 = new DataTable();
            da3.Fill(dt3);
            conn.Close();

            //terminal

            string query2 = @"select id, nazwa from (
select -1 id, 'Brak' nazwa
union all
SELECT  Konfiguracje.uko_Id,Konfiguracje.uko_Nazwa
--,Urzadzenia.uur_Model,Konfiguracje.uko_Komputer,Sterowniki.ust_AboutCLSID,Urzadzenia.uur_Nazwa,Urzadzenia.uur_Operacje 
FROM uf_Konfiguracja AS Konfiguracje LEFT JOIN vwUrzadzenie AS Urzadzenia ON Konfiguracje.uko_IdUrzadzenie=Urzadzenia.uur_Id LEFT JOIN uf_Sterownik AS Sterowniki ON Urzadzenia.uur_IdSterownik=Sterowniki.ust_Id 
WHERE uko_Usunieta=0 AND ((ust_Id is NULL) OR (ust_Typ=32)) 
) as platnicze
--ORDER BY  Konfiguracje.uko_Id) 
order by id";
            SqlDataAdapter da2 = new SqlDataAdapter(query2, conn);
            DataTable dt2 = new DataTable();
            // The connection is closed at this point, so the adapter opens and closes it for this
            // Fill. The union always adds an id -1 row named Brak, so the fallback value below
            // always has a matching item.
            da2.Fill(dt2);
            try
            {
                cbTerminal.DataSource = dt2;
                cbTerminal.DisplayMember = "nazwa";
                cbTerminal.ValueMember = "id";
                // If setting the saved terminalId throws, the catch selects the Brak row.
                cbTerminal.SelectedValue = program.Properties.Settings.Default.terminalId;
            }
            catch
            {
                cbTerminal.SelectedValue = -1;
            }

            // Not wrapped in try: NumericUpDown throws ArgumentOutOfRangeException when the saved
            // terminalCzas lies outside the control's Minimum and Maximum.
            nrTerminalCzas.Value = program.Properties.Settings.Default.terminalCzas;
            //koniec obsługi terminala


            if (dt3.Rows.Count > 0)
            {
                cbKarta.DataSource = dt3;
                cbKarta.DisplayMember = "fp_Nazwa";
                cbKarta.ValueMember = "fp_Id";
            }
            else
            {
            }
            try
            {
                // On an unbound combo with an empty ValueMember, setting SelectedValue throws
                // InvalidOperationException, which leads to the "1:" message. The empty Text check
                // that follows also fires, so with no card rows both messages are shown; if rows
                // exist but none matches kartaID, only the "2:" message appears.
                cbKarta.SelectedValue = program.Properties.Settings.Default.kartaID;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("1: Wybierz Katrę płatniczą w ustawieniach");
            }
            if (cbKarta.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("2: Wybierz Katrę płatniczą w ustawieniach");
            }


            conn.Open();
            string query2p = "select fp_Id,fp_Nazwa from sl_FormaPlatnosci where fp_Typ=0";
            SqlDataAdapter da2p = new SqlDataAdapter(query2p, conn);
            DataTable dt2p = new DataTable();
            da2p.Fill(dt2p);
            conn.Close();
            if (dt2p.Rows.Count > 0)
            {
                cbPrzelew.DataSource = dt2p;
                cbPrzelew.DisplayMember = "fp_Nazwa";
                cbPrzelew.ValueMember = "fp_Id";
            }
            else
            {
                // With no fp_Typ=0 forms, the combo is disabled, but the saved-value assignment
                // and both message checks below still run.
                cbPrzelew.Enabled = false;
            }
            try
            {
                // Follows the same two-step check as cbKarta: "1:" when setting PrzelewID throws,
                // and "2:" when no item ends up selected.
                cbPrzelew.SelectedValue = program.Properties.Settings.Default.PrzelewID;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("1: Wybierz Domyślny termin płatności");
            }
            if (cbPrzelew.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("2: Wybierz Domyślny termin płatności");
            }
            #endregion

            #region cbKasa_inny
            conn.Open();
            // The alias is lowercase "nazwa", while DisplayMember below is written "Nazwa".
            string query3k = "select ks_Id,ks_Symbol+' '+ks_Nazwa nazwa from dks_Kasa";
            SqlDataAdapter da3k = new SqlDataAdapter(query3k, conn);
            DataTable dt3k = new DataTable();
            da3k.Fill(dt3k);
            conn.Close();

            // With no cash-register rows, cbKasa_inny stays unbound, and the unguarded
            // SelectedValue assignments below then run on it.
            if (dt3k.Rows.Count > 0)
            {
                cbKasa_inny.DataSource = dt3k;
                cbKasa_inny.DisplayMember = "Nazwa";
                cbKasa_inny.ValueMember = "ks_Id";
            }

            // This only ever checks the box; when the setting is false, the checkbox keeps
            // whatever state it already had.
            if (program.Properties.Settings.Default.inneMagIkasa == true)
            {
                chInneMagIkasa.Checked = true;
            }

            // Setting -1 first and then the saved ids means the final selection comes from
            // magazyn_inny and kasa_inna; nothing here catches an exception from these setters.
            cbMag_inny.SelectedValue = -1;
            cbKasa_inny.SelectedValue = -1;

            cbMag_inny.SelectedValue = program.Properties.Settings.Default.magazyn_inny;
            cbKasa_inny.SelectedValue = program.Properties.Settings.Default.kasa_inna;

            #endregion

            #region ceny

            try
            {
                conn.Open();
                // Returns one row for each of the ten price-level names that is not empty, pairing
                // the price column name tc_cenabruttoN (the value) with its name (the displayed
                // text). For example, if only twp_nazwaceny1 and twp_nazwaceny3 are filled, the
                // combo offers tc_cenabrutto1 and tc_cenabrutto3. There is no ORDER BY, so the
                // item order is not fixed.
                string query8 = "select 'tc_cenabrutto1' as pole, twp_nazwaceny1 as nazwa from tw_parametr where twp_id=1 and twp_nazwaceny1<>'' " +
                " union select 'tc_cenabrutto2', twp_nazwaceny2 from tw_parametr where twp_id=1  and twp_nazwaceny2<>'' " +
                " union select 'tc_cenabrutto3', twp_nazwaceny3 from tw_parametr where twp_id=1  and twp_nazwaceny3<>'' " +
                " union select 'tc_cenabrutto4', twp_nazwaceny4 from tw_parametr where twp_id=1  and twp_nazwaceny4<>'' " +
                " union select 'tc_cenabrutto5', twp_nazwaceny5 from tw_parametr where twp_id=1  and twp_nazwaceny5<>'' " +
                " union select 'tc_cenabrutto6', twp_nazwaceny6 from tw_parametr where twp_id=1  and twp_nazwaceny6<>'' " +
                " union select 'tc_cenabrutto7', twp_nazwaceny7 from tw_parametr where twp_id=1  and twp_nazwaceny7<>'' " +
                " union select 'tc_cenabrutto8', twp_nazwaceny8 from tw_parametr where twp_id=1  and twp_nazwaceny8<>'' " +
                " union select 'tc_cenabrutto9', twp_nazwaceny9 from tw_parametr where twp_id=1  and twp_nazwaceny9<>'' " +
                " union select 'tc_cenabrutto10', twp_nazwaceny10 from tw_parametr where twp_id=1  and twp_nazwaceny10<>'' ";
                SqlDataAdapter da8 = new SqlDataAdapter(query8, conn);
                DataTable dt8 = new DataTable();
                da8.Fill(dt8);
                cbCena.DataSource = dt8;
                cbCena.DisplayMember = "nazwa";
                cbCena.ValueMember = "pole";
                conn.Close();
                // The saved setting names a price column, not a number; when that column's price
                // name is empty, no row carries that value.
                cbCena.SelectedValue = program.Properties.Settings.Default.cena;
            }
            catch
            {
                // Closing a connection that is already closed is harmless, so this also covers
                // failures after the Close call above, such as in the SelectedValue assignment.
                conn.Close();
            }
            #endregion

            #region cechy
            try
            {
                conn.Open();
                // The -1 "all items" row begins with a space, so ordering by name normally puts it
                // at the top, ahead of the real features.
                string query8 = "select -1 id, ' (Wszystkie towary)' Nazwa union all select ctw_id,ctw_nazwa from sl_CechaTw order by nazwa ";
                SqlDataAdapter da8 = new SqlDataAdapter(query8, conn);
                DataTable dt8 = new DataTable();
                da8.Fill(dt8);
                cbCecha.DataSource = dt8;
                cbCecha.DisplayMember = "Nazwa";
                cbCecha.ValueMember = "id";
                conn.Close();
            // The inner try lets a bad saved cecha fall back to the all-items row without skipping
            // the rest of the block.
            try{ cbCecha.SelectedValue = program.Properties.Settings.Default.cecha;}catch{cbCecha.SelectedValue = -1;}
            }
            catch
            {
                conn.Close();
            }
            #endregion

            #region  Fiskalna

            try
            {
                conn.Open();
                // Lists only configurations that are not deleted and are registered for this
                // computer, each shown as name/computer, after a fixed -1 row for the default
                // printer.
                string query8 = "select -1 [uid],'Drukarka domyślna z SubiektaGT'[druk] union all SELECT [uko_Id] [uid],[uko_Nazwa]+'/'+[uko_Komputer] [druk] FROM [uf_Konfiguracja] where uko_usunieta<>1 and [uko_Komputer] = @komputer ";
                SqlDataAdapter da8 = new SqlDataAdapter(query8, conn);
                // Passed as a parameter rather than joined into the SQL text.
                da8.SelectCommand.Parameters.AddWithValue("@komputer", FiskalnaKomputerNazwa);
                DataTable dt8 = new DataTable();
                da8.Fill(dt8);
                cbFiskalna.DataSource = dt8;
                cbFiskalna.DisplayMember = "druk";
                cbFiskalna.ValueMember = "uid";
                conn.Close();
                try
                {
                    cbFiskalna.SelectedValue = program.Properties.Settings.Default.FiskalnaID;
                    // An empty Text means the saved FiskalnaID matched none of this computer's
                    // printers, for example after moving to another machine, so the default -1 row
                    // is selected instead.
                    if (cbFiskalna.Text == "")
                    {
                        cbFiskalna.SelectedValue = -1;
                    }
                }
                catch { cbFiskalna.SelectedValue =  -1; }
            }
            catch
            {
                conn.Close();
            }

            #endregion
        }



        #endregion

    }
}
