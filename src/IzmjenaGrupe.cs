/*
 * Moves one article to a different product group in three steps, each of which unlocks the next.
 * Pressing Enter in the article code box looks the article up and opens the new group box.
 * Pressing Enter there checks that the group exists and enables the save button. Saving writes the
 * new group and the operator to the article row. Each step calls Prijava.ServerOdgovara first,
 * then opens the one shared connection and closes it again before the handler ends.
 */
using System;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace almeFen {
    public partial class IzmjenaGrupe : Form {
        /// <summary>
        /// Built once from Prijava.KonText and reused by all three handlers, so each handler must
        /// close it before the next can call Open.
        /// </summary>
        SqlConnection kon = new SqlConnection(Prijava.KonText);
        private string Operater;
        /// <summary>
        /// The operator name is kept for the UPDATE's Operater column and is also appended to the
        /// window title.
        /// </summary>
        public IzmjenaGrupe(string Operater) {
            InitializeComponent();
            this.Operater = Operater;
            Text = Text + " - " + Operater;
        }
        private void btnOtkazi_Click(object sender, EventArgs e) => Close();
        private void tbSifra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                if (Prijava.ServerOdgovara()) {
                    // If Open fails, the message is shown and the handler stops there.
                    try { kon.Open(); } catch (Exception Ex) { MessageBox.Show("Greška spajanja: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifra.Clear(); tbSifra.Focus(); return; }
                    try {
                        // INNER JOIN means an article whose group code has no MGrupe row returns
                        // nothing and is reported as not existing. Only rows with BrojPoduzeca 1
                        // are searched.
                        SqlCommand cmd = new SqlCommand("SELECT        SIFMAT.ŠifraMat, SIFMAT.NazivMat, SIFMAT.Grupa, MGrupe.Naziv " +
                            "FROM SIFMAT INNER JOIN MGrupe ON SIFMAT.Grupa = MGrupe.Sifra " +
                            "WHERE(SIFMAT.ŠifraMat = @SifraMat AND SIFMAT.BrojPoduzeca = 1)", kon);
                        cmd.Parameters.AddWithValue("@SifraMat", tbSifra.Text);
                        SqlDataReader reader = cmd.ExecuteReader();
                        if (reader.HasRows) {
                            while (reader.Read()) {
                                // The box is overwritten with the code as stored in the database.
                                // If several rows match, the last one read is what stays.
                                tbSifra.Text = reader["ŠifraMat"].ToString();
                                tbNazivArtikla.Text = reader["NazivMat"].ToString();
                                tbSifraStareGrupe.Text = reader["Grupa"].ToString();
                                tbNazivStareGrupe.Text = reader["Naziv"].ToString();
                                // Locking the article code here keeps the code being saved the
                                // same as the one that was looked up.
                                tbSifra.Enabled = false;
                                tbSifraNoveGrupe.Enabled = true;
                                tbSifraNoveGrupe.Focus();
                            }
                        }
                        else { MessageBox.Show("Šifra artikla: " + tbSifra.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifra.Clear(); tbSifra.Focus(); }
                    }
                    catch (Exception Ex) { MessageBox.Show("SQL greška: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifra.Clear(); tbSifra.Focus(); }
                    // This runs after both success and failure. If closing fails, the whole form
                    // is closed.
                    try { kon.Close(); } catch (Exception Ex) { MessageBox.Show("Greška prekida: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); Close(); }
                }
                else { MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); tbSifra.Clear(); tbSifra.Focus(); }
            }
        }
        /// <summary>
        /// Reachable only once both lookups succeeded, because btnSnimi starts disabled and is
        /// enabled only by the new group lookup.
        /// </summary>
        private void btnSnimi_Click(object sender, EventArgs e) {
            if (Prijava.ServerOdgovara()) {
                try { kon.Open(); } catch (Exception Ex) { MessageBox.Show("Greška spajanja: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); btnSnimi.Focus(); return; }
                try {
                    // Parameters are copied into fixed-width variables, so SQL Server cuts longer
                    // values to 20, 6 or 10 characters before the UPDATE. The company number is
                    // fixed at 1, as in the lookup.
                    SqlCommand cmd = new SqlCommand("declare @BP int " +
                    "set @BP = 1 " +
                    "declare @SM nvarchar(20) " +
                    "set @SM = @pSM " +
                    "declare @GP nvarchar(6) " +
                    "set @GP = @pGP " +
                    "declare @OP nvarchar(10) " +
                    "set @OP = @pOP " +
                    "UPDATE SIFMAT SET Grupa = @GP, Operater = @OP where BrojPoduzeca = @BP AND ŠifraMat = @SM", kon);
                    cmd.Parameters.AddWithValue("@pSM", tbSifra.Text);
                    cmd.Parameters.AddWithValue("@pGP", tbSifraNoveGrupe.Text);
                    // A null operator is sent as DBNull, because a parameter set to plain null is
                    // not sent with the command.
                    cmd.Parameters.AddWithValue("@pOP", (object)Operater ?? DBNull.Value);
                    // Shows the number of rows the UPDATE reports, normally 1. The form is closed
                    // next, but the kon.Close step below still runs.
                    MessageBox.Show("Uspješno izmjenjen " + cmd.ExecuteNonQuery().ToString() + " zapis.");
                    Close();
                }
                catch (Exception Ex) { MessageBox.Show("SQL greška: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); btnSnimi.Focus(); }
                try { kon.Close(); } catch (Exception Ex) { MessageBox.Show("Greška prekida: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); Close(); }
            }
            else { MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); btnSnimi.Focus(); }
        }
        private void tbSifraNoveGrupe_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                if (Prijava.ServerOdgovara()) {
                    try { kon.Open(); } catch (Exception Ex) { MessageBox.Show("Greška spajanja: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifraNoveGrupe.Clear(); tbSifraNoveGrupe.Focus(); return; }
                    try {
                        // Only checks that the group code exists. No comparison is made with the
                        // old group, so choosing the same group is allowed.
                        SqlCommand cmd = new SqlCommand("SELECT Sifra, Naziv from MGrupe where Sifra = @Sifra", kon);
                        cmd.Parameters.AddWithValue("@Sifra", tbSifraNoveGrupe.Text);
                        SqlDataReader reader = cmd.ExecuteReader();
                        if (reader.HasRows) {
                            while (reader.Read()) {
                                tbSifraNoveGrupe.Text = reader["Sifra"].ToString();
                                tbNazivNoveGrupe.Text = reader["Naziv"].ToString();
                                tbSifraNoveGrupe.Enabled = false;
                                // Save becomes available only after a group that exists has been
                                // confirmed. The group box is locked so the saved code matches the
                                // name shown.
                                btnSnimi.Enabled = true;
                                btnSnimi.Focus();
                            }
                        }
                        else { MessageBox.Show("Šifra nove grupe: " + tbSifraNoveGrupe.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifraNoveGrupe.Clear(); tbSifraNoveGrupe.Focus(); }
                    }
                    catch (Exception Ex) { MessageBox.Show("SQL greška: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); tbSifraNoveGrupe.Clear(); tbSifraNoveGrupe.Focus(); }
                    try { kon.Close(); } catch (Exception Ex) { MessageBox.Show("Greška prekida: " + Ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand); Close(); }
                }
                else { MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); tbSifraNoveGrupe.Clear(); tbSifraNoveGrupe.Focus(); }

            }
        }
    }
}
