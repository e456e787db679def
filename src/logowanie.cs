/*
 * Lets the user pick an active operator from the ERP database and checks the password by opening a
 * hidden ERP session with those credentials and ending it at once. The caller sets polacz, and
 * optionally demo, before showing the form, and Load reads the operator list through polacz. After
 * a successful check the operator name, its id and the prefixed password are written to the
 * application settings for later sessions. logowanie1 then becomes "tak", and the caller can read
 * it after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class logowanie : Form
    {
        /// <summary>
        /// SQL Server connection string, used only by Load to read the operator list, so it must be
        /// set before the form is shown.
        /// </summary>
        public string polacz = "";
        /// <summary>
        /// When this is "tak", only the window title changes.
        /// </summary>
        public string demo = "";
        /// <summary>
        /// "tak" only after the ERP's API accepted the operator and password.
        /// </summary>
        public string logowanie1 = "";

        private System.ComponentModel.IContainer components = null;

        public logowanie()
        {
            InitializeComponent();
        }

        private void logowanie_Load(object sender, EventArgs e)
        {
            if (demo == "tak") this.Text = "Logowanie - DEMO";
            try
            {
                SqlConnection sqlConnect = new SqlConnection(polacz);
                sqlConnect.Open();
                // Lists only users with status 1, shown as surname then first name and sorted by
                // surname, with uz_id as the value.
                string sql1 = "SELECT [uz_Nazwisko]+' '+[uz_Imie] as user1 ,uz_id as wyst FROM [pd_Uzytkownik] where uz_status=1 order by uz_nazwisko";
                SqlDataAdapter adapter = new SqlDataAdapter(sql1, sqlConnect);
                DataTable dt1 = new DataTable();
                adapter.Fill(dt1);
                sqlConnect.Close();

                cbOperator.DataSource = dt1;
                cbOperator.DisplayMember = "user1";
                cbOperator.ValueMember = "wyst";
            }
            catch (Exception ex)
            {
                // On failure the list stays empty, but the form still opens and focuses the
                // password box.
                MessageBox.Show(ex.Message);
            }
            textHaslo.Select();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The settings prefix is added before the check, so the stored HasloGT is the full
            // prefixed string and not what was typed.
            string haslo = Properties.Settings.Default.prefix + textHaslo.Text;
            InsERT.GT gt;
            InsERT.Subiekt sgt;
            try
            {
                gt = new InsERT.GTClass();
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                gt.Serwer = Properties.Settings.Default.serwer;
                gt.Baza = Properties.Settings.Default.baza;
                if (Properties.Settings.Default.logowanie)
                {
                    gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                }
                else
                {
                    gt.Uzytkownik = Properties.Settings.Default.login;
                    gt.UzytkownikHaslo = Properties.Settings.Default.haslo;
                }
                gt.Operator = cbOperator.Text;
                gt.OperatorHaslo = haslo;
                sgt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;
                // Reaching this line means the credentials were accepted; the session is ended at
                // once because it served only as the check.
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Properties.Settings.Default.OperatorGT = cbOperator.Text;
            // SelectedValue is the uz_id bound in Load.
            Properties.Settings.Default.OperatorGT_ID = Convert.ToInt32(cbOperator.SelectedValue);
            Properties.Settings.Default.HasloGT = haslo;
            logowanie1 = "tak";
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textHaslo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The handler ignores its arguments, so passing null has no effect on it;
                // suppressing the key press keeps Enter from reaching the text box.
                btOK_Click(null, null);
            }
        }

        public System.Windows.Forms.ComboBox cbOperator;
        public System.Windows.Forms.TextBox textHaslo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;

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
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operator:";
            // 
            // cbOperator
            // 
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.FormattingEnabled = true;
            this.cbOperator.Location = new System.Drawing.Point(80, 12);
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Size = new System.Drawing.Size(220, 21);
            this.cbOperator.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hasło:";
            // 
            // textHaslo
            // 
            this.textHaslo.Location = new System.Drawing.Point(80, 42);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.Size = new System.Drawing.Size(220, 20);
            this.textHaslo.TabIndex = 3;
            this.textHaslo.UseSystemPasswordChar = true;
            this.textHaslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textHaslo_KeyDown);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(144, 75);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(225, 75);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // logowanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 110);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "logowanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logowanie";
            this.Load += new System.EventHandler(this.logowanie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
