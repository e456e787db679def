using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class Blokada : Form
    {
        /// <summary>
        /// Both stay true until the manager's (blokada) or the small manager's (blokadaMala)
        /// password is typed.
        /// </summary>
        public bool blokada = true;
        public bool blokadaMala = true;

        private System.ComponentModel.IContainer components = null;

        public Blokada()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string haslo = textHaslo.Text;
            if (Properties.Settings.Default.Haslo_kierownika != "" && haslo == Properties.Settings.Default.Haslo_kierownika) blokada = false;
            if (Properties.Settings.Default.Haslo_kieronika_maly != "" && haslo == Properties.Settings.Default.Haslo_kieronika_maly) blokadaMala = false;
            if (blokada && blokadaMala) MessageBox.Show("Złe hasło");
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textHaslo;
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
            this.label1 = new System.Windows.Forms.Label();
            this.textHaslo = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hasło kierownika:";
            // 
            // textHaslo
            // 
            this.textHaslo.Location = new System.Drawing.Point(113, 12);
            this.textHaslo.Name = "textHaslo";
            this.textHaslo.Size = new System.Drawing.Size(160, 20);
            this.textHaslo.TabIndex = 1;
            this.textHaslo.UseSystemPasswordChar = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(117, 45);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(198, 45);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // Blokada
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 80);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.textHaslo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Blokada";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Blokada";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
