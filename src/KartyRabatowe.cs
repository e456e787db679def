/*
 * Edits discount card rows in nex_speed_karty through a grid and seven text boxes. Loading the
 * form fills the grid, and clicking a row copies its fields into the boxes. The add, save and
 * delete buttons send parameterised SQL built from the boxes and keyed by the card number, then
 * reload the grid. The connection string comes from polacz, which must be set before the form
 * loads. Every database error is shown in a message box and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class KartyRabatowe : Form
    {
        /// <summary>
        /// Connection string for every query here, empty until the caller assigns it.
        /// </summary>
        public string polacz = "";

        private System.ComponentModel.IContainer components = null;

        public KartyRabatowe()
        {
            InitializeComponent();
        }

        private void KartyRabatowe_Load(object sender, EventArgs e)
        {
            FillData();
        }

        public void FillData()
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                string q = "select ka_nr, ka_nazwa, ka_rabat, ka_kod, ka_miasto, ka_ulica, ka_tel, ka_obrot from nex_speed_karty order by ka_nr";
                SqlDataAdapter adapter = new SqlDataAdapter(q, conn);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                conn.Close();
                // The grid creates its columns from the table when it is bound, so the ka_obrot
                // column can only be formatted after this assignment.
                dataGridView1.DataSource = dt;
                dataGridView1.Columns["ka_obrot"].DefaultCellStyle.Format = "n2";
                dataGridView1.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, which must not be used to index
            // Rows.
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dataGridView1.Rows[e.RowIndex];
            // NULL columns arrive as DBNull, whose ToString is an empty string, so empty boxes
            // stand for NULL values. ka_obrot is not copied because no box edits it.
            textNr.Text = r.Cells["ka_nr"].Value.ToString();
            textNazwa.Text = r.Cells["ka_nazwa"].Value.ToString();
            textRabat.Text = r.Cells["ka_rabat"].Value.ToString();
            textKod.Text = r.Cells["ka_kod"].Value.ToString();
            textMiasto.Text = r.Cells["ka_miasto"].Value.ToString();
            textUlica.Text = r.Cells["ka_ulica"].Value.ToString();
            textTel.Text = r.Cells["ka_tel"].Value.ToString();
        }

        /// <summary>
        /// Adds all seven parameters as trimmed strings. The insert and the update both reference
        /// every one of these names, so any new column must be added here and in both statements.
        /// </summary>
        private void Parametry(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@ka_nr", textNr.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_nazwa", textNazwa.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_rabat", textRabat.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_kod", textKod.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_miasto", textMiasto.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_ulica", textUlica.Text.Trim());
            cmd.Parameters.AddWithValue("@ka_tel", textTel.Text.Trim());
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            if (textNr.Text.Trim() == "") { MessageBox.Show("Podaj numer karty"); return; }
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlCommand ile = new SqlCommand("select count(*) from nex_speed_karty where ka_nr=@ka_nr", conn);
                ile.Parameters.AddWithValue("@ka_nr", textNr.Text.Trim());
                // A count above zero means the number is already used, so the connection is closed
                // and no insert is attempted.
                if (Convert.ToInt32(ile.ExecuteScalar()) > 0)
                {
                    conn.Close();
                    MessageBox.Show("Karta o tym numerze już istnieje");
                    return;
                }
                // ka_obrot is written as a literal 0 for every new card and is not among the
                // parameters.
                SqlCommand cmd = new SqlCommand("insert into nex_speed_karty (ka_nr, ka_nazwa, ka_rabat, ka_kod, ka_miasto, ka_ulica, ka_tel, ka_obrot) values (@ka_nr, @ka_nazwa, @ka_rabat, @ka_kod, @ka_miasto, @ka_ulica, @ka_tel, 0)", conn);
                Parametry(cmd);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs even after a failure, so the grid always shows what is actually in the table.
            FillData();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (textNr.Text.Trim() == "") { MessageBox.Show("Podaj numer karty"); return; }
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Changes every field except ka_nr and ka_obrot. When no row has that number
                // nothing changes and no message appears.
                SqlCommand cmd = new SqlCommand("update nex_speed_karty set ka_nazwa=@ka_nazwa, ka_rabat=@ka_rabat, ka_kod=@ka_kod, ka_miasto=@ka_miasto, ka_ulica=@ka_ulica, ka_tel=@ka_tel where ka_nr=@ka_nr", conn);
                Parametry(cmd);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            FillData();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (textNr.Text.Trim() == "") { MessageBox.Show("Podaj numer karty"); return; }
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // Deletes by the number typed in the box, which may differ from the row selected
                // in the grid, and does not ask for confirmation.
                SqlCommand cmd = new SqlCommand("delete from nex_speed_karty where ka_nr=@ka_nr", conn);
                cmd.Parameters.AddWithValue("@ka_nr", textNr.Text.Trim());
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            FillData();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textNr;
        public System.Windows.Forms.TextBox textNazwa;
        public System.Windows.Forms.TextBox textRabat;
        public System.Windows.Forms.TextBox textKod;
        public System.Windows.Forms.TextBox textMiasto;
        public System.Windows.Forms.TextBox textUlica;
        public System.Windows.Forms.TextBox textTel;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btUsun;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textNr = new System.Windows.Forms.TextBox();
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.textRabat = new System.Windows.Forms.TextBox();
            this.textKod = new System.Windows.Forms.TextBox();
            this.textMiasto = new System.Windows.Forms.TextBox();
            this.textUlica = new System.Windows.Forms.TextBox();
            this.textTel = new System.Windows.Forms.TextBox();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(805, 300);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 325);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Numer karty:";
            // 
            // textNr
            // 
            this.textNr.Location = new System.Drawing.Point(100, 322);
            this.textNr.Name = "textNr";
            this.textNr.Size = new System.Drawing.Size(200, 20);
            this.textNr.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 351);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nazwa:";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(100, 348);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(200, 20);
            this.textNazwa.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 377);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Rabat:";
            // 
            // textRabat
            // 
            this.textRabat.Location = new System.Drawing.Point(100, 374);
            this.textRabat.Name = "textRabat";
            this.textRabat.Size = new System.Drawing.Size(200, 20);
            this.textRabat.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(320, 325);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Kod pocztowy:";
            // 
            // textKod
            // 
            this.textKod.Location = new System.Drawing.Point(410, 322);
            this.textKod.Name = "textKod";
            this.textKod.Size = new System.Drawing.Size(200, 20);
            this.textKod.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(320, 351);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Miasto:";
            // 
            // textMiasto
            // 
            this.textMiasto.Location = new System.Drawing.Point(410, 348);
            this.textMiasto.Name = "textMiasto";
            this.textMiasto.Size = new System.Drawing.Size(200, 20);
            this.textMiasto.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(320, 377);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Ulica:";
            // 
            // textUlica
            // 
            this.textUlica.Location = new System.Drawing.Point(410, 374);
            this.textUlica.Name = "textUlica";
            this.textUlica.Size = new System.Drawing.Size(200, 20);
            this.textUlica.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(320, 403);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Telefon:";
            // 
            // textTel
            // 
            this.textTel.Location = new System.Drawing.Point(410, 400);
            this.textTel.Name = "textTel";
            this.textTel.Size = new System.Drawing.Size(200, 20);
            this.textTel.TabIndex = 14;
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(642, 320);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(175, 23);
            this.btDodaj.TabIndex = 15;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.UseVisualStyleBackColor = true;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(642, 346);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(175, 23);
            this.btZapisz.TabIndex = 16;
            this.btZapisz.Text = "Zapisz zmiany";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btUsun
            // 
            this.btUsun.Location = new System.Drawing.Point(642, 372);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(175, 23);
            this.btUsun.TabIndex = 17;
            this.btUsun.Text = "Usuń";
            this.btUsun.UseVisualStyleBackColor = true;
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // KartyRabatowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 432);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.textTel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textUlica);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textMiasto);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textKod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textRabat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textNr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "KartyRabatowe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Karty rabatowe";
            this.Load += new System.EventHandler(this.KartyRabatowe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
