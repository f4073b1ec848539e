namespace almeFen
{
    partial class ZabranaUlaza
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZabranaUlaza));
            this.tbNazivArtikla = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSifra = new System.Windows.Forms.TextBox();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxZabranaUlaza = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 41;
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
            this.tbSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSifra_KeyDown);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Image = ((System.Drawing.Image)(resources.GetObject("btnOtkazi.Image")));
            this.btnOtkazi.Location = new System.Drawing.Point(242, 40);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(137, 48);
            this.btnOtkazi.TabIndex = 4;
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
            this.btnSnimi.Location = new System.Drawing.Point(387, 40);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(137, 48);
            this.btnSnimi.TabIndex = 3;
            this.btnSnimi.Text = "Spremi izmjene";
            this.btnSnimi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSnimi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 16);
            this.label3.TabIndex = 42;
            this.label3.Text = "Zabrana ulaza:";
            // 
            // cbxZabranaUlaza
            // 
            this.cbxZabranaUlaza.AutoSize = true;
            this.cbxZabranaUlaza.Enabled = false;
            this.cbxZabranaUlaza.Location = new System.Drawing.Point(115, 45);
            this.cbxZabranaUlaza.Name = "cbxZabranaUlaza";
            this.cbxZabranaUlaza.Size = new System.Drawing.Size(15, 14);
            this.cbxZabranaUlaza.TabIndex = 2;
            this.cbxZabranaUlaza.UseVisualStyleBackColor = true;
            // 
            // ZabranaUlaza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 100);
            this.Controls.Add(this.cbxZabranaUlaza);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNazivArtikla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSifra);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnSnimi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(552, 139);
            this.MinimumSize = new System.Drawing.Size(552, 139);
            this.Name = "ZabranaUlaza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zabrana ulaza artikla";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbNazivArtikla;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSifra;
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Button btnSnimi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbxZabranaUlaza;
    }
}
