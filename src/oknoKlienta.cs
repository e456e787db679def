/*
 * Shows a customer the description of the last added position and the document total in large
 * type. Form1 creates it, passing itself as owner, and updates it through pokazPozycje and
 * czyscOkno; closing the window calls the owner's zamykanieOknaKlienta.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Customer-facing display: the last position added and the document total in large letters.
    /// </summary>
    public class oknoKlienta : Form
    {
        /// <summary>
        /// The form to notify on close; if null, closing notifies nobody.
        /// </summary>
        private Form1 wlasciciel;

        private System.ComponentModel.IContainer components = null;

        public oknoKlienta(Form1 owner)
        {
            wlasciciel = owner;
            InitializeComponent();
        }

        public void pokazPozycje(string opis, decimal suma)
        {
            lbPozycja.Text = opis;
            // Formats with the thread culture that Main sets to pl-PL, so 12.5 shows as "Razem:
            // 12,50".
            lbSuma.Text = "Razem: " + suma.ToString("0.00");
        }

        public void czyscOkno()
        {
            lbPozycja.Text = "";
            lbSuma.Text = "";
        }

        private void oknoKlienta_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner forgets this window, so the next pokazOknoKlienta opens a new one.
            if (wlasciciel != null) wlasciciel.zamykanieOknaKlienta();
        }

        private System.Windows.Forms.Label lbPozycja;
        private System.Windows.Forms.Label lbSuma;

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
            this.lbPozycja = new System.Windows.Forms.Label();
            this.lbSuma = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPozycja
            // 
            this.lbPozycja.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPozycja.Location = new System.Drawing.Point(12, 9);
            this.lbPozycja.Name = "lbPozycja";
            this.lbPozycja.Size = new System.Drawing.Size(776, 110);
            this.lbPozycja.TabIndex = 0;
            this.lbPozycja.Text = "";
            // 
            // lbSuma
            // 
            this.lbSuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSuma.Location = new System.Drawing.Point(12, 130);
            this.lbSuma.Name = "lbSuma";
            this.lbSuma.Size = new System.Drawing.Size(776, 90);
            this.lbSuma.TabIndex = 1;
            this.lbSuma.Text = "";
            this.lbSuma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oknoKlienta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 230);
            this.Controls.Add(this.lbSuma);
            this.Controls.Add(this.lbPozycja);
            this.Name = "oknoKlienta";
            this.ShowInTaskbar = false;
            this.Text = "Klient";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.oknoKlienta_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
