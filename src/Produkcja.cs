/*
 * Totals the ingredients used up by sales in a date range and books them out of stock through the
 * InsERT Subiekt GT objects. Wylicz runs one grouped SQL query through polacz and binds the result
 * to the grid. btRozlicz runs Wylicz again and takes the grid's DataTable as the source for a new
 * RW document, so the quantities issued are exactly the ones displayed. The GT login, database and
 * warehouse come from application settings, not from polacz.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using InsERT;

namespace program
{
    public class Produkcja : Form
    {
        /// <summary>
        /// Kept as a field so the error path can still end the session that btRozlicz opened.
        /// </summary>
        Subiekt sgt;
        InsERT.GT gt;
        public string polacz = "";

        private System.ComponentModel.IContainer components = null;

        public Produkcja()
        {
            InitializeComponent();
        }

        private void Produkcja_Load(object sender, EventArgs e)
        {
            // Centred across the primary screen and placed 50 pixels from the top. This only takes
            // effect because StartPosition is Manual.
            this.Location = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 50);
        }

        /// <summary>
        /// Lists per ingredient the quantity used by the services sold on receipts (21) and
        /// invoices (2) from the start of the day od to the end of the day do: each sold quantity
        /// times rec_Ilosc of that service's recipe rows.
        /// </summary>
        private void Wylicz()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(polacz))
                {
                    // Grouping by ingredient adds together its use across all services. For
                    // example, sales of 3 and 2 of a service whose recipe row has 0.25 give 3×0.25
                    // + 2×0.25 = 1.25.
                    string sql = "select tw_Id, tw_Symbol Symbol, tw_Nazwa Nazwa, tw_JednMiary JM, sum(ob_Ilosc*rec_Ilosc) [Ilość] " +
                        " from dok_Pozycja inner join dok__Dokument on ob_DokHanId=dok_Id " +
                        " inner join nex_speed_receptury on rec_TwId=ob_TowId " +
                        " inner join tw__Towar on rec_TwIdSkladnik=tw_Id " +
                        " where rec_id>0 and dok_Typ in (21,2) and dok_Status<>8 and dok_DataWyst between @od and @do " +
                        " group by tw_Id, tw_Symbol, tw_Nazwa, tw_JednMiary order by tw_Symbol";
                    conn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@od", dateOd.Value.Date);
                    // The end is the last second of the chosen day, so BETWEEN covers the whole
                    // day: an end date of the 15th gives the 15th at 23:59:59.
                    adapter.SelectCommand.Parameters.AddWithValue("@do", dateDo.Value.Date.AddDays(1).AddSeconds(-1));
                    DataSet dt = new DataSet();
                    adapter.Fill(dt);
                    dataGridView1.DataSource = dt.Tables[0];
                    // tw_Id is hidden but stays in the table because btRozlicz reads it to add RW
                    // positions. "Ilość" is referenced by name here and there, so the SQL alias
                    // must not change.
                    dataGridView1.Columns["tw_Id"].Visible = false;
                    dataGridView1.Columns["Ilość"].DefaultCellStyle.Format = "n4";
                    dataGridView1.Columns["Ilość"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }

        private void btWylicz_Click(object sender, EventArgs e)
        {
            Wylicz();
        }

        /// <summary>
        /// Recalculates the list for the chosen dates and issues one RW with a position per
        /// listed ingredient.
        /// </summary>
        private void btRozlicz_Click(object sender, EventArgs e)
        {
            // Recalculated first, so the RW reflects the dates currently chosen and not a list
            // shown earlier.
            Wylicz();
            DataTable skladniki = dataGridView1.DataSource as DataTable;
            if (skladniki == null || skladniki.Rows.Count == 0)
            {
                MessageBox.Show("Brak sprzedaży w podanym okresie");
                return;
            }

            // Cleared so the error handler never ends a session left over from an earlier click.
            sgt = null;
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
                sgt = (Subiekt)gt.Uruchom(2, 4);
                // The GT session runs with its main window hidden.
                sgt.Okno.Widoczne = false;

                SuDokument rw = sgt.SuDokumentyManager.DodajRW();
                rw.MagazynId = program.Properties.Settings.Default.MAgazyn_ID;
                foreach (DataRow wiersz in skladniki.Rows)
                {
                    // Each row adds a position for the ingredient's tw_Id and sets its quantity in
                    // its unit of measure to the summed amount.
                    rw.Pozycje.Dodaj(Convert.ToInt32(wiersz["tw_Id"])).IloscJm = Convert.ToDecimal(wiersz["Ilość"]);
                }
                // The document is saved before NumerPelny is read, then it is closed, and the
                // session is ended last.
                rw.Zapisz();
                MessageBox.Show("Wystawiono " + rw.NumerPelny);
                rw.Zamknij();
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                // sgt is null when the login itself failed, so closing it is attempted and any
                // error is ignored.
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

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateOd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateDo;
        private System.Windows.Forms.Button btWylicz;
        private System.Windows.Forms.Button btRozlicz;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the date pickers and buttons above a read-only full-row grid, and wires the two
        /// buttons and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.dateOd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateDo = new System.Windows.Forms.DateTimePicker();
            this.btWylicz = new System.Windows.Forms.Button();
            this.btRozlicz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zakres od:";
            // 
            // dateOd
            // 
            this.dateOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateOd.Location = new System.Drawing.Point(76, 13);
            this.dateOd.Name = "dateOd";
            this.dateOd.Size = new System.Drawing.Size(90, 20);
            this.dateOd.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "do:";
            // 
            // dateDo
            // 
            this.dateDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDo.Location = new System.Drawing.Point(200, 13);
            this.dateDo.Name = "dateDo";
            this.dateDo.Size = new System.Drawing.Size(90, 20);
            this.dateDo.TabIndex = 3;
            // 
            // btWylicz
            // 
            this.btWylicz.Location = new System.Drawing.Point(306, 6);
            this.btWylicz.Name = "btWylicz";
            this.btWylicz.Size = new System.Drawing.Size(75, 34);
            this.btWylicz.TabIndex = 4;
            this.btWylicz.Text = "Wylicz";
            this.btWylicz.UseVisualStyleBackColor = true;
            this.btWylicz.Click += new System.EventHandler(this.btWylicz_Click);
            // 
            // btRozlicz
            // 
            this.btRozlicz.Location = new System.Drawing.Point(597, 6);
            this.btRozlicz.Name = "btRozlicz";
            this.btRozlicz.Size = new System.Drawing.Size(75, 34);
            this.btRozlicz.TabIndex = 5;
            this.btRozlicz.Text = "Rozlicz";
            this.btRozlicz.UseVisualStyleBackColor = true;
            this.btRozlicz.Click += new System.EventHandler(this.btRozlicz_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(660, 380);
            this.dataGridView1.TabIndex = 6;
            // 
            // Produkcja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 438);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btRozlicz);
            this.Controls.Add(this.btWylicz);
            this.Controls.Add(this.dateDo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateOd);
            this.Controls.Add(this.label1);
            this.Name = "Produkcja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Produkcja - rozliczenie receptur";
            this.Load += new System.EventHandler(this.Produkcja_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
