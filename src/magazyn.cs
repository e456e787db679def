/*
 * Shows goods matching a search text, with one configured gross price and a stock column for each
 * warehouse. FillData runs on load, on the Szukaj button and on Enter in the search box. Each call
 * reads items and prices in one query and all stock rows in a second, pivots the stock into extra
 * decimal columns of a fresh table, and rebinds the grid. Database errors are shown in a message
 * box and leave the grid as it was.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class magazyn : Form
    {
        /// <summary>
        /// Connection string that the caller must set before the form loads, since Load calls
        /// FillData straight away.
        /// </summary>
        public string polacz = "";

        private System.ComponentModel.IContainer components = null;

        public magazyn()
        {
            InitializeComponent();
        }

        private void magazyn_Load(object sender, EventArgs e)
        {
            FillData();
            textSzukaj.Select();
        }

        public void FillData()
        {
            // The price column name goes into the SQL text, so only tc_cenabrutto1..10 is accepted.
            string cena = "tc_cenabrutto1";
            for (int i = 1; i <= 10; i++)
            {
                // The match is an exact comparison, not a prefix test: "TC_CENABRUTTO3" picks
                // tc_cenabrutto3, while "tc_cenabrutto11" matches nothing and keeps the default
                // tc_cenabrutto1.
                if (string.Equals(Properties.Settings.Default.cena, "tc_cenabrutto" + i, StringComparison.OrdinalIgnoreCase)) cena = "tc_cenabrutto" + i;
            }
            try
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // The term is matched anywhere in the symbol, name and description joined
                // together, and an empty box gives '%%'. Items without a price row still appear,
                // with a null Cena.
                string q = "select tw_Id, tw_Symbol Symbol, tw_Nazwa Nazwa, tw_JednMiary JM, cast(" + cena + " as decimal (16,2)) Cena from tw__Towar left join tw_Cena on tw_Id=tc_IdTowar " +
                    " where tw_symbol+tw_nazwa+isnull(tw_opis,'') like '%' + @szukaj + '%' order by tw_symbol";
                SqlDataAdapter adapter = new SqlDataAdapter(q, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.Trim());
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                // Every warehouse comes once with no goods when it has no stock rows.
                string q2 = "select mag_Id, mag_Symbol, st_TowId, st_Stan from sl_Magazyn left join tw_Stan on st_MagId=mag_Id order by mag_Symbol";
                SqlDataAdapter adapter2 = new SqlDataAdapter(q2, conn);
                DataTable dtStan = new DataTable();
                adapter2.Fill(dtStan);
                conn.Close();

                foreach (DataRow s in dtStan.Rows)
                {
                    string mag = s["mag_Symbol"].ToString();
                    // The first stock row of a warehouse adds its column with 0 for every listed
                    // item, so items without stock show 0 rather than an empty cell.
                    if (!dt.Columns.Contains(mag))
                    {
                        dt.Columns.Add(mag, typeof(decimal));
                        foreach (DataRow r in dt.Rows) r[mag] = 0m;
                    }
                    if (s["st_TowId"] == DBNull.Value) continue;
                    foreach (DataRow r in dt.Rows)
                    {
                        // Example: rows (A, item 5, 12.5) and (A, item 7, null) give column A with
                        // 12.5 for item 5 and 0 for item 7. Stock for items that are not in the
                        // search result finds no row and is dropped.
                        if (r["tw_Id"].ToString() == s["st_TowId"].ToString()) r[mag] = Convert.ToDecimal(s["st_Stan"] == DBNull.Value ? 0 : s["st_Stan"]);
                    }
                }

                dataGridView1.DataSource = dt;
                dataGridView1.Columns["tw_Id"].Visible = false;
                dataGridView1.Columns["Nazwa"].Width = 300;
                dataGridView1.Columns["Cena"].DefaultCellStyle.Format = "n2";
                dataGridView1.Columns["Cena"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                // Columns 0 to 4 come from the first query, so index 5 onward are the warehouse
                // columns.
                for (int i = 5; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.Format = "n4";
                    dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                }
                dataGridView1.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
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

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textSzukaj;
        private System.Windows.Forms.Button btSzukaj;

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
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(805, 424);
            this.dataGridView1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Szukaj:";
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(60, 11);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(321, 20);
            this.textSzukaj.TabIndex = 1;
            this.textSzukaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSzukaj_KeyDown);
            // 
            // btSzukaj
            // 
            this.btSzukaj.Location = new System.Drawing.Point(387, 9);
            this.btSzukaj.Name = "btSzukaj";
            this.btSzukaj.Size = new System.Drawing.Size(100, 23);
            this.btSzukaj.TabIndex = 2;
            this.btSzukaj.Text = "Szukaj";
            this.btSzukaj.UseVisualStyleBackColor = true;
            this.btSzukaj.Click += new System.EventHandler(this.btSzukaj_Click);
            // 
            // magazyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 470);
            this.Controls.Add(this.btSzukaj);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "magazyn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Magazyn";
            this.Load += new System.EventHandler(this.magazyn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
