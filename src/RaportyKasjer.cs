/*
 * Shows a cash report for a date range and lets the cashier open the drawer, add cash documents
 * and print. Choosing the report and pressing btWylicz fills two SQL templates, kept in hidden
 * rich text boxes, with the dates, a cash-desk filter and magazyn. It runs them over polacz with
 * kasa as @kasa, binding the entry rows to dataGridView1 and the totals to dataGridView2. btDrukuj
 * renders both grids as HTML in the hidden webBrowser1, whose load event opens print preview. The
 * drawer, KP and KW buttons each open a new Subiekt session from application settings, keep it in
 * sgt and try to end it before returning.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using InsERT;
using System.Data.SqlClient;

namespace program
{
    public class RaportyKasjer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the session from the latest Uruchom call. If Uruchom itself throws, this still
        /// refers to an earlier session or is null, which is why each catch calls Zakoncz inside
        /// its own empty try.
        /// </summary>
        Subiekt sgt;
        InsERT.GT gt;
        /// <summary>
        /// Connection string for both report queries. Nothing in this class assigns it, so whoever
        /// opens the form must set it, along with kasa and magazyn, before btWylicz is pressed.
        /// </summary>
        public string polacz = "";
        public string kasa = "";
        /// <summary>
        /// Inserted as {3} into the totals template only; the entry template has no fourth slot.
        /// </summary>
        public string magazyn = "";
        public DataGridView dataGridView1;
        private ComboBox cbZestawienie;
        private Label label26;
        private Label label25;
        private DateTimePicker datedoZK;
        private DateTimePicker dateodZK;
        private Button btWylicz;
        private RichTextBox a00Suma;
        private TextBox textBlad;
        private Label lbRekordow;
        private RichTextBox a00;
        public DataGridView dataGridView2;
        private Button btSzuflada;
        private Button btKP;
        private Button btKW;
        private Button btTransfer;
        private Button btDrukuj;
        private WebBrowser webBrowser1;
        private System.ComponentModel.IContainer components = null;


        public RaportyKasjer()
        {
            InitializeComponent();
        }

        private void RaportyKasjer_Load(object sender, System.EventArgs e)
        {
            // Centres the form across the primary screen's width and places it 50 pixels from the
            // top; with a screen 1920 wide and a form 1020 wide, X is (1920 - 1020) / 2 = 450.
            this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 50);
            try
            {
                DataTable rap = new DataTable();
                rap.Columns.Add("id");
                rap.Columns.Add("nazwa");
                // The ",0" row is the placeholder that btWylicz rejects with a message, and "00"
                // is the only id that handler builds queries for.
                rap.Rows.Add(",0", "Wybierz zestawienie");
                rap.Rows.Add("00", "Raport kasowy");
                cbZestawienie.DataSource = rap;
                cbZestawienie.DisplayMember = "nazwa";
                cbZestawienie.ValueMember = "id";
                rap.DefaultView.Sort = "id";
                cbZestawienie.SelectedValue = "00";
                cbZestawienie.SelectedValue = ",0";
            }
            catch
            {

            }
        }

        private void btWylicz_Click(object sender, EventArgs e)
        {
            // Collects the SQL text that is run, so the catch block can show it in textBlad.
            string sql = "";
            try
            {
                if (cbZestawienie.SelectedValue.ToString() == ",0")
                {
                    MessageBox.Show("Wybierz zestawienie");
                    return;
                }
                string sqlr = "";
                string sqld = "";


                // For any id other than "00", both strings stay empty, neither query runs, and the
                // grids keep whatever they showed before.
                if (cbZestawienie.SelectedValue.ToString() == "00")
                {
                    string sqIdKasy = " and nzf_IdKasy=@kasa";
                    // The hidden a00 box holds the entry query as a format template. {0} and {1}
                    // are the from and to dates, {2} is the cash-desk filter. The dates are written
                    // as yyyyMMdd, which SQL Server reads the same whatever the regional settings.
                    sqld = string.Format(a00.Text.ToString(), dateodZK.Value.ToString("yyyyMMdd"), datedoZK.Value.ToString("yyyyMMdd"), sqIdKasy);
                    // The totals template filters on the gg alias rather than nzf_IdKasy, but it
                    // is bound to the same @kasa value.
                    string sqIdKasySuma = " and gg.ks_id=@kasa";
                    sqlr = string.Format(a00Suma.Text.ToString(), dateodZK.Value.ToString("yyyyMMdd"), datedoZK.Value.ToString("yyyyMMdd"), sqIdKasySuma, magazyn);
                }
                if (sqld != "")
                {
                    using (SqlConnection cn = new SqlConnection(polacz))
                    {
                        cn.Open();

                        using (SqlDataAdapter dap = new SqlDataAdapter(sqld, cn))
                        {
                            sql = sqld;
                            DataTable dd = new DataTable();

                            // Zero removes the command timeout, so a long date range waits for the
                            // server instead of failing after the default 30 seconds.
                            dap.SelectCommand.CommandTimeout = 0;
                            dap.SelectCommand.Parameters.AddWithValue("@kasa", kasa);
                            dap.Fill(dd);
                            cn.Close();
                            dataGridView1.DataSource = dd;
                            // AllowUserToAddRows is off, so Rows.Count equals the number of rows
                            // returned, with no trailing empty row.
                            lbRekordow.Text = "Rekordów: " + dataGridView1.Rows.Count.ToString();
                        }
                    }
                }
                if (sqlr != "")
                {
                    using (SqlConnection cn = new SqlConnection(polacz))
                    {
                        cn.Open();

                        using (SqlDataAdapter dap = new SqlDataAdapter(sqlr, cn))
                        {
                            // Appends the totals SQL after a blank line, so the error box can show
                            // both queries if the second one fails.
                            sql = sql + "\r\n\r\n" + sqlr;
                            DataTable dd = new DataTable();

                            dap.SelectCommand.CommandTimeout = 0;
                            dap.SelectCommand.Parameters.AddWithValue("@kasa", kasa);
                            dap.Fill(dd);
                            cn.Close();
                            dataGridView2.DataSource = dd;
                        }
                    }
                }
                // These column names must match the aliases in the resource templates. A missing
                // name makes these style lines throw after both grids are filled, which sends
                // control to the catch.
                if (cbZestawienie.SelectedValue.ToString() == "00")
                {
                    dataGridView1.Columns["wpłata"].DefaultCellStyle.Format = "n2";
                    dataGridView1.Columns["wypłata"].DefaultCellStyle.Format = "n2";
                    dataGridView1.Columns["wpłata"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dataGridView1.Columns["wypłata"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;


                    dataGridView2.Columns["Stan Pocz."].DefaultCellStyle.Format = "n2";
                    dataGridView2.Columns["Stan Pocz."].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dataGridView2.Columns["Wpłata"].DefaultCellStyle.Format = "n2";
                    dataGridView2.Columns["Wpłata"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dataGridView2.Columns["Wypłata"].DefaultCellStyle.Format = "n2";
                    dataGridView2.Columns["Wypłata"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dataGridView2.Columns["Stan"].DefaultCellStyle.Format = "n2";
                    dataGridView2.Columns["Stan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                }
            }
            catch
            {
                // Each failure appends to the text already there, so repeated failures pile up in
                // the box below its fixed heading.
                textBlad.Text = textBlad.Text + "\r\n\r\n" + sql;
                textBlad.Visible = true;

            }




        }

        /// <summary>
        /// Opens a session using the settings-based connection shared with the KP and KW handlers.
        /// It sends Ctrl+F5 to the shown window and then ends the session.
        /// </summary>
        private void btSzuflada_Click(object sender, EventArgs e)
        {
            try
            {
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = program.Properties.Settings.Default.serwer;
                gt.Baza = program.Properties.Settings.Default.baza;
                // When logowanie is true, Windows authentication is used and the stored login and
                // password are not set. Operator credentials are set in both cases.
                if (program.Properties.Settings.Default.logowanie)
                {
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = program.Properties.Settings.Default.login;
                    gt.UzytkownikHaslo = program.Properties.Settings.Default.haslo;
                }
                gt.Operator = program.Properties.Settings.Default.OperatorGT;
                gt.OperatorHaslo = program.Properties.Settings.Default.HasloGT;
                sgt = (Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = true;
                // SendKeys goes to whichever window has focus at that moment, so the Subiekt window
                // is shown above to take the shortcut, and SendWait lets it be handled before
                // Zakoncz runs.
                System.Windows.Forms.SendKeys.SendWait("^{F5}");
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                // A second failure in Zakoncz is swallowed so the user still sees the original
                // exception message.
                try
                {
                    sgt.Zakoncz();
                }
                catch
                {
                }
                MessageBox.Show(ex.Message);
            }

        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            DataGridtoHTML(dataGridView1, dataGridView2);
        }

        /// <summary>
        /// Builds a page with two bordered tables, one per grid, assigns it to webBrowser1 and
        /// returns the same builder. Each header cell's WIDTH is the column's current pixel width.
        /// Because both grids use Fill mode, these widths follow the form's size at the time of
        /// printing.
        /// </summary>
        StringBuilder DataGridtoHTML(DataGridView dg1, DataGridView dg2)
        {
            StringBuilder ht = new StringBuilder();
            ht.AppendLine("<html><body>");
            ht.AppendLine("<center><table border='1' cellpadding='0' cellspacing='0'><tr>");

            for (int c = 0; c < dg1.Columns.Count; c++)
            {
                ht.AppendLine("<td WIDTH=" + dg1.Columns[c].Width + " align='LEFT' valign='middle'>" + dg1.Columns[c].HeaderText + "</td>");

            }
            ht.AppendLine("<tr>");
            for (int r = 0; r < dg1.Rows.Count; r++)
            {
                ht.AppendLine("<tr>");
                foreach (DataGridViewCell dgc in dg1.Rows[r].Cells)
                {
                    string td = dgc.FormattedValue.ToString();
                    // Empty cells print as "-" so the bordered table shows a mark rather than a
                    // blank cell.
                    if (td == "")
                    {
                        td = "-";
                    }
                    try
                    {
                        // Alignment is chosen by whether the cell's formatted text parses as a
                        // decimal in the current culture. A plain 150 parses and goes right, while
                        // a name throws and goes left. The parse uses the original text, not td,
                        // so an empty cell fails and is left-aligned.
                        decimal.Parse(dgc.FormattedValue.ToString());
                        ht.AppendLine("<td align='RIGHT' valign='middle'>" + td + "</td>");
                    }
                    catch
                    {
                        ht.AppendLine("<td align='LEFT' valign='middle'>" + td + "</td>");
                    }

                }
                ht.AppendLine("</tr>");
            }
            ht.AppendLine("</table></center>");
            ht.AppendLine("<center><table border='1' cellpadding='0' cellspacing='0'><tr>");

            for (int c = 0; c < dg2.Columns.Count; c++)
            {
                // Headers of the totals table are centred, while the entry table's headers are
                // left-aligned.
                ht.AppendLine("<td WIDTH=" + dg2.Columns[c].Width + " align='center' valign='middle'>" + dg2.Columns[c].HeaderText + "</td>");

            }
            ht.AppendLine("<tr>");
            for (int r = 0; r < dg2.Rows.Count; r++)
            {
                ht.AppendLine("<tr>");
                foreach (DataGridViewCell dgc in dg2.Rows[r].Cells)
                {
                    string td = dgc.FormattedValue.ToString();
                    if (td == "")
                    {
                        td = "-";
                    }
                    try
                    {
                        decimal.Parse(dgc.FormattedValue.ToString());
                        ht.AppendLine("<td align='RIGHT' valign='middle'>" + td + "</td>");
                    }
                    catch
                    {
                        ht.AppendLine("<td align='LEFT' valign='middle'>" + td + "</td>");
                    }

                }
                ht.AppendLine("</tr>");
            }


            ht.AppendLine("</table></center>");

            ht.AppendLine("</body></html>");

            // Assigning DocumentText starts an asynchronous load. The preview is opened from
            // DocumentCompleted because the page is not ready when this line returns.
            webBrowser1.DocumentText = ht.ToString();
            return ht;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs once per finished load, so each Drukuj press rebuilds the page and opens one
            // preview.
            webBrowser1.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Creates a KP cash document in a hidden session and displays it, then ends the session.
        /// Setup errors and launch or document errors are reported separately.
        /// </summary>
        private void btKP_Click(object sender, EventArgs e)
        {
            try
            {
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = program.Properties.Settings.Default.serwer;
                gt.Baza = program.Properties.Settings.Default.baza;
                if (program.Properties.Settings.Default.logowanie)
                {
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = program.Properties.Settings.Default.login;
                    gt.UzytkownikHaslo = program.Properties.Settings.Default.haslo;
                }
                gt.Operator = program.Properties.Settings.Default.OperatorGT;
                gt.OperatorHaslo = program.Properties.Settings.Default.HasloGT;
            }
            catch (Exception ex)
            {
                // Setting up the connection object has its own guard. The launch and document
                // calls below have theirs, which ends the session.
                this.Visible = true;
                // The "e21: " prefix marks a failure while configuring the connection, whereas
                // errors from launching or from the document are shown unprefixed.
                MessageBox.Show("e21: " + ex.Message);
                return;
            }
            try
            {
                sgt = (Subiekt)gt.Uruchom(2, 4);
                // The main window stays hidden, so only the document opened by Wyswietl is
                // presented to the user.
                sgt.Okno.Widoczne = false;

                // The cash desk comes from the Kasa_ID setting, not from the kasa field the report
                // filters on, so the two can differ.
                FinDokument dok = sgt.FinManager.DodajDokumentKasowy(InsERT.DokFinTypEnum.gtaDokFinTypKP, program.Properties.Settings.Default.Kasa_ID);
                dok.Wyswietl(false);
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                try { sgt.Zakoncz(); } catch { }
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same sequence as btKP_Click, except that the document type is KW instead of KP.
        /// </summary>
        private void btKW_Click(object sender, EventArgs e)
        {
            try
            {
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = program.Properties.Settings.Default.serwer;
                gt.Baza = program.Properties.Settings.Default.baza;
                if (program.Properties.Settings.Default.logowanie)
                {
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = program.Properties.Settings.Default.login;
                    gt.UzytkownikHaslo = program.Properties.Settings.Default.haslo;
                }
                gt.Operator = program.Properties.Settings.Default.OperatorGT;
                gt.OperatorHaslo = program.Properties.Settings.Default.HasloGT;
            }
            catch (Exception ex)
            {
                this.Visible = true;
                MessageBox.Show("e21: " + ex.Message);
                return;
            }
            try
            {
                sgt = (Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;

                FinDokument dok = sgt.FinManager.DodajDokumentKasowy(InsERT.DokFinTypEnum.gtaDokFinTypKW, program.Properties.Settings.Default.Kasa_ID);
                dok.Wyswietl(false);
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                try { sgt.Zakoncz(); } catch { }
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Disposes the component container when called from Dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the click, load and DocumentCompleted
        /// handlers. The a00 and a00Suma boxes are hidden and load their text, the SQL templates
        /// used by btWylicz, from the form's resources. textBlad, webBrowser1 and btTransfer start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaportyKasjer));
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cbZestawienie = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.datedoZK = new System.Windows.Forms.DateTimePicker();
            this.dateodZK = new System.Windows.Forms.DateTimePicker();
            this.btWylicz = new System.Windows.Forms.Button();
            this.a00Suma = new System.Windows.Forms.RichTextBox();
            this.textBlad = new System.Windows.Forms.TextBox();
            this.lbRekordow = new System.Windows.Forms.Label();
            this.a00 = new System.Windows.Forms.RichTextBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.btSzuflada = new System.Windows.Forms.Button();
            this.btKP = new System.Windows.Forms.Button();
            this.btKW = new System.Windows.Forms.Button();
            this.btTransfer = new System.Windows.Forms.Button();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 57);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = System.Drawing.Color.White;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = cellStyle;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(980, 374);
            this.dataGridView1.TabIndex = 4;
            // 
            // cbZestawienie
            // 
            this.cbZestawienie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZestawienie.FormattingEnabled = true;
            this.cbZestawienie.Location = new System.Drawing.Point(15, 2);
            this.cbZestawienie.Name = "cbZestawienie";
            this.cbZestawienie.Size = new System.Drawing.Size(281, 21);
            this.cbZestawienie.TabIndex = 45;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(450, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(22, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "do:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(302, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Zakres od:";
            // 
            // datedoZK
            // 
            this.datedoZK.CustomFormat = "";
            this.datedoZK.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datedoZK.Location = new System.Drawing.Point(478, 2);
            this.datedoZK.Name = "datedoZK";
            this.datedoZK.Size = new System.Drawing.Size(78, 20);
            this.datedoZK.TabIndex = 1;
            // 
            // dateodZK
            // 
            this.dateodZK.CustomFormat = "";
            this.dateodZK.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateodZK.Location = new System.Drawing.Point(366, 2);
            this.dateodZK.Name = "dateodZK";
            this.dateodZK.Size = new System.Drawing.Size(78, 20);
            this.dateodZK.TabIndex = 0;
            // 
            // btWylicz
            // 
            this.btWylicz.Location = new System.Drawing.Point(864, 2);
            this.btWylicz.Name = "btWylicz";
            this.btWylicz.Size = new System.Drawing.Size(54, 41);
            this.btWylicz.TabIndex = 47;
            this.btWylicz.Text = "Wylicz";
            this.btWylicz.UseVisualStyleBackColor = true;
            this.btWylicz.Click += new System.EventHandler(this.btWylicz_Click);
            // 
            // a00Suma
            // 
            this.a00Suma.Location = new System.Drawing.Point(119, 80);
            this.a00Suma.Name = "a00Suma";
            this.a00Suma.Size = new System.Drawing.Size(101, 57);
            this.a00Suma.TabIndex = 48;
            this.a00Suma.Text = resources.GetString("a00Suma.Text");
            this.a00Suma.Visible = false;
            // 
            // textBlad
            // 
            this.textBlad.Location = new System.Drawing.Point(218, 66);
            this.textBlad.Multiline = true;
            this.textBlad.Name = "textBlad";
            this.textBlad.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBlad.Size = new System.Drawing.Size(579, 254);
            this.textBlad.TabIndex = 49;
            this.textBlad.Text = "Bład 287: skopiuj i wyślij na serwis@pomoc.example\r\n--------------------------------------------------------\r\n";
            this.textBlad.Visible = false;
            // 
            // lbRekordow
            // 
            this.lbRekordow.AutoSize = true;
            this.lbRekordow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbRekordow.Location = new System.Drawing.Point(12, 38);
            this.lbRekordow.Name = "lbRekordow";
            this.lbRekordow.Size = new System.Drawing.Size(76, 16);
            this.lbRekordow.TabIndex = 50;
            this.lbRekordow.Text = "Rekordów: ";
            // 
            // a00
            // 
            this.a00.Location = new System.Drawing.Point(12, 80);
            this.a00.Name = "a00";
            this.a00.Size = new System.Drawing.Size(101, 57);
            this.a00.TabIndex = 51;
            this.a00.Text = resources.GetString("a00.Text");
            this.a00.Visible = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(12, 437);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            cellStyle2.BackColor = System.Drawing.Color.White;
            cellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle2.ForeColor = System.Drawing.Color.Black;
            cellStyle2.SelectionBackColor = System.Drawing.Color.White;
            cellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView2.RowsDefaultCellStyle = cellStyle2;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(980, 85);
            this.dataGridView2.TabIndex = 52;
            // 
            // btSzuflada
            // 
            this.btSzuflada.Location = new System.Drawing.Point(938, 2);
            this.btSzuflada.Name = "btSzuflada";
            this.btSzuflada.Size = new System.Drawing.Size(54, 41);
            this.btSzuflada.TabIndex = 53;
            this.btSzuflada.Text = "Otwórz szufladę";
            this.btSzuflada.UseVisualStyleBackColor = true;
            this.btSzuflada.Click += new System.EventHandler(this.btSzuflada_Click);
            // 
            // btKP
            // 
            this.btKP.Location = new System.Drawing.Point(12, 530);
            this.btKP.Name = "btKP";
            this.btKP.Size = new System.Drawing.Size(54, 41);
            this.btKP.TabIndex = 54;
            this.btKP.Text = "Dodaj KP";
            this.btKP.UseVisualStyleBackColor = true;
            this.btKP.Click += new System.EventHandler(this.btKP_Click);
            // 
            // btKW
            // 
            this.btKW.Location = new System.Drawing.Point(72, 530);
            this.btKW.Name = "btKW";
            this.btKW.Size = new System.Drawing.Size(54, 41);
            this.btKW.TabIndex = 55;
            this.btKW.Text = "Dodaj KW";
            this.btKW.UseVisualStyleBackColor = true;
            this.btKW.Click += new System.EventHandler(this.btKW_Click);
            // 
            // btTransfer
            // 
            this.btTransfer.Location = new System.Drawing.Point(132, 530);
            this.btTransfer.Name = "btTransfer";
            this.btTransfer.Size = new System.Drawing.Size(54, 41);
            this.btTransfer.TabIndex = 56;
            this.btTransfer.Text = "Dodaj Transfer";
            this.btTransfer.UseVisualStyleBackColor = true;
            this.btTransfer.Visible = false;
            // 
            // btDrukuj
            // 
            this.btDrukuj.Location = new System.Drawing.Point(938, 530);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(54, 41);
            this.btDrukuj.TabIndex = 57;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(34, 143);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(924, 250);
            this.webBrowser1.TabIndex = 58;
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // RaportyKasjer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 583);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btDrukuj);
            this.Controls.Add(this.btTransfer);
            this.Controls.Add(this.btKW);
            this.Controls.Add(this.btKP);
            this.Controls.Add(this.btSzuflada);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.a00Suma);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.a00);
            this.Controls.Add(this.datedoZK);
            this.Controls.Add(this.dateodZK);
            this.Controls.Add(this.textBlad);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.lbRekordow);
            this.Controls.Add(this.btWylicz);
            this.Controls.Add(this.cbZestawienie);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RaportyKasjer";
            this.Text = "Raporty Kasjer";
            this.Load += new System.EventHandler(this.RaportyKasjer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
