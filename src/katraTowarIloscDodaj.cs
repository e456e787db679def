/*
 * Lets the user pick a stock good as a recipe ingredient and saves its quantity into
 * nex_speed_receptury. On load the form runs FillData, which searches goods by symbol or name into
 * the grid. Clicking a row stores the good's id in idtwSkladnik and fills the read-only fields.
 * Zapisz then either updates row idReceptura (when poprawiam is true) or inserts a new row under
 * idtwReceptura, and closes the form only on success. The caller must set polacz and the matching
 * id fields before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class katraTowarIloscDodaj : Form
    {
        public string typ = "";
        /// <summary>
        /// Goods id of the recipe that owns a new row; it is parsed with Convert.ToInt32 only on
        /// insert, so it must hold numeric text when poprawiam is false.
        /// </summary>
        public string idtwReceptura = "";
        /// <summary>
        /// rec_id of the row being changed; it is parsed only when poprawiam is true.
        /// </summary>
        public string idReceptura = "";
        /// <summary>
        /// Stays empty until a row of goods is picked (or the caller sets it when changing a row);
        /// Zapisz refuses to save without it.
        /// </summary>
        public string idtwSkladnik = "";
        /// <summary>
        /// Connection string shared by FillData and btZapisz_Click; Load queries at once, so it
        /// must be set before the form is shown.
        /// </summary>
        public string polacz = "";
        /// <summary>
        /// True switches Zapisz from insert to update.
        /// </summary>
        public bool poprawiam = false;

        private System.ComponentModel.IContainer components = null;

        public katraTowarIloscDodaj()
        {
            InitializeComponent();
        }

        private void katraTowarIloscDodaj_Load(object sender, EventArgs e)
        {
            // Centres the form horizontally on the primary screen, 50 px from the top;
            // StartPosition is Manual so this position is kept. A 1920-wide screen and a 700-wide
            // form give x = 610.
            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 50);
            FillData();
            textSzukaj.Select();
        }

        /// <summary>
        /// An empty search text builds the pattern '%%', which lists every non-service good.
        /// </summary>
        public void FillData()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(polacz))
                {
                    // Services (tw_Rodzaj 2) are left out: an ingredient is a good from stock.
                    string q = "select tw_Id, tw_Symbol Symbol, tw_Nazwa Nazwa, tw_Opis Opis, tw_JednMiary JM, isnull(tc_CenaNetto0,0) [Cena kartotekowa] " +
                        " from tw__Towar left join tw_Cena on tw_Id=tc_IdTowar " +
                        " where tw_Rodzaj<>2 and (tw_Symbol like '%' + @szukaj + '%' or tw_Nazwa like '%' + @szukaj + '%') " +
                        " order by tw_Symbol";
                    conn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(q, conn);
                    // The search text goes in as a parameter and is never spliced into the SQL
                    // string; it is trimmed first.
                    adapter.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.Trim());
                    DataSet dt = new DataSet();
                    adapter.Fill(dt);
                    // The grid gets a new table on every search, so the column settings below are
                    // applied again each time.
                    dataGridView1.DataSource = dt.Tables[0];
                    dataGridView1.Columns["tw_Id"].Visible = false;
                    dataGridView1.Columns["Nazwa"].Width = 250;
                    dataGridView1.Columns["Cena kartotekowa"].DefaultCellStyle.Format = "n2";
                    dataGridView1.Columns["Cena kartotekowa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                    dataGridView1.RowHeadersVisible = false;
                }
            }
            catch (Exception e)
            {
                // On failure the grid keeps whatever it showed before.
                MessageBox.Show("Błąd: " + e.Message);
            }
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            FillData();
        }

        private void textSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) FillData();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;

            DataGridViewRow wiersz = dataGridView1.Rows[e.RowIndex];
            idtwSkladnik = wiersz.Cells["tw_Id"].Value.ToString();
            textSymbol.Text = wiersz.Cells["Symbol"].Value.ToString();
            textNazwa.Text = wiersz.Cells["Nazwa"].Value.ToString();
            textOpis.Text = wiersz.Cells["Opis"].Value.ToString();
            // The query's isnull turns a missing price into 0, so the value is never DBNull here.
            lbCena.Text = Convert.ToDecimal(wiersz.Cells["Cena kartotekowa"].Value).ToString("n2");
            // Focus moves to the quantity so the user can type it straight away.
            nrIlosc.Select();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (idtwSkladnik == null || idtwSkladnik.Trim() == "")
            {
                MessageBox.Show("Wybierz składnik");
                return;
            }
            // NumericUpDown's default Minimum of 0 rules out negatives, so this check only stops
            // an empty quantity.
            if (nrIlosc.Value == 0)
            {
                MessageBox.Show("Podaj ilość");
                return;
            }

            using (SqlConnection polaczenie = new SqlConnection(polacz))
            {
                try
                {
                    polaczenie.Open();
                    string sql;
                    SqlCommand mycommand;
                    if (poprawiam)
                    {
                        sql = "update nex_speed_receptury set rec_TwIdSkladnik=@rec_TwIdSkladnik, rec_Ilosc=@rec_Ilosc where rec_id=@rec_id";
                        mycommand = new SqlCommand(sql, polaczenie);
                        mycommand.Parameters.AddWithValue("@rec_id", Convert.ToInt32(idReceptura));
                    }
                    else
                    {
                        // Row 0 seeded by tabele_dodaj keeps max(rec_id) from being null.
                        sql = "insert into nex_speed_receptury (rec_id, rec_TwId, rec_TwIdSkladnik, rec_Ilosc) select max(rec_id)+1, @rec_TwId, @rec_TwIdSkladnik, @rec_Ilosc from nex_speed_receptury";
                        mycommand = new SqlCommand(sql, polaczenie);
                        mycommand.Parameters.AddWithValue("@rec_TwId", Convert.ToInt32(idtwReceptura));
                    }
                    // Both branches share these two parameters; the quantity carries up to four
                    // decimal places.
                    mycommand.Parameters.AddWithValue("@rec_TwIdSkladnik", Convert.ToInt32(idtwSkladnik));
                    mycommand.Parameters.AddWithValue("@rec_Ilosc", nrIlosc.Value);
                    mycommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd: " + ex.Message);
                    // Returning here keeps the form open with its input, so the user can retry.
                    return;
                }
            }
            this.Close();
        }

        private void katraTowarIloscDodaj_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while a child control has
            // focus; closing here saves nothing.
            if (e.KeyData == Keys.Escape) this.Close();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.Button btSzukaj;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textSymbol;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textNazwa;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textOpis;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown nrIlosc;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbCena;
        private System.Windows.Forms.Button btZapisz;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid is read-only with full-row select, and nrIlosc allows four
        /// decimals up to 1,000,000.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.textSzukaj = new System.Windows.Forms.TextBox();
            this.btSzukaj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textSymbol = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textOpis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nrIlosc = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lbCena = new System.Windows.Forms.Label();
            this.btZapisz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Szukaj:";
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(60, 12);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(321, 20);
            this.textSzukaj.TabIndex = 1;
            this.textSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSzukaj_KeyDown);
            // 
            // btSzukaj
            // 
            this.btSzukaj.Location = new System.Drawing.Point(387, 10);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(75, 23);
            this.btSzukaj.TabIndex = 2;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.UseVisualStyleBackColor = true;
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(660, 250);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 303);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Symbol:";
            // 
            // textSymbol
            // 
            this.textSymbol.Location = new System.Drawing.Point(80, 300);
            this.textSymbol.Name = "textSymbol";
            this.textSymbol.ReadOnly = true;
            this.textSymbol.Size = new System.Drawing.Size(200, 20);
            this.textSymbol.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 329);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Nazwa:";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(80, 326);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.ReadOnly = true;
            this.textNazwa.Size = new System.Drawing.Size(595, 20);
            this.textNazwa.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Opis:";
            // 
            // textOpis
            // 
            this.textOpis.Location = new System.Drawing.Point(80, 352);
            this.textOpis.Multiline = true;
            this.textOpis.Name = "textOpis";
            this.textOpis.ReadOnly = true;
            this.textOpis.Size = new System.Drawing.Size(595, 40);
            this.textOpis.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 403);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Ilość:";
            // 
            // nrIlosc
            // 
            this.nrIlosc.DecimalPlaces = 4;
            this.nrIlosc.Location = new System.Drawing.Point(80, 401);
            this.nrIlosc.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nrIlosc.Name = "nrIlosc";
            this.nrIlosc.Size = new System.Drawing.Size(120, 20);
            this.nrIlosc.TabIndex = 11;
            this.nrIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(220, 403);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Cena kartotekowa:";
            // 
            // lbCena
            // 
            this.lbCena.AutoSize = true;
            this.lbCena.Location = new System.Drawing.Point(320, 403);
            this.lbCena.Name = "lbCena";
            this.lbCena.Size = new System.Drawing.Size(28, 13);
            this.lbCena.TabIndex = 13;
            this.lbCena.Text = "0,00";
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(575, 398);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(100, 41);
            this.btZapisz.TabIndex = 14;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // katraTowarIloscDodaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 451);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.lbCena);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nrIlosc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textOpis);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btSzukaj);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "katraTowarIloscDodaj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Składnik";
            this.Load += new System.EventHandler(this.katraTowarIloscDodaj_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.katraTowarIloscDodaj_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrIlosc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
