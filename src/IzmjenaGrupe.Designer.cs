namespace almeFen {
    partial class IzmjenaGrupe {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IzmjenaGrupe));
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSifra = new System.Windows.Forms.TextBox();
            this.tbNazivArtikla = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSifraStareGrupe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSifraNoveGrupe = new System.Windows.Forms.TextBox();
            this.tbNazivStareGrupe = new System.Windows.Forms.TextBox();
            this.tbNazivNoveGrupe = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Image = ((System.Drawing.Image)(resources.GetObject("btnOtkazi.Image")));
            this.btnOtkazi.Location = new System.Drawing.Point(244, 96);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(137, 48);
            this.btnOtkazi.TabIndex = 7;
            this.btnOtkazi.Text = "Otkaži";
            this.btnOtkazi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOtkazi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
            // 
            // btnSnimi
            // 
            this.btnSnimi.Enabled = false;
            this.btnSnimi.Image = ((System.Drawing.Image)(resources.GetObject("btnSnimi.Image")));
            this.btnSnimi.Location = new System.Drawing.Point(387, 96);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(137, 48);
            this.btnSnimi.TabIndex = 6;
            this.btnSnimi.Text = "Spremi izmjene";
            this.btnSnimi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSnimi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Šifra artikla:";
            // 
            // tbSifra
            // 
            this.tbSifra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifra.Location = new System.Drawing.Point(102, 12);
            this.tbSifra.MaxLength = 100;
            this.tbSifra.Name = "tbSifra";
            this.tbSifra.Size = new System.Drawing.Size(134, 22);
            this.tbSifra.TabIndex = 0;
            this.tbSifra.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbSifra_PreviewKeyDown);
            // 
            // tbNazivArtikla
            // 
            this.tbNazivArtikla.Enabled = false;
            this.tbNazivArtikla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivArtikla.Location = new System.Drawing.Point(242, 12);
            this.tbNazivArtikla.MaxLength = 100;
            this.tbNazivArtikla.Name = "tbNazivArtikla";
            this.tbNazivArtikla.Size = new System.Drawing.Size(282, 22);
            this.tbNazivArtikla.TabIndex = 1;
            this.tbNazivArtikla.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Stara grupa:";
            // 
            // tbSifraStareGrupe
            // 
            this.tbSifraStareGrupe.Enabled = false;
            this.tbSifraStareGrupe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraStareGrupe.Location = new System.Drawing.Point(102, 40);
            this.tbSifraStareGrupe.MaxLength = 100;
            this.tbSifraStareGrupe.Name = "tbSifraStareGrupe";
            this.tbSifraStareGrupe.Size = new System.Drawing.Size(134, 22);
            this.tbSifraStareGrupe.TabIndex = 2;
            this.tbSifraStareGrupe.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Nova grupa:";
            // 
            // tbSifraNoveGrupe
            // 
            this.tbSifraNoveGrupe.Enabled = false;
            this.tbSifraNoveGrupe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraNoveGrupe.Location = new System.Drawing.Point(102, 68);
            this.tbSifraNoveGrupe.MaxLength = 100;
            this.tbSifraNoveGrupe.Name = "tbSifraNoveGrupe";
            this.tbSifraNoveGrupe.Size = new System.Drawing.Size(134, 22);
            this.tbSifraNoveGrupe.TabIndex = 4;
            this.tbSifraNoveGrupe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSifraNoveGrupe_KeyDown);
            // 
            // tbNazivStareGrupe
            // 
            this.tbNazivStareGrupe.Enabled = false;
            this.tbNazivStareGrupe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivStareGrupe.Location = new System.Drawing.Point(242, 40);
            this.tbNazivStareGrupe.MaxLength = 100;
            this.tbNazivStareGrupe.Name = "tbNazivStareGrupe";
            this.tbNazivStareGrupe.Size = new System.Drawing.Size(282, 22);
            this.tbNazivStareGrupe.TabIndex = 3;
            this.tbNazivStareGrupe.TabStop = false;
            // 
            // tbNazivNoveGrupe
            // 
            this.tbNazivNoveGrupe.Enabled = false;
            this.tbNazivNoveGrupe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivNoveGrupe.Location = new System.Drawing.Point(242, 68);
            this.tbNazivNoveGrupe.MaxLength = 100;
            this.tbNazivNoveGrupe.Name = "tbNazivNoveGrupe";
            this.tbNazivNoveGrupe.Size = new System.Drawing.Size(282, 22);
            this.tbNazivNoveGrupe.TabIndex = 5;
            this.tbNazivNoveGrupe.TabStop = false;
            // 
            // IzmjenaGrupe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 156);
            this.Controls.Add(this.tbNazivNoveGrupe);
            this.Controls.Add(this.tbNazivStareGrupe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSifraNoveGrupe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSifraStareGrupe);
            this.Controls.Add(this.tbNazivArtikla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSifra);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnSnimi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(552, 195);
            this.MinimumSize = new System.Drawing.Size(552, 195);
            this.Name = "IzmjenaGrupe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Izmjena grupe artikla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Button btnSnimi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSifra;
        private System.Windows.Forms.TextBox tbNazivArtikla;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSifraStareGrupe;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbSifraNoveGrupe;
        private System.Windows.Forms.TextBox tbNazivStareGrupe;
        private System.Windows.Forms.TextBox tbNazivNoveGrupe;
    }
}
