/*
 * Edits the single row with kur_id 1 in nex_speed_kursEuro, which holds an exchange rate and a
 * rounding digit count. On load the row fills a text box and a spinner limited to 0–4. Saving
 * parses the text in the current culture and writes both values back to the same row. polacz must
 * be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace program
{
    public class Kierownik : Form
    {
        public string polacz = "";

        private System.ComponentModel.IContainer components = null;

        public Kierownik()
        {
            InitializeComponent();
        }

        private void Kierownik_Load(object sender, EventArgs e)
        {
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter("select kur_kurs, kur_zaokraglenie from nex_speed_kursEuro where kur_id=@kur_id", conn);
                adapter.SelectCommand.Parameters.AddWithValue("@kur_id", 1);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                conn.Close();
                // With no such row the controls keep their designer defaults: an empty rate and
                // rounding 2.
                if (dt.Rows.Count > 0)
                {
                    // "0.00##" gives two to four decimals, for example 4.3 becomes "4.30" and
                    // 4.32156 becomes "4.3216". The current culture's separator is used, which
                    // matches the parsing on save.
                    textKurs.Text = Convert.ToDecimal(dt.Rows[0]["kur_kurs"]).ToString("0.00##");
                    // Clamped because NumericUpDown rejects a Value outside its 0–4 range with an
                    // exception, so a stored 7 appears as 4.
                    nrZaokraglenie.Value = Math.Max(0, Math.Min(4, Convert.ToInt32(dt.Rows[0]["kur_zaokraglenie"])));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            decimal kurs;
            // Text that fails to parse stops the save before any connection is opened.
            if (!decimal.TryParse(textKurs.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out kurs))
            {
                MessageBox.Show("Kurs musi być liczbą");
                return;
            }
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                SqlCommand cmd = new SqlCommand("update nex_speed_kursEuro set kur_kurs=@kur_kurs, kur_zaokraglenie=@kur_zaokraglenie where kur_id=@kur_id", conn);
                cmd.Parameters.AddWithValue("@kur_kurs", kurs);
                cmd.Parameters.AddWithValue("@kur_zaokraglenie", (int)nrZaokraglenie.Value);
                cmd.Parameters.AddWithValue("@kur_id", 1);
                // If no row has kur_id 1 the update affects nothing, yet "Zapisano" is still
                // shown.
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Zapisano");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textKurs;
        public System.Windows.Forms.NumericUpDown nrZaokraglenie;
        private System.Windows.Forms.Button btZapisz;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textKurs = new System.Windows.Forms.TextBox();
            this.nrZaokraglenie = new System.Windows.Forms.NumericUpDown();
            this.btZapisz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nrZaokraglenie)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kurs euro:";
            // 
            // textKurs
            // 
            this.textKurs.Location = new System.Drawing.Point(120, 12);
            this.textKurs.Name = "textKurs";
            this.textKurs.Size = new System.Drawing.Size(100, 20);
            this.textKurs.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Zaokrąglenie:";
            // 
            // nrZaokraglenie
            // 
            this.nrZaokraglenie.Location = new System.Drawing.Point(120, 38);
            this.nrZaokraglenie.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nrZaokraglenie.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nrZaokraglenie.Name = "nrZaokraglenie";
            this.nrZaokraglenie.Size = new System.Drawing.Size(100, 20);
            this.nrZaokraglenie.TabIndex = 3;
            this.nrZaokraglenie.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(120, 70);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(100, 23);
            this.btZapisz.TabIndex = 4;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // Kierownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 105);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.nrZaokraglenie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textKurs);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kierownik";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kierownik";
            this.Load += new System.EventHandler(this.Kierownik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nrZaokraglenie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
