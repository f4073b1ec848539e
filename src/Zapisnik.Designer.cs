namespace almeFen
{
    partial class Zapisnik
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zapisnik));
            this.tbProizvodjac = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDobavljac = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPredlozak = new System.Windows.Forms.TextBox();
            this.btnPredlozak = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNapomena = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbOperater = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbVoditelj = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDirektor = new System.Windows.Forms.TextBox();
            this.btnNapraviZapisnik = new System.Windows.Forms.Button();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tbKategorija = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbProizvodjac
            // 
            this.tbProizvodjac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbProizvodjac.Location = new System.Drawing.Point(97, 6);
            this.tbProizvodjac.MaxLength = 100;
            this.tbProizvodjac.Name = "tbProizvodjac";
            this.tbProizvodjac.Size = new System.Drawing.Size(427, 22);
            this.tbProizvodjac.TabIndex = 0;
            this.tbProizvodjac.Enter += new System.EventHandler(this.tbProizvodjac_Enter);
            this.tbProizvodjac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProizvodjac_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Proizvođač:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Dobavljač:";
            // 
            // tbDobavljac
            // 
            this.tbDobavljac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDobavljac.Location = new System.Drawing.Point(97, 34);
            this.tbDobavljac.MaxLength = 100;
            this.tbDobavljac.Name = "tbDobavljac";
            this.tbDobavljac.Size = new System.Drawing.Size(427, 22);
            this.tbDobavljac.TabIndex = 1;
            this.tbDobavljac.Enter += new System.EventHandler(this.tbDobavljac_Enter);
            this.tbDobavljac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDobavljac_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "Predložak:";
            // 
            // tbPredlozak
            // 
            this.tbPredlozak.Enabled = false;
            this.tbPredlozak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPredlozak.Location = new System.Drawing.Point(97, 90);
            this.tbPredlozak.MaxLength = 500;
            this.tbPredlozak.Name = "tbPredlozak";
            this.tbPredlozak.Size = new System.Drawing.Size(392, 22);
            this.tbPredlozak.TabIndex = 3;
            this.tbPredlozak.TabStop = false;
            // 
            // btnPredlozak
            // 
            this.btnPredlozak.Location = new System.Drawing.Point(495, 89);
            this.btnPredlozak.Name = "btnPredlozak";
            this.btnPredlozak.Size = new System.Drawing.Size(29, 23);
            this.btnPredlozak.TabIndex = 4;
            this.btnPredlozak.Text = "...";
            this.btnPredlozak.UseVisualStyleBackColor = true;
            this.btnPredlozak.Click += new System.EventHandler(this.btnPredlozak_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 16);
            this.label4.TabIndex = 15;
            this.label4.Text = "Napomena:";
            // 
            // tbNapomena
            // 
            this.tbNapomena.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNapomena.Location = new System.Drawing.Point(97, 118);
            this.tbNapomena.MaxLength = 50000;
            this.tbNapomena.Multiline = true;
            this.tbNapomena.Name = "tbNapomena";
            this.tbNapomena.Size = new System.Drawing.Size(427, 184);
            this.tbNapomena.TabIndex = 5;
            this.tbNapomena.Enter += new System.EventHandler(this.tbNapomena_Enter);
            this.tbNapomena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNapomena_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(12, 311);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "Operater:";
            // 
            // tbOperater
            // 
            this.tbOperater.Enabled = false;
            this.tbOperater.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbOperater.Location = new System.Drawing.Point(97, 308);
            this.tbOperater.MaxLength = 50;
            this.tbOperater.Name = "tbOperater";
            this.tbOperater.Size = new System.Drawing.Size(427, 22);
            this.tbOperater.TabIndex = 6;
            this.tbOperater.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(12, 339);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 17;
            this.label6.Text = "Voditelj:";
            // 
            // tbVoditelj
            // 
            this.tbVoditelj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbVoditelj.Location = new System.Drawing.Point(97, 336);
            this.tbVoditelj.MaxLength = 50;
            this.tbVoditelj.Name = "tbVoditelj";
            this.tbVoditelj.Size = new System.Drawing.Size(427, 22);
            this.tbVoditelj.TabIndex = 7;
            this.tbVoditelj.Enter += new System.EventHandler(this.tbVoditelj_Enter);
            this.tbVoditelj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVoditelj_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(12, 367);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 16);
            this.label7.TabIndex = 18;
            this.label7.Text = "Direktor:";
            // 
            // tbDirektor
            // 
            this.tbDirektor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDirektor.Location = new System.Drawing.Point(97, 364);
            this.tbDirektor.MaxLength = 50;
            this.tbDirektor.Name = "tbDirektor";
            this.tbDirektor.Size = new System.Drawing.Size(427, 22);
            this.tbDirektor.TabIndex = 8;
            this.tbDirektor.Enter += new System.EventHandler(this.tbDirektor_Enter);
            this.tbDirektor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDirektor_KeyDown);
            // 
            // btnNapraviZapisnik
            // 
            this.btnNapraviZapisnik.Image = ((System.Drawing.Image)(resources.GetObject("btnNapraviZapisnik.Image")));
            this.btnNapraviZapisnik.Location = new System.Drawing.Point(387, 392);
            this.btnNapraviZapisnik.Name = "btnNapraviZapisnik";
            this.btnNapraviZapisnik.Size = new System.Drawing.Size(137, 48);
            this.btnNapraviZapisnik.TabIndex = 9;
            this.btnNapraviZapisnik.Text = "Napravi zapisnik";
            this.btnNapraviZapisnik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNapraviZapisnik.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNapraviZapisnik.UseVisualStyleBackColor = true;
            this.btnNapraviZapisnik.Click += new System.EventHandler(this.btnNapraviZapisnik_Click);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Image = ((System.Drawing.Image)(resources.GetObject("btnOtkazi.Image")));
            this.btnOtkazi.Location = new System.Drawing.Point(244, 392);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(137, 48);
            this.btnOtkazi.TabIndex = 10;
            this.btnOtkazi.Text = "Otkaži";
            this.btnOtkazi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOtkazi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(12, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 13;
            this.label8.Text = "Kategorija:";
            // 
            // tbKategorija
            // 
            this.tbKategorija.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKategorija.Location = new System.Drawing.Point(97, 62);
            this.tbKategorija.MaxLength = 100;
            this.tbKategorija.Name = "tbKategorija";
            this.tbKategorija.Size = new System.Drawing.Size(427, 22);
            this.tbKategorija.TabIndex = 2;
            this.tbKategorija.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKategorija_KeyDown);
            // 
            // Zapisnik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 452);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbKategorija);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnNapraviZapisnik);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbDirektor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbVoditelj);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbOperater);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNapomena);
            this.Controls.Add(this.btnPredlozak);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPredlozak);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDobavljac);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProizvodjac);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(552, 330);
            this.Name = "Zapisnik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zapisnik";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbProizvodjac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDobavljac;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPredlozak;
        private System.Windows.Forms.Button btnPredlozak;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbNapomena;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbOperater;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbVoditelj;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDirektor;
        private System.Windows.Forms.Button btnNapraviZapisnik;
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbKategorija;
    }
}
