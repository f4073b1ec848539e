namespace almeFen
{
    partial class Prijava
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prijava));
            this.btnOtkaziPrijavu = new System.Windows.Forms.Button();
            this.btnPrijava = new System.Windows.Forms.Button();
            this.txtLozinka = new System.Windows.Forms.TextBox();
            this.txtOperater = new System.Windows.Forms.TextBox();
            this.lbOperater = new System.Windows.Forms.Label();
            this.lbLozinka = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOtkaziPrijavu
            // 
            this.btnOtkaziPrijavu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtkaziPrijavu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnOtkaziPrijavu.Image = ((System.Drawing.Image)(resources.GetObject("btnOtkaziPrijavu.Image")));
            this.btnOtkaziPrijavu.Location = new System.Drawing.Point(226, 74);
            this.btnOtkaziPrijavu.Name = "btnOtkaziPrijavu";
            this.btnOtkaziPrijavu.Size = new System.Drawing.Size(84, 31);
            this.btnOtkaziPrijavu.TabIndex = 87;
            this.btnOtkaziPrijavu.Text = "Otkaži";
            this.btnOtkaziPrijavu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOtkaziPrijavu.UseVisualStyleBackColor = true;
            this.btnOtkaziPrijavu.Click += new System.EventHandler(this.btnOtkaziPrijavu_Click);
            // 
            // btnPrijava
            // 
            this.btnPrijava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrijava.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnPrijava.Image = ((System.Drawing.Image)(resources.GetObject("btnPrijava.Image")));
            this.btnPrijava.Location = new System.Drawing.Point(136, 74);
            this.btnPrijava.Name = "btnPrijava";
            this.btnPrijava.Size = new System.Drawing.Size(84, 31);
            this.btnPrijava.TabIndex = 86;
            this.btnPrijava.Text = "Prijava";
            this.btnPrijava.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrijava.UseVisualStyleBackColor = true;
            this.btnPrijava.Click += new System.EventHandler(this.btnPrijava_Click);
            // 
            // txtLozinka
            // 
            this.txtLozinka.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.txtLozinka.Location = new System.Drawing.Point(98, 42);
            this.txtLozinka.MaxLength = 30;
            this.txtLozinka.Name = "txtLozinka";
            this.txtLozinka.PasswordChar = '*';
            this.txtLozinka.Size = new System.Drawing.Size(212, 26);
            this.txtLozinka.TabIndex = 83;
            this.txtLozinka.WordWrap = false;
            this.txtLozinka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLozinka_KeyDown);
            // 
            // txtOperater
            // 
            this.txtOperater.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOperater.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.txtOperater.Location = new System.Drawing.Point(98, 9);
            this.txtOperater.MaxLength = 30;
            this.txtOperater.Name = "txtOperater";
            this.txtOperater.Size = new System.Drawing.Size(212, 26);
            this.txtOperater.TabIndex = 82;
            this.txtOperater.WordWrap = false;
            this.txtOperater.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOperater_KeyDown);
            this.txtOperater.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtOperater_PreviewKeyDown);
            // 
            // lbOperater
            // 
            this.lbOperater.AutoSize = true;
            this.lbOperater.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.lbOperater.Location = new System.Drawing.Point(12, 12);
            this.lbOperater.Name = "lbOperater";
            this.lbOperater.Size = new System.Drawing.Size(80, 20);
            this.lbOperater.TabIndex = 84;
            this.lbOperater.Text = "Operater:";
            // 
            // lbLozinka
            // 
            this.lbLozinka.AutoSize = true;
            this.lbLozinka.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F);
            this.lbLozinka.Location = new System.Drawing.Point(26, 45);
            this.lbLozinka.Name = "lbLozinka";
            this.lbLozinka.Size = new System.Drawing.Size(66, 20);
            this.lbLozinka.TabIndex = 85;
            this.lbLozinka.Text = "lozinka:";
            // 
            // Prijava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 115);
            this.Controls.Add(this.btnOtkaziPrijavu);
            this.Controls.Add(this.btnPrijava);
            this.Controls.Add(this.txtLozinka);
            this.Controls.Add(this.txtOperater);
            this.Controls.Add(this.lbOperater);
            this.Controls.Add(this.lbLozinka);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(338, 154);
            this.MinimumSize = new System.Drawing.Size(338, 154);
            this.Name = "Prijava";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prijava - Šifriranje artikala";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOtkaziPrijavu;
        private System.Windows.Forms.Button btnPrijava;
        private System.Windows.Forms.TextBox txtLozinka;
        private System.Windows.Forms.TextBox txtOperater;
        private System.Windows.Forms.Label lbOperater;
        private System.Windows.Forms.Label lbLozinka;
    }
}
