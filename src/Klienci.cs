/*
 * Shows a searchable list of customers with their main address and lets the user pick one. Each
 * search runs FillData, which queries SQL Server with the search box text and binds the result to
 * the grid. Picking a row by double-click or Enter copies its id, full text and symbol into the
 * public kh_ fields and closes the form, so the caller reads them once the form is closed. F2
 * opens the add-customer dialog and then searches for the new customer's symbol.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class Klienci : Form
    {
        /// <summary>
        /// Stays "-1" (and the other two stay empty) if the form is closed without picking a row,
        /// so callers can detect a cancelled choice.
        /// </summary>
        public string kh_id = "-1";
        public string kh_nazwa = "";
        public string kh_symbol = "";

        private System.ComponentModel.IContainer components = null;

        public Klienci()
        {
            InitializeComponent();
        }

        private void Klienci_Load(object sender, EventArgs e)
        {
            // Centers the form horizontally on the primary screen and places it 50 pixels from the
            // top.
            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 50);
            FillData();
            textSzukaj.Select();
        }

        public void FillData()
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Properties.Settings.Default.polacz);
            string k = null;
            // Only when the setting is on, the query is limited to customers whose kh_IdOpiekun
            // equals the configured operator id.
            if (Properties.Settings.Default.kontrahenciOperatora) k = " and kh_IdOpiekun = " + Properties.Settings.Default.OperatorGT_ID + "  ";

            DataSet dt = new DataSet();
            try
            {
                // The search text matches anywhere in symbol, full name, NIP, NIP with dashes
                // removed, and employee position, so "1234567890" finds a NIP stored as
                // "123-456-78-90". Customers with kh_zablokowany = 1 are excluded, and only
                // address type 1 is joined.
                String q = "select distinct kh_id, kh_symbol Symbol,adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna],adr_NIP NIP,adr_Telefon+ CHAR(13)+CHAR(10) +kh_EMail [Tel. / email] " +
                    " from kh__kontrahent inner join adr__Ewid on adr_IdObiektu=kh_id " +
                    "  left join kh_Pracownik on pk_IdKh=kh_Id " +
                    " where kh_zablokowany<>1 " + k + " and adr_TypAdresu=1 and kh_symbol not like '********************' and kh_symbol+adr_NazwaPelna+adr_nip+REPLACE(adr_nip,'-','')+ case when pk_Stanowisko is null then '' else pk_stanowisko end " +
                    " like '%' + @szukaj + '%' " +
                    " order by adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon  ";

                conn.Open();
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(q, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.ToString().Trim());
                adapter.Fill(dt);
                conn.Close();
                // Column indexes below follow the SELECT order: 0 kh_id (hidden), 1 Symbol, 2
                // Nazwa Pełna, 3 NIP, 4 Tel. / email.
                dataGridView1.DataSource = dt.Tables[0];
                // The name column holds three lines joined with CR LF, so wrapping plus row
                // autosizing is needed to show them all.
                dataGridView1.Columns[2].Width = 450;
                dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                dataGridView1.Columns[1].Width = 150;
                dataGridView1.Columns[3].Width = 80;
                dataGridView1.Columns[4].Width = 100;
                dataGridView1.Columns[0].Visible = false;

                dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.RowHeadersVisible = false;
                dataGridView1.ClearSelection();
                dataGridView1.CurrentCell = null;
            }
            catch (Exception e)
            {
                conn.Close();
                MessageBox.Show("fill  " + e.ToString());
            }
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            FillData();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked, which is not a choice.
            if (e.RowIndex < 0) return;

            kh_id = dataGridView1.Rows[e.RowIndex].Cells["kh_id"].Value.ToString();
            // This is the whole multi-line cell, so kh_nazwa includes address and phone, not just
            // the name.
            kh_nazwa = dataGridView1.Rows[e.RowIndex].Cells["nazwa pełna"].Value.ToString();
            kh_symbol = dataGridView1.Rows[e.RowIndex].Cells["symbol"].Value.ToString();
            this.Close();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.LinkLabel liInformator;
        private System.Windows.Forms.LinkLabel liKlientPopraw;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel liDodajKlient;
        public System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.Button btSzukaj;

        private void liDodajKlient_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            klientAdd k = new klientAdd();
            // The search text, with dashes and spaces removed, pre-fills the NIP box only if it
            // parses as a 64-bit integer of 10 digits. "123-456-78-90" gives 1234567890
            // (accepted). A leading zero is lost, so "0123456789" becomes 9 digits and is not
            // used. Non-numeric text throws and is ignored.
            try { if ((Convert.ToInt64(textSzukaj.Text.ToString().Trim().Replace("-", "").Replace(" ", ""))).ToString().Length == 10) { k.textNIP.Text = (Convert.ToInt64(textSzukaj.Text.ToString().Trim().Replace("-", "").Replace(" ", ""))).ToString(); } }   //NIP
            catch { }
            k.ShowDialog();
            // Setting the text also raises TextChanged, which searches again.
            textSzukaj.Text = k.textSymbol.Text.Trim();
            btSzukaj_Click(null, null);
        }

        private void textSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.ToString() == "Return" || e.KeyData.ToString() == "Space") FillData();

            // Down arrow moves focus into the grid with the first row selected.
            if (e.KeyData.ToString() == "Down")
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    try
                    {
                        dataGridView1.ClearSelection();
                        dataGridView1.CurrentCell = null;
                        dataGridView1.Select();
                        dataGridView1.Rows[0].Selected = true;
                        dataGridView1.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
                        dataGridView1.RowsDefaultCellStyle.SelectionBackColor = Color.LightBlue;
                    }
                    catch { }
                }
            }

        }

        private void Klienci_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form before the
            // focused control.
            if (e.KeyData.ToString() == "F2") liDodajKlient_LinkClicked(null, null);
            if (e.KeyData.ToString() == "Escape") this.Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.dataGridView1.CurrentRow == null) return;
                // Reuses the double-click handler for the current row. Handled stops the grid from
                // moving to the next row on Enter.
                DataGridViewCellEventArgs e1 = new DataGridViewCellEventArgs(this.dataGridView1.Columns["kh_id"].Index, this.dataGridView1.CurrentRow.Index);
                dataGridView1_CellDoubleClick(sender, e1);
                e.Handled = true;
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            // A length is never negative, so every text change, including clearing the box, reruns
            // the query.
            if (textSzukaj.Text.Trim().Length > -1) btSzukaj_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the grid, search box, link and form events used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.liInformator = new System.Windows.Forms.LinkLabel();
            this.liKlientPopraw = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.liDodajKlient = new System.Windows.Forms.LinkLabel();
            this.textSzukaj = new System.Windows.Forms.TextBox();
            this.btSzukaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Location = new System.Drawing.Point(15, 56);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(805, 406);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // liInformator
            // 
            this.liInformator.AutoSize = true;
            this.liInformator.Location = new System.Drawing.Point(187, 9);
            this.liInformator.Name = "liInformator";
            this.liInformator.Size = new System.Drawing.Size(54, 13);
            this.liInformator.TabIndex = 22;
            this.liInformator.TabStop = true;
            this.liInformator.Text = "Informator";
            this.liInformator.Visible = false;
            // 
            // liKlientPopraw
            // 
            this.liKlientPopraw.AutoSize = true;
            this.liKlientPopraw.Location = new System.Drawing.Point(103, 9);
            this.liKlientPopraw.Name = "liKlientPopraw";
            this.liKlientPopraw.Size = new System.Drawing.Size(78, 13);
            this.liKlientPopraw.TabIndex = 21;
            this.liKlientPopraw.TabStop = true;
            this.liKlientPopraw.Text = "Popraw Klienta";
            this.liKlientPopraw.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Szukaj:";
            // 
            // liDodajKlient
            // 
            this.liDodajKlient.AutoSize = true;
            this.liDodajKlient.Location = new System.Drawing.Point(12, 9);
            this.liDodajKlient.Name = "liDodajKlient";
            this.liDodajKlient.Size = new System.Drawing.Size(91, 13);
            this.liDodajKlient.TabIndex = 19;
            this.liDodajKlient.TabStop = true;
            this.liDodajKlient.Text = "Dodaj Klienta (F2)";
            this.liDodajKlient.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liDodajKlient_LinkClicked);
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(60, 29);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(321, 20);
            this.textSzukaj.TabIndex = 18;
            this.textSzukaj.TextChanged += new System.EventHandler(this.textSzukaj_TextChanged);
            this.textSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSzukaj_KeyDown);
            // 
            // btSzukaj
            // 
            this.btSzukaj.AutoSize = true;
            this.btSzukaj.Location = new System.Drawing.Point(387, 27);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(195, 23);
            this.btSzukaj.TabIndex = 23;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.UseVisualStyleBackColor = true;
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            // 
            // Klienci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 470);
            this.Controls.Add(this.btSzukaj);
            this.Controls.Add(this.liInformator);
            this.Controls.Add(this.liKlientPopraw);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.liDodajKlient);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.dataGridView1);
            this.KeyPreview = true;
            this.Name = "Klienci";
            this.ShowInTaskbar = false;
            this.Text = "Klienci";
            this.Load += new System.EventHandler(this.Klienci_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Klienci_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
