/*
 * Windows Forms dialog that moves one article to a different producer in the SIFMAT table. The
 * user types an article code and presses Enter, which loads the article and its current producer;
 * then types a new producer code and presses Enter, which checks it against KOMITENT; then saves.
 * Each step enables the next control and disables the finished one, so the save button can only be
 * reached after both lookups succeed. All three handlers share one SqlConnection, opening it and
 * closing it again within the same handler.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace almeFen
{
    public class IzmjenaProizv : Form
    {
        /// <summary>
        /// Operator name from the constructor; it is appended to the window title and written into
        /// SIFMAT.Operater when saving.
        /// </summary>
        string Operater;
        private IContainer components;
        private TextBox tbNazivNovogProizvodjaca;
        private TextBox tbNazivStarogProizvodjaca;
        private Label label4;
        private TextBox tbSifraNovogProizvodjaca;
        private Label label3;
        private TextBox tbSifraStarogProizvodjaca;
        private TextBox tbNazivArtikla;
        private Label label1;
        private TextBox tbSifra;
        private Button btnOtkazi;
        private Button btnSnimi;
        /// <summary>
        /// Built from Prijava.KonText when the form is created and shared by the three database
        /// handlers. SqlConnection.Open throws if the connection is already open, so every handler
        /// must close it before it returns.
        /// </summary>
        SqlConnection kon = new SqlConnection(Prijava.KonText);

        public IzmjenaProizv(string Operater)
        {
            InitializeComponent();
            this.Operater = Operater;
            this.Text = this.Text + " - " + Operater;
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Article lookup, triggered by Enter. If Open fails, the handler returns before the query,
        /// so the close step runs only after a successful Open.
        /// </summary>
        private void tbSifra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("Greška spajanja: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifra.Clear();
                        tbSifra.Focus();
                        return;
                    }
                    try
                    {
                        // The query is limited to company number 1, and the inner join means an
                        // article whose producer code has no KOMITENT row returns nothing. Such an
                        // article is reported as nonexistent even when it exists in SIFMAT.
                        SqlCommand cmd = new SqlCommand("SELECT SIFMAT.ŠifraMat, SIFMAT.NazivMat, SIFMAT.Proizvođač, KOMITENT.ImeKomit1 FROM SIFMAT INNER JOIN KOMITENT ON SIFMAT.Proizvođač = KOMITENT.SifKomit WHERE (SIFMAT.ŠifraMat = @Sifra AND SIFMAT.BrojPoduzeca = 1)", kon);
                        cmd.Parameters.AddWithValue("@Sifra", tbSifra.Text);
                        SqlDataReader Citac = cmd.ExecuteReader();
                        if (Citac.HasRows)
                        {
                            // If several rows match, each pass overwrites the boxes, so the last
                            // row's values are kept. Disabling tbSifra fixes the article code that
                            // the save step reads back later.
                            while (Citac.Read())
                            {
                                tbSifra.Text = Citac["ŠifraMat"].ToString();
                                tbNazivArtikla.Text = Citac["NazivMat"].ToString();
                                tbSifraStarogProizvodjaca.Text = Citac["Proizvođač"].ToString();
                                tbNazivStarogProizvodjaca.Text = Citac["ImeKomit1"].ToString();
                                tbSifra.Enabled = false;
                                tbSifraNovogProizvodjaca.Enabled = true;
                                tbSifraNovogProizvodjaca.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Šifra artikla: " + tbSifra.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tbSifra.Clear();
                            tbSifra.Focus();
                        }
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("SQL greška: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifra.Clear();
                        tbSifra.Focus();
                    }
                    try
                    {
                        kon.Close();
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("Greška prekida: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbSifra.Clear();
                    tbSifra.Focus();
                }
            }
        }

        /// <summary>
        /// New-producer lookup, triggered by Enter, with the same open/query/close pattern as the
        /// article lookup. A successful lookup is the only place btnSnimi is enabled.
        /// </summary>
        private void tbSifraNovogProizvodjaca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("Greška spajanja: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifraNovogProizvodjaca.Clear();
                        tbSifraNovogProizvodjaca.Focus();
                        return;
                    }
                    try
                    {
                        // Unlike the article query, this one has no company filter: any KOMITENT
                        // row with this code is accepted as the new producer.
                        SqlCommand cmd = new SqlCommand("SELECT SifKomit, ImeKomit1 from KOMITENT where SifKomit = @SifKomit", kon);
                        cmd.Parameters.AddWithValue("@SifKomit", tbSifraNovogProizvodjaca.Text);
                        SqlDataReader Citac = cmd.ExecuteReader();
                        if (Citac.HasRows)
                        {
                            while (Citac.Read())
                            {
                                tbSifraNovogProizvodjaca.Text = Citac["SifKomit"].ToString();
                                tbNazivNovogProizvodjaca.Text = Citac["ImeKomit1"].ToString();
                                tbSifraNovogProizvodjaca.Enabled = false;
                                btnSnimi.Enabled = true;
                                btnSnimi.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Šifra novog proizvođača: " + tbSifraNovogProizvodjaca.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tbSifraNovogProizvodjaca.Clear();
                            tbSifraNovogProizvodjaca.Focus();
                        }
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("SQL greška: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifraNovogProizvodjaca.Clear();
                        tbSifraNovogProizvodjaca.Focus();
                    }
                    try
                    {
                        kon.Close();
                    }
                    catch (Exception izuzetak)
                    {
                        MessageBox.Show("Greška prekida: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbSifraNovogProizvodjaca.Clear();
                    tbSifraNovogProizvodjaca.Focus();
                }
            }
        }

        /// <summary>
        /// Saves the change using the article code from tbSifra and the producer code from
        /// tbSifraNovogProizvodjaca. Both boxes were locked by the lookups, so their values are the
        /// ones that were checked.
        /// </summary>
        private void btnSnimi_Click(object sender, EventArgs e)
        {
            if (Prijava.ServerOdgovara())
            {
                try
                {
                    kon.Open();
                }
                catch (Exception izuzetak)
                {
                    MessageBox.Show("Greška spajanja: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnSnimi.Focus();
                    return;
                }
                try
                {
                    // The batch copies the parameters into typed locals. Because @SK is int, a
                    // producer code that is not numeric fails conversion on the server and ends in
                    // the catch below. @OP is nvarchar(10), and the WHERE clause repeats the
                    // company-1 filter used by the lookup.
                    SqlCommand cmd = new SqlCommand("declare @BP int set @BP = 1 declare @SM nvarchar(20) set @SM = @Sifra declare @SK int set @SK = @NoviProizvodjac declare @OP nvarchar(10) set @OP = @Operater UPDATE SIFMAT SET Proizvođač = @SK, Operater = @OP where BrojPoduzeca = @BP AND ŠifraMat = @SM", kon);
                    cmd.Parameters.AddWithValue("@Sifra", tbSifra.Text);
                    cmd.Parameters.AddWithValue("@NoviProizvodjac", tbSifraNovogProizvodjaca.Text);
                    // A null operator is sent as DBNull, so the column receives SQL NULL.
                    cmd.Parameters.AddWithValue("@Operater", (object)Operater ?? DBNull.Value);
                    // ExecuteNonQuery returns the number of updated rows, for example 1 when the
                    // article row exists; that count goes into the message. The form closes right
                    // after, and the connection close step below still runs.
                    MessageBox.Show("Uspješno izmjenjen " + cmd.ExecuteNonQuery().ToString() + " zapis.");
                    Close();
                }
                catch (Exception izuzetak)
                {
                    // On failure the form stays open with the save button focused, so the user can
                    // try again.
                    MessageBox.Show("SQL greška: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnSnimi.Focus();
                }
                try
                {
                    kon.Close();
                }
                catch (Exception izuzetak)
                {
                    MessageBox.Show("Greška prekida: " + izuzetak.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnSnimi.Focus();
            }
        }

        /// <summary>
        /// Releases the designer components container along with the form.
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
        /// Sets the starting state that enforces the step order: only tbSifra is enabled at first,
        /// while the new-producer box and btnSnimi start disabled. The name boxes are display-only,
        /// with TabStop off. tbSifra listens to PreviewKeyDown and the new-producer box to KeyDown,
        /// which wires Enter to the two lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IzmjenaProizv));
            this.tbNazivNovogProizvodjaca = new TextBox();
            this.tbNazivStarogProizvodjaca = new TextBox();
            this.label4 = new Label();
            this.tbSifraNovogProizvodjaca = new TextBox();
            this.label3 = new Label();
            this.tbSifraStarogProizvodjaca = new TextBox();
            this.tbNazivArtikla = new TextBox();
            this.label1 = new Label();
            this.tbSifra = new TextBox();
            this.btnOtkazi = new Button();
            this.btnSnimi = new Button();
            this.SuspendLayout();
            // 
            // tbNazivNovogProizvodjaca
            // 
            this.tbNazivNovogProizvodjaca.Enabled = false;
            this.tbNazivNovogProizvodjaca.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivNovogProizvodjaca.Location = new Point(242, 68);
            this.tbNazivNovogProizvodjaca.MaxLength = 100;
            this.tbNazivNovogProizvodjaca.Name = "tbNazivNovogProizvodjaca";
            this.tbNazivNovogProizvodjaca.Size = new Size(282, 22);
            this.tbNazivNovogProizvodjaca.TabIndex = 16;
            this.tbNazivNovogProizvodjaca.TabStop = false;
            // 
            // tbNazivStarogProizvodjaca
            // 
            this.tbNazivStarogProizvodjaca.Enabled = false;
            this.tbNazivStarogProizvodjaca.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivStarogProizvodjaca.Location = new Point(242, 40);
            this.tbNazivStarogProizvodjaca.MaxLength = 100;
            this.tbNazivStarogProizvodjaca.Name = "tbNazivStarogProizvodjaca";
            this.tbNazivStarogProizvodjaca.Size = new Size(282, 22);
            this.tbNazivStarogProizvodjaca.TabIndex = 14;
            this.tbNazivStarogProizvodjaca.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new Point(12, 71);
            this.label4.Name = "label4";
            this.label4.Size = new Size(81, 16);
            this.label4.TabIndex = 21;
            this.label4.Text = "Novi proizv.:";
            // 
            // tbSifraNovogProizvodjaca
            // 
            this.tbSifraNovogProizvodjaca.Enabled = false;
            this.tbSifraNovogProizvodjaca.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraNovogProizvodjaca.Location = new Point(102, 68);
            this.tbSifraNovogProizvodjaca.MaxLength = 100;
            this.tbSifraNovogProizvodjaca.Name = "tbSifraNovogProizvodjaca";
            this.tbSifraNovogProizvodjaca.Size = new Size(134, 22);
            this.tbSifraNovogProizvodjaca.TabIndex = 15;
            this.tbSifraNovogProizvodjaca.KeyDown += new KeyEventHandler(this.tbSifraNovogProizvodjaca_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "Stari proizv.:";
            // 
            // tbSifraStarogProizvodjaca
            // 
            this.tbSifraStarogProizvodjaca.Enabled = false;
            this.tbSifraStarogProizvodjaca.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbSifraStarogProizvodjaca.Location = new Point(102, 40);
            this.tbSifraStarogProizvodjaca.MaxLength = 100;
            this.tbSifraStarogProizvodjaca.Name = "tbSifraStarogProizvodjaca";
            this.tbSifraStarogProizvodjaca.Size = new Size(134, 22);
            this.tbSifraStarogProizvodjaca.TabIndex = 13;
            this.tbSifraStarogProizvodjaca.TabStop = false;
            // 
            // tbNazivArtikla
            // 
            this.tbNazivArtikla.Enabled = false;
            this.tbNazivArtikla.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbNazivArtikla.Location = new Point(242, 12);
            this.tbNazivArtikla.MaxLength = 100;
            this.tbNazivArtikla.Name = "tbNazivArtikla";
            this.tbNazivArtikla.Size = new Size(282, 22);
            this.tbNazivArtikla.TabIndex = 12;
            this.tbNazivArtikla.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Šifra artikla:";
            // 
            // tbSifra
            // 
            this.tbSifra.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbSifra.Location = new Point(102, 12);
            this.tbSifra.MaxLength = 100;
            this.tbSifra.Name = "tbSifra";
            this.tbSifra.Size = new Size(134, 22);
            this.tbSifra.TabIndex = 11;
            this.tbSifra.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tbSifra_PreviewKeyDown);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Image = ((Image)(resources.GetObject("btnOtkazi.Image")));
            this.btnOtkazi.Location = new Point(244, 96);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new Size(137, 48);
            this.btnOtkazi.TabIndex = 18;
            this.btnOtkazi.Text = "Otkaži";
            this.btnOtkazi.TextAlign = ContentAlignment.MiddleRight;
            this.btnOtkazi.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new EventHandler(this.btnOtkazi_Click);
            // 
            // btnSnimi
            // 
            this.btnSnimi.Enabled = false;
            this.btnSnimi.Image = ((Image)(resources.GetObject("btnSnimi.Image")));
            this.btnSnimi.Location = new Point(387, 96);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new Size(137, 48);
            this.btnSnimi.TabIndex = 17;
            this.btnSnimi.Text = "Spremi izmjene";
            this.btnSnimi.TextAlign = ContentAlignment.MiddleRight;
            this.btnSnimi.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new EventHandler(this.btnSnimi_Click);
            // 
            // IzmjenaProizv
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(536, 156);
            this.Controls.Add(this.tbNazivNovogProizvodjaca);
            this.Controls.Add(this.tbNazivStarogProizvodjaca);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSifraNovogProizvodjaca);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSifraStarogProizvodjaca);
            this.Controls.Add(this.tbNazivArtikla);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSifra);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnSnimi);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(552, 195);
            this.MinimumSize = new Size(552, 195);
            this.Name = "IzmjenaProizv";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Izmjena proizvođača artikla";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
