/*
 * Shows a small always-on-top keypad whose buttons type digits, a comma or a double zero into
 * whichever window has the keyboard focus. Each button's Click handler passes its text to
 * SendKeys.Send, and the no-activate window style keeps this form from taking the focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public class Klawisze : Form
    {
        private System.Windows.Forms.GroupBox grKlawisze;
        private System.Windows.Forms.Button e1;
        private System.Windows.Forms.Button e00;
        private System.Windows.Forms.Button e7;
        private System.Windows.Forms.Button ePrzecinek;
        private System.Windows.Forms.Button e2;
        private System.Windows.Forms.Button e6;
        private System.Windows.Forms.Button e8;
        private System.Windows.Forms.Button e5;
        private System.Windows.Forms.Button e3;
        private System.Windows.Forms.Button e0;
        private System.Windows.Forms.Button e9;
        private System.Windows.Forms.Button e4;

        /// <summary>
        /// Adds the no-activate extended style when the window is created; without it, a click
        /// would activate this form and SendKeys would type into the keypad itself.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x8000000;  // Turn on WS_EX_NOACTIVATE
                return cp;
            }
        }
        private System.ComponentModel.IContainer components = null;
        public Klawisze()
        {
            InitializeComponent();
        }

        private void Klawisze_Load(object sender, EventArgs e)
        {

        }

        private void e1_Click(object sender, EventArgs e)
        {
            SendKeys.Send("1");
        }

        private void e2_Click(object sender, EventArgs e)
        {
            SendKeys.Send("2");
        }

        private void e3_Click(object sender, EventArgs e)
        {
            SendKeys.Send("3");
        }

        private void e4_Click(object sender, EventArgs e)
        {
            SendKeys.Send("4");
        }

        private void e5_Click(object sender, EventArgs e)
        {
            SendKeys.Send("5");
        }

        private void e6_Click(object sender, EventArgs e)
        {
            SendKeys.Send("6");
        }

        private void e7_Click(object sender, EventArgs e)
        {
            SendKeys.Send("7");
        }

        private void e8_Click(object sender, EventArgs e)
        {
            SendKeys.Send("8");
        }

        private void e9_Click(object sender, EventArgs e)
        {
            SendKeys.Send("9");
        }

        private void ePrzecinek_Click(object sender, EventArgs e)
        {
            SendKeys.Send(",");
        }

        private void e0_Click(object sender, EventArgs e)
        {
            SendKeys.Send("0");
        }

        /// <summary>
        /// Sends two zero keystrokes in one call, so a single click types "00".
        /// </summary>
        private void e00_Click(object sender, EventArgs e)
        {
            SendKeys.Send("00");
        }

        /// <summary>
        /// Disposes the container only on an explicit Dispose; InitializeComponent never assigns
        /// components, so it stays null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the buttons out as a 3x4 grid of 54x46 cells, with rows at y 19, 70, 124 and 176.
        /// The bottom row holds the comma, 0 and 00 keys, and TopMost keeps the form above the
        /// window it types into.
        /// </summary>
        private void InitializeComponent()
        {
            this.grKlawisze = new System.Windows.Forms.GroupBox();
            this.e1 = new System.Windows.Forms.Button();
            this.e00 = new System.Windows.Forms.Button();
            this.e7 = new System.Windows.Forms.Button();
            this.ePrzecinek = new System.Windows.Forms.Button();
            this.e2 = new System.Windows.Forms.Button();
            this.e6 = new System.Windows.Forms.Button();
            this.e8 = new System.Windows.Forms.Button();
            this.e5 = new System.Windows.Forms.Button();
            this.e3 = new System.Windows.Forms.Button();
            this.e0 = new System.Windows.Forms.Button();
            this.e9 = new System.Windows.Forms.Button();
            this.e4 = new System.Windows.Forms.Button();
            this.grKlawisze.SuspendLayout();
            this.SuspendLayout();
            // 
            // grKlawisze
            // 
            this.grKlawisze.Controls.Add(this.e1);
            this.grKlawisze.Controls.Add(this.e00);
            this.grKlawisze.Controls.Add(this.e7);
            this.grKlawisze.Controls.Add(this.ePrzecinek);
            this.grKlawisze.Controls.Add(this.e2);
            this.grKlawisze.Controls.Add(this.e6);
            this.grKlawisze.Controls.Add(this.e8);
            this.grKlawisze.Controls.Add(this.e5);
            this.grKlawisze.Controls.Add(this.e3);
            this.grKlawisze.Controls.Add(this.e0);
            this.grKlawisze.Controls.Add(this.e9);
            this.grKlawisze.Controls.Add(this.e4);
            this.grKlawisze.Location = new System.Drawing.Point(12, 12);
            this.grKlawisze.Name = "grKlawisze";
            this.grKlawisze.Size = new System.Drawing.Size(186, 233);
            this.grKlawisze.TabIndex = 37;
            this.grKlawisze.TabStop = false;
            this.grKlawisze.Text = "Klawisze";
            // 
            // e1
            // 
            this.e1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.e1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e1.Location = new System.Drawing.Point(6, 19);
            this.e1.Name = "e1";
            this.e1.Size = new System.Drawing.Size(54, 46);
            this.e1.TabIndex = 24;
            this.e1.Text = "1";
            this.e1.UseVisualStyleBackColor = true;
            this.e1.Click += new System.EventHandler(this.e1_Click);
            // 
            // e00
            // 
            this.e00.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e00.Location = new System.Drawing.Point(125, 176);
            this.e00.Name = "e00";
            this.e00.Size = new System.Drawing.Size(54, 46);
            this.e00.TabIndex = 35;
            this.e00.Text = "00";
            this.e00.UseVisualStyleBackColor = true;
            this.e00.Click += new System.EventHandler(this.e00_Click);
            // 
            // e7
            // 
            this.e7.AllowDrop = true;
            this.e7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e7.Location = new System.Drawing.Point(6, 124);
            this.e7.Name = "e7";
            this.e7.Size = new System.Drawing.Size(54, 46);
            this.e7.TabIndex = 25;
            this.e7.Text = "7";
            this.e7.UseVisualStyleBackColor = true;
            this.e7.Click += new System.EventHandler(this.e7_Click);
            // 
            // ePrzecinek
            // 
            this.ePrzecinek.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ePrzecinek.Location = new System.Drawing.Point(6, 176);
            this.ePrzecinek.Name = "ePrzecinek";
            this.ePrzecinek.Size = new System.Drawing.Size(54, 46);
            this.ePrzecinek.TabIndex = 34;
            this.ePrzecinek.Text = ",";
            this.ePrzecinek.UseVisualStyleBackColor = true;
            this.ePrzecinek.Click += new System.EventHandler(this.ePrzecinek_Click);
            // 
            // e2
            // 
            this.e2.AllowDrop = true;
            this.e2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e2.Location = new System.Drawing.Point(65, 19);
            this.e2.Name = "e2";
            this.e2.Size = new System.Drawing.Size(54, 46);
            this.e2.TabIndex = 26;
            this.e2.Text = "2";
            this.e2.UseVisualStyleBackColor = true;
            this.e2.Click += new System.EventHandler(this.e2_Click);
            // 
            // e6
            // 
            this.e6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e6.Location = new System.Drawing.Point(124, 70);
            this.e6.Name = "e6";
            this.e6.Size = new System.Drawing.Size(54, 46);
            this.e6.TabIndex = 33;
            this.e6.Text = "6";
            this.e6.UseVisualStyleBackColor = true;
            this.e6.Click += new System.EventHandler(this.e6_Click);
            // 
            // e8
            // 
            this.e8.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.e8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e8.Location = new System.Drawing.Point(65, 124);
            this.e8.Name = "e8";
            this.e8.Size = new System.Drawing.Size(54, 46);
            this.e8.TabIndex = 27;
            this.e8.Text = "8";
            this.e8.UseVisualStyleBackColor = true;
            this.e8.Click += new System.EventHandler(this.e8_Click);
            // 
            // e5
            // 
            this.e5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e5.Location = new System.Drawing.Point(65, 70);
            this.e5.Name = "e5";
            this.e5.Size = new System.Drawing.Size(54, 46);
            this.e5.TabIndex = 32;
            this.e5.Text = "5";
            this.e5.UseVisualStyleBackColor = true;
            this.e5.Click += new System.EventHandler(this.e5_Click);
            // 
            // e3
            // 
            this.e3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e3.Location = new System.Drawing.Point(124, 19);
            this.e3.Name = "e3";
            this.e3.Size = new System.Drawing.Size(54, 46);
            this.e3.TabIndex = 28;
            this.e3.Text = "3";
            this.e3.UseVisualStyleBackColor = true;
            this.e3.Click += new System.EventHandler(this.e3_Click);
            // 
            // e0
            // 
            this.e0.AllowDrop = true;
            this.e0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e0.Location = new System.Drawing.Point(65, 176);
            this.e0.Name = "e0";
            this.e0.Size = new System.Drawing.Size(54, 46);
            this.e0.TabIndex = 31;
            this.e0.Text = "0";
            this.e0.UseVisualStyleBackColor = true;
            this.e0.Click += new System.EventHandler(this.e0_Click);
            // 
            // e9
            // 
            this.e9.AllowDrop = true;
            this.e9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e9.Location = new System.Drawing.Point(124, 124);
            this.e9.Name = "e9";
            this.e9.Size = new System.Drawing.Size(54, 46);
            this.e9.TabIndex = 29;
            this.e9.Text = "9";
            this.e9.UseVisualStyleBackColor = true;
            this.e9.Click += new System.EventHandler(this.e9_Click);
            // 
            // e4
            // 
            this.e4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.e4.AllowDrop = true;
            this.e4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.e4.Location = new System.Drawing.Point(6, 70);
            this.e4.Name = "e4";
            this.e4.Size = new System.Drawing.Size(54, 46);
            this.e4.TabIndex = 30;
            this.e4.Text = "4";
            this.e4.UseVisualStyleBackColor = true;
            this.e4.Click += new System.EventHandler(this.e4_Click);
            // 
            // Klawisze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(203, 253);
            this.Controls.Add(this.grKlawisze);
            this.Name = "Klawisze";
            this.Text = "Klawisze";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Klawisze_Load);
            this.grKlawisze.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
