namespace almeFen
{
    partial class SifriranjeArtikala
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SifriranjeArtikala));
            this.bgwUvezi = new System.ComponentModel.BackgroundWorker();
            this.rtbLogGreske = new System.Windows.Forms.RichTextBox();
            this.msAlati = new System.Windows.Forms.MenuStrip();
            this.generišiPredložakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapisnikUPDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ostaloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izmjenaGrupeArtikalaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izmjenaProizvođačaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izmjenaDobavljačaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zabranaUlazaArtiklaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ssInfo = new System.Windows.Forms.StatusStrip();
            this.tspgbUvoz = new System.Windows.Forms.ToolStripProgressBar();
            this.llInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbGlavna = new System.Windows.Forms.GroupBox();
            this.btnUveziStavke = new System.Windows.Forms.Button();
            this.msAlati.SuspendLayout();
            this.ssInfo.SuspendLayout();
            this.gbGlavna.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgwUvezi
            // 
            this.bgwUvezi.WorkerReportsProgress = true;
            this.bgwUvezi.WorkerSupportsCancellation = true;
            this.bgwUvezi.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUvezi_DoWork);
            this.bgwUvezi.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUvezi_RunWorkerCompleted);
            // 
            // rtbLogGreske
            // 
            this.rtbLogGreske.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbLogGreske.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtbLogGreske.Location = new System.Drawing.Point(12, 123);
            this.rtbLogGreske.Name = "rtbLogGreske";
            this.rtbLogGreske.ReadOnly = true;
            this.rtbLogGreske.Size = new System.Drawing.Size(760, 413);
            this.rtbLogGreske.TabIndex = 101;
            this.rtbLogGreske.Text = "";
            // 
            // msAlati
            // 
            this.msAlati.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generišiPredložakToolStripMenuItem,
            this.zapisnikUPDFToolStripMenuItem1,
            this.ostaloToolStripMenuItem});
            this.msAlati.Location = new System.Drawing.Point(0, 0);
            this.msAlati.Name = "msAlati";
            this.msAlati.Size = new System.Drawing.Size(784, 29);
            this.msAlati.TabIndex = 102;
            // 
            // generišiPredložakToolStripMenuItem
            // 
            this.generišiPredložakToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.generišiPredložakToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generišiPredložakToolStripMenuItem.Image")));
            this.generišiPredložakToolStripMenuItem.Name = "generišiPredložakToolStripMenuItem";
            this.generišiPredložakToolStripMenuItem.Size = new System.Drawing.Size(173, 25);
            this.generišiPredložakToolStripMenuItem.Text = "Generiši predložak";
            this.generišiPredložakToolStripMenuItem.Click += new System.EventHandler(this.generišiPredložakToolStripMenuItem_Click);
            // 
            // zapisnikUPDFToolStripMenuItem1
            // 
            this.zapisnikUPDFToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.zapisnikUPDFToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("zapisnikUPDFToolStripMenuItem1.Image")));
            this.zapisnikUPDFToolStripMenuItem1.Name = "zapisnikUPDFToolStripMenuItem1";
            this.zapisnikUPDFToolStripMenuItem1.Size = new System.Drawing.Size(142, 25);
            this.zapisnikUPDFToolStripMenuItem1.Text = "Zapisnik u PDF";
            this.zapisnikUPDFToolStripMenuItem1.Click += new System.EventHandler(this.zapisnikUPDFToolStripMenuItem1_Click);
            // 
            // ostaloToolStripMenuItem
            // 
            this.ostaloToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.izmjenaGrupeArtikalaToolStripMenuItem,
            this.izmjenaProizvođačaToolStripMenuItem,
            this.izmjenaDobavljačaToolStripMenuItem,
            this.zabranaUlazaArtiklaToolStripMenuItem});
            this.ostaloToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.ostaloToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ostaloToolStripMenuItem.Image")));
            this.ostaloToolStripMenuItem.Name = "ostaloToolStripMenuItem";
            this.ostaloToolStripMenuItem.Size = new System.Drawing.Size(71, 25);
            this.ostaloToolStripMenuItem.Text = "Alati";
            // 
            // izmjenaGrupeArtikalaToolStripMenuItem
            // 
            this.izmjenaGrupeArtikalaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("izmjenaGrupeArtikalaToolStripMenuItem.Image")));
            this.izmjenaGrupeArtikalaToolStripMenuItem.Name = "izmjenaGrupeArtikalaToolStripMenuItem";
            this.izmjenaGrupeArtikalaToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.izmjenaGrupeArtikalaToolStripMenuItem.Text = "Izmjena grupe artikla";
            this.izmjenaGrupeArtikalaToolStripMenuItem.Click += new System.EventHandler(this.izmjenaGrupeArtikalaToolStripMenuItem_Click);
            // 
            // izmjenaProizvođačaToolStripMenuItem
            // 
            this.izmjenaProizvođačaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("izmjenaProizvođačaToolStripMenuItem.Image")));
            this.izmjenaProizvođačaToolStripMenuItem.Name = "izmjenaProizvođačaToolStripMenuItem";
            this.izmjenaProizvođačaToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.izmjenaProizvođačaToolStripMenuItem.Text = "Izmjena proizvođača artikla";
            this.izmjenaProizvođačaToolStripMenuItem.Click += new System.EventHandler(this.izmjenaProizvođačaToolStripMenuItem_Click);
            // 
            // izmjenaDobavljačaToolStripMenuItem
            // 
            this.izmjenaDobavljačaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("izmjenaDobavljačaToolStripMenuItem.Image")));
            this.izmjenaDobavljačaToolStripMenuItem.Name = "izmjenaDobavljačaToolStripMenuItem";
            this.izmjenaDobavljačaToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.izmjenaDobavljačaToolStripMenuItem.Text = "Izmjena dobavljača artikla";
            this.izmjenaDobavljačaToolStripMenuItem.Click += new System.EventHandler(this.izmjenaDobavljačaToolStripMenuItem_Click);
            // 
            // zabranaUlazaArtiklaToolStripMenuItem
            // 
            this.zabranaUlazaArtiklaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zabranaUlazaArtiklaToolStripMenuItem.Image")));
            this.zabranaUlazaArtiklaToolStripMenuItem.Name = "zabranaUlazaArtiklaToolStripMenuItem";
            this.zabranaUlazaArtiklaToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.zabranaUlazaArtiklaToolStripMenuItem.Text = "Zabrana ulaza artikla";
            this.zabranaUlazaArtiklaToolStripMenuItem.Click += new System.EventHandler(this.zabranaUlazaArtiklaToolStripMenuItem_Click);
            // 
            // ssInfo
            // 
            this.ssInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspgbUvoz,
            this.llInfo});
            this.ssInfo.Location = new System.Drawing.Point(0, 539);
            this.ssInfo.Name = "ssInfo";
            this.ssInfo.Size = new System.Drawing.Size(784, 22);
            this.ssInfo.TabIndex = 103;
            // 
            // tspgbUvoz
            // 
            this.tspgbUvoz.Margin = new System.Windows.Forms.Padding(10, 3, 1, 3);
            this.tspgbUvoz.Name = "tspgbUvoz";
            this.tspgbUvoz.Size = new System.Drawing.Size(500, 16);
            // 
            // llInfo
            // 
            this.llInfo.Name = "llInfo";
            this.llInfo.Size = new System.Drawing.Size(91, 17);
            this.llInfo.Text = "Spreman za rad.";
            // 
            // gbGlavna
            // 
            this.gbGlavna.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGlavna.Controls.Add(this.btnUveziStavke);
            this.gbGlavna.Location = new System.Drawing.Point(12, 32);
            this.gbGlavna.Name = "gbGlavna";
            this.gbGlavna.Size = new System.Drawing.Size(760, 85);
            this.gbGlavna.TabIndex = 104;
            this.gbGlavna.TabStop = false;
            // 
            // btnUveziStavke
            // 
            this.btnUveziStavke.Image = ((System.Drawing.Image)(resources.GetObject("btnUveziStavke.Image")));
            this.btnUveziStavke.Location = new System.Drawing.Point(12, 19);
            this.btnUveziStavke.Name = "btnUveziStavke";
            this.btnUveziStavke.Size = new System.Drawing.Size(137, 48);
            this.btnUveziStavke.TabIndex = 10;
            this.btnUveziStavke.Text = "Uvezi stavke";
            this.btnUveziStavke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUveziStavke.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUveziStavke.UseVisualStyleBackColor = true;
            this.btnUveziStavke.Click += new System.EventHandler(this.btnUveziStavke_Click);
            // 
            // SifriranjeArtikala
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gbGlavna);
            this.Controls.Add(this.ssInfo);
            this.Controls.Add(this.rtbLogGreske);
            this.Controls.Add(this.msAlati);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msAlati;
            this.Name = "SifriranjeArtikala";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Šifriranje artikala";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SifriranjeArtikala_FormClosed);
            this.msAlati.ResumeLayout(false);
            this.msAlati.PerformLayout();
            this.ssInfo.ResumeLayout(false);
            this.ssInfo.PerformLayout();
            this.gbGlavna.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.BackgroundWorker bgwUvezi;
        private System.Windows.Forms.RichTextBox rtbLogGreske;
        private System.Windows.Forms.MenuStrip msAlati;
        private System.Windows.Forms.ToolStripMenuItem ostaloToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izmjenaGrupeArtikalaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izmjenaDobavljačaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izmjenaProizvođačaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zabranaUlazaArtiklaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generišiPredložakToolStripMenuItem;
        private System.Windows.Forms.StatusStrip ssInfo;
        private System.Windows.Forms.ToolStripProgressBar tspgbUvoz;
        private System.Windows.Forms.GroupBox gbGlavna;
        private System.Windows.Forms.Button btnUveziStavke;
        private System.Windows.Forms.ToolStripStatusLabel llInfo;
        private System.Windows.Forms.ToolStripMenuItem zapisnikUPDFToolStripMenuItem1;
    }
}
