/*
 * Collects a new customer's symbol, name, NIP, town, street and phone, and on Dodaj opens a hidden
 * ERP session, creates the customer record through it, saves it and ends the session. The session
 * logs in with the server, database and SQL credentials from the application settings, plus the
 * operator and password that the login form stores there after a successful check, so that login
 * must have succeeded first. The dialog closes only after a successful save; on any failure it
 * shows the message and stays open with the typed data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class klientAdd : Form
    {
        private System.ComponentModel.IContainer components = null;

        public klientAdd()
        {
            InitializeComponent();
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Only symbol and name are required, and whitespace-only input counts as empty; the
            // other four fields may be left blank and are saved as empty strings.
            if (textSymbol.Text.Trim() == "" || textNazwa.Text.Trim() == "")
            {
                MessageBox.Show("Podaj symbol i nazwę klienta");
                return;
            }
            InsERT.GT gt;
            // Starts as null so the catch block can tell whether a session was opened before the
            // failure.
            InsERT.Subiekt sgt = null;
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
                gt.Operator = Properties.Settings.Default.OperatorGT;
                // HasloGT already carries the settings prefix added at login, so it is used here
                // as stored.
                gt.OperatorHaslo = Properties.Settings.Default.HasloGT;
                sgt = (InsERT.Subiekt)gt.Uruchom(2, 4);
                sgt.Okno.Widoczne = false;

                InsERT.Kontrahent kh = sgt.KontrahenciManager.DodajKontrahenta();
                kh.Symbol = textSymbol.Text.Trim();
                kh.NazwaPelna = textNazwa.Text.Trim();
                kh.NIP = textNIP.Text.Trim();
                kh.Miejscowosc = textMiasto.Text.Trim();
                kh.Ulica = textUlica.Text.Trim();
                kh.Telefon = textTelefon.Text.Trim();
                kh.Zapisz();
                kh.Zamknij();
                sgt.Zakoncz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Ending the session here is best effort; an error while closing is swallowed so
                // that only the original message is shown.
                try { if (sgt != null) sgt.Zakoncz(); }
                catch { }
                return;
            }
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public System.Windows.Forms.TextBox textSymbol;
        public System.Windows.Forms.TextBox textNazwa;
        public System.Windows.Forms.TextBox textNIP;
        public System.Windows.Forms.TextBox textMiasto;
        public System.Windows.Forms.TextBox textUlica;
        public System.Windows.Forms.TextBox textTelefon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btDodaj;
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
            this.textSymbol = new System.Windows.Forms.TextBox();
            this.textNazwa = new System.Windows.Forms.TextBox();
            this.textNIP = new System.Windows.Forms.TextBox();
            this.textMiasto = new System.Windows.Forms.TextBox();
            this.textUlica = new System.Windows.Forms.TextBox();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol:";
            // 
            // textSymbol
            // 
            this.textSymbol.Location = new System.Drawing.Point(90, 12);
            this.textSymbol.Name = "textSymbol";
            this.textSymbol.Size = new System.Drawing.Size(300, 20);
            this.textSymbol.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwa:";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(90, 38);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(300, 20);
            this.textNazwa.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "NIP:";
            // 
            // textNIP
            // 
            this.textNIP.Location = new System.Drawing.Point(90, 64);
            this.textNIP.Name = "textNIP";
            this.textNIP.Size = new System.Drawing.Size(300, 20);
            this.textNIP.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Miejscowość:";
            // 
            // textMiasto
            // 
            this.textMiasto.Location = new System.Drawing.Point(90, 90);
            this.textMiasto.Name = "textMiasto";
            this.textMiasto.Size = new System.Drawing.Size(300, 20);
            this.textMiasto.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ulica:";
            // 
            // textUlica
            // 
            this.textUlica.Location = new System.Drawing.Point(90, 116);
            this.textUlica.Name = "textUlica";
            this.textUlica.Size = new System.Drawing.Size(300, 20);
            this.textUlica.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Telefon:";
            // 
            // textTelefon
            // 
            this.textTelefon.Location = new System.Drawing.Point(90, 142);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(300, 20);
            this.textTelefon.TabIndex = 11;
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(234, 175);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(75, 23);
            this.btDodaj.TabIndex = 12;
            this.btDodaj.Text = "Dodaj";
            this.btDodaj.UseVisualStyleBackColor = true;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(315, 175);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 13;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // klientAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 210);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.textTelefon);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textUlica);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textMiasto);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textNIP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textSymbol);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "klientAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dodaj klienta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
