/*
 * Lets an operator change the supplier of one article in three steps: enter an article code to
 * load its name and current supplier, enter a new supplier code to load its name, then save. Each
 * step unlocks the next by disabling the control just filled and enabling the following one, so
 * the save button only becomes usable after both lookups have succeeded. All three handlers share
 * one connection field, opening it at the start of the handler and closing it at the end. Each
 * handler first checks that the server answers.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace almeFen
{
    public partial class IzmjenaDobav : Form
    {
        /// <summary>
        /// Operator name supplied by the caller; shown in the window title and written into the
        /// updated row.
        /// </summary>
        String Operater;
        /// <summary>
        /// Built once per form from the shared connection string. Each handler opens it and closes
        /// it again, so it is never left open between key presses.
        /// </summary>
        SqlConnection kon = new SqlConnection(Prijava.KonText);
        public IzmjenaDobav(String Operater)
        {
            InitializeComponent();
            this.Operater = Operater;
            // Appends the operator to the title set by the designer, for example "Izmjena
            // dobavljača artikla - ana".
            Text = Text + " - " + Operater;
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// First step. On Enter it looks up the typed article code and, if found, locks the code
        /// and moves focus to the new-supplier box.
        /// </summary>
        private void tbSifra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // When the server does not answer, no connection is attempted. The code is cleared
                // and the user must type it again.
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška spajanja: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifra.Clear();
                        tbSifra.Focus();
                        // Returns before the close block below because the connection never
                        // opened.
                        return;
                    }
                    try
                    {
                        // The INNER JOIN means an article whose current supplier has no matching
                        // KOMITENT row returns nothing and is reported as not existing. Only rows
                        // with BrojPoduzeca 1 are searched, the same company number the update
                        // uses.
                        SqlCommand cmd = new SqlCommand("SELECT SIFMAT.ŠifraMat, SIFMAT.NazivMat, SIFMAT.Dobavljač, KOMITENT.ImeKomit1 FROM SIFMAT INNER JOIN KOMITENT ON SIFMAT.Dobavljač = KOMITENT.SifKomit WHERE (SIFMAT.ŠifraMat = @SifraMat AND SIFMAT.BrojPoduzeca = 1)", kon);
                        cmd.Parameters.AddWithValue("@SifraMat", tbSifra.Text);
                        SqlDataReader read = cmd.ExecuteReader();
                        // If several rows came back, each pass overwrites the boxes, so the last
                        // row's values are the ones left on screen.
                        if (read.HasRows)
                        {
                            while (read.Read())
                            {
                                tbSifra.Text = read["ŠifraMat"].ToString();
                                tbNazivArtikla.Text = read["NazivMat"].ToString();
                                tbSifraStarogDobavljaca.Text = read["Dobavljač"].ToString();
                                tbNazivStarogDobavljaca.Text = read["ImeKomit1"].ToString();
                                // Locking the article code keeps the save step working on the
                                // article that was actually looked up.
                                tbSifra.Enabled = false;
                                tbSifraNovogDobavljaca.Enabled = true;
                                tbSifraNovogDobavljaca.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Šifra artikla: " + tbSifra.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tbSifra.Clear();
                            tbSifra.Focus();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("SQL greška: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifra.Clear();
                        tbSifra.Focus();
                    }
                    // Runs after both success and SQL failure, so the connection is closed either
                    // way.
                    try
                    {
                        kon.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška prekida: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If closing fails, the form itself is closed.
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbSifra.Clear();
                    tbSifra.Focus();
                }
            }
        }

        /// <summary>
        /// Second step, same pattern as the article lookup. It validates the new supplier code
        /// against KOMITENT before allowing a save.
        /// </summary>
        private void tbSifraNovogDobavljaca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška spajanja: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifraNovogDobavljaca.Clear();
                        tbSifraNovogDobavljaca.Focus();
                        return;
                    }
                    try
                    {
                        // Checks only that the supplier exists; there is no company filter here,
                        // unlike the article query.
                        SqlCommand cmd = new SqlCommand("SELECT SifKomit, ImeKomit1 from KOMITENT where SifKomit = @SifKomit", kon);
                        cmd.Parameters.AddWithValue("@SifKomit", tbSifraNovogDobavljaca.Text);
                        SqlDataReader read = cmd.ExecuteReader();
                        if (read.HasRows)
                        {
                            while (read.Read())
                            {
                                tbSifraNovogDobavljaca.Text = read["SifKomit"].ToString();
                                tbNazivNovogDobavljaca.Text = read["ImeKomit1"].ToString();
                                // Freezing the code here means the value saved later is the one
                                // just confirmed. The save button is enabled only at this point.
                                tbSifraNovogDobavljaca.Enabled = false;
                                btnSnimi.Enabled = true;
                                btnSnimi.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Šifra novog dobavljača: " + tbSifraNovogDobavljaca.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tbSifraNovogDobavljaca.Clear();
                            tbSifraNovogDobavljaca.Focus();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("SQL greška: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbSifraNovogDobavljaca.Clear();
                        tbSifraNovogDobavljaca.Focus();
                    }
                    try
                    {
                        kon.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška prekida: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbSifraNovogDobavljaca.Clear();
                    tbSifraNovogDobavljaca.Focus();
                }
            }
            
        }

        /// <summary>
        /// Final step. It writes the chosen supplier and the operator onto the article row for
        /// company 1, then closes the form on success.
        /// </summary>
        private void btnSnimi_Click(object sender, EventArgs e)
        {
            if (Prijava.ServerOdgovara())
            {
                try
                {
                    kon.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Greška spajanja: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnSnimi.Focus();
                    return;
                }
                try
                {
                    // The parameters are first copied into typed local variables. The supplier
                    // code text is therefore converted to int by SQL Server, and if that
                    // conversion fails the error reaches the catch below as a SQL error.
                    SqlCommand cmd = new SqlCommand("declare @BP int " +
                                                    "set @BP = 1 " +
                                                    "declare @SM nvarchar(20) " +
                                                    "set @SM = @SifraMat " +
                                                    "declare @SK int " +
                                                    "set @SK = @SifKomit " +
                                                    "declare @OP nvarchar(10) " +
                                                    "set @OP = @Operater " +
                                                    "UPDATE SIFMAT SET Dobavljač = @SK, Operater = @OP where BrojPoduzeca = @BP AND ŠifraMat = @SM", kon);
                    // Both codes are read from the locked text boxes filled by the two lookup
                    // steps.
                    cmd.Parameters.AddWithValue("@SifraMat", tbSifra.Text);
                    cmd.Parameters.AddWithValue("@SifKomit", tbSifraNovogDobavljaca.Text);
                    // A null operator is sent as SQL NULL through DBNull.Value instead of being
                    // passed as a null parameter value.
                    cmd.Parameters.AddWithValue("@Operater", (object)Operater ?? DBNull.Value);
                    // Reports the affected row count, normally "1" for one matching article.
                    // Close() does not end this handler, so the connection close below still runs.
                    MessageBox.Show("Uspješno izmjenjen " + cmd.ExecuteNonQuery().ToString() + " zapis.");
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("SQL greška: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the form stays open with the button focused so the save can be
                    // retried.
                    btnSnimi.Focus();
                }
                // Reached after success or failure of the update, so the connection is released
                // before the form goes away.
                try
                {
                    kon.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Greška prekida: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnSnimi.Focus();
            }
            
        }
    }
}
