namespace almeFen {
    partial class IzmjenaDobav {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IzmjenaDobav));
            this.tbNazivNovogDobavljaca = new System.Windows.Forms.TextBox();
            this.tbNazivStarogDobavljaca = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSifraNovogDobavljaca = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSifraStarogDobavljaca = new System.Windows.Forms.TextBox();
            this.tbNazivArtikla = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSifra = new System.Windows.Forms.TextBox();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbNazivNovogDobavljaca
            // 
            this.tbNazivNovogDobavljaca.Enabled = false;
            this.tbNazivNovogDobavljaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivNovogDobavljaca.Location = new System.Drawing.Point(242, 68);
            this.tbNazivNovogDobavljaca.MaxLength = 100;
            this.tbNazivNovogDobavljaca.Name = "tbNazivNovogDobavljaca";
            this.tbNazivNovogDobavljaca.Size = new System.Drawing.Size(282, 22);
            this.tbNazivNovogDobavljaca.TabIndex = 27;
            this.tbNazivNovogDobavljaca.TabStop = false;
            // 
            // tbNazivStarogDobavljaca
            // 
            this.tbNazivStarogDobavljaca.Enabled = false;
            this.tbNazivStarogDobavljaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivStarogDobavljaca.Location = new System.Drawing.Point(242, 40);
            this.tbNazivStarogDobavljaca.MaxLength = 100;
            this.tbNazivStarogDobavljaca.Name = "tbNazivStarogDobavljaca";
            this.tbNazivStarogDobavljaca.Size = new System.Drawing.Size(282, 22);
            this.tbNazivStarogDobavljaca.TabIndex = 25;
            this.tbNazivStarogDobavljaca.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Novi dobav.:";
            // 
            // tbSifraNovogDobavljaca
            // 
            this.tbSifraNovogDobavljaca.Enabled = false;
            this.tbSifraNovogDobavljaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraNovogDobavljaca.Location = new System.Drawing.Point(102, 68);
            this.tbSifraNovogDobavljaca.MaxLength = 100;
            this.tbSifraNovogDobavljaca.Name = "tbSifraNovogDobavljaca";
            this.tbSifraNovogDobavljaca.Size = new System.Drawing.Size(134, 22);
            this.tbSifraNovogDobavljaca.TabIndex = 26;
            this.tbSifraNovogDobavljaca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSifraNovogDobavljaca_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 16);
            this.label3.TabIndex = 31;
            this.label3.Text = "Stari dobav.:";
            // 
            // tbSifraStarogDobavljaca
            // 
            this.tbSifraStarogDobavljaca.Enabled = false;
            this.tbSifraStarogDobavljaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraStarogDobavljaca.Location = new System.Drawing.Point(102, 40);
            this.tbSifraStarogDobavljaca.MaxLength = 100;
            this.tbSifraStarogDobavljaca.Name = "tbSifraStarogDobavljaca";
            this.tbSifraStarogDobavljaca.Size = new System.Drawing.Size(134, 22);
            this.tbSifraStarogDobavljaca.TabIndex = 24;
            this.tbSifraStarogDobavljaca.TabStop = false;
            // 
            // tbNazivArtikla
            // 
            this.tbNazivArtikla.Enabled = false;
            this.tbNazivArtikla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivArtikla.Location = new System.Drawing.Point(242, 12);
            this.tbNazivArtikla.MaxLength = 100;
            this.tbNazivArtikla.Name = "tbNazivArtikla";
            this.tbNazivArtikla.Size = new System.Drawing.Size(282, 22);
            this.tbNazivArtikla.TabIndex = 23;
            this.tbNazivArtikla.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 30;
            this.label1.Text = "Šifra artikla:";
            // 
            // tbSifra
            // 
            this.tbSifra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSifra.Location = new System.Drawing.Point(102, 12);
            this.tbSifra.MaxLength = 100;
            this.tbSifra.Name = "tbSifra";
            this.tbSifra.Size = new System.Drawing.Size(134, 22);
            this.tbSifra.TabIndex = 22;
            this.tbSifra.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbSifra_PreviewKeyDown);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Image = ((System.Drawing.Image)(resources.GetObject("btnOtkazi.Image")));
            this.btnOtkazi.Location = new System.Drawing.Point(244, 96);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(137, 48);
            this.btnOtkazi.TabIndex = 29;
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
            this.btnSnimi.TabIndex = 28;
            this.btnSnimi.Text = "Spremi izmjene";
            this.btnSnimi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSnimi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // IzmjenaDobav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 156);
            this.Controls.Add(this.tbNazivNovogDobavljaca);
            this.Controls.Add(this.tbNazivStarogDobavljaca);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSifraNovogDobavljaca);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSifraStarogDobavljaca);
            this.Controls.Add(this.tbNazivArtikla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSifra);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnSnimi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(552, 195);
            this.MinimumSize = new System.Drawing.Size(552, 195);
            this.Name = "IzmjenaDobav";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Izmjena dobavljača artikla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbNazivNovogDobavljaca;
        private System.Windows.Forms.TextBox tbNazivStarogDobavljaca;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbSifraNovogDobavljaca;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSifraStarogDobavljaca;
        private System.Windows.Forms.TextBox tbNazivArtikla;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSifra;
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Button btnSnimi;
    }
}
