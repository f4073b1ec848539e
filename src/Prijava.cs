/*
 * Runs a two-step login against the Operateri table through one shared SqlConnection. Pressing
 * Enter in the operator box pings the configured server and looks the name up. If the name is
 * found, that box is locked and the password box and login button are unlocked; Escape undoes
 * this. The login button pings again and reads the operator's stored password. It then opens
 * SifriranjeArtikala, rejects the input, or offers to store the typed text when none is saved.
 * Each database step opens the shared connection and closes it again at its end, so the next Enter
 * or click can reopen it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace almeFen
{
    public partial class Prijava : Form
    {
        /// <summary>
        /// Read once when the type is first used. If the named connection string is absent, the
        /// indexer yields null and reading ConnectionString throws, so the class cannot initialize.
        /// </summary>
        public static string KonText = ConfigurationManager.ConnectionStrings["OVNAK12"].ConnectionString;
        /// <summary>
        /// Host that ServerOdgovara pings before any query; the database itself is reached through
        /// KonText.
        /// </summary>
        public static string Server = ConfigurationManager.AppSettings["Server"];
        /// <summary>
        /// One connection per form, shared by both database handlers. SqlConnection.Open throws on
        /// a connection that is already open, which is why each handler closes it after its query.
        /// </summary>
        SqlConnection kon = new SqlConnection(Prijava.KonText);

        /// <summary>
        /// True when the server answers a ping. A ping that cannot be sent at all, as on a machine
        /// with no usable network, counts as no answer.
        /// </summary>
        public static bool ServerOdgovara()
        {
            try
            {
                // Only a Success status counts; a timeout or unreachable host returns false
                // without throwing.
                using (Ping ping = new Ping())
                    return ping.Send(Prijava.Server).Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Prijava()
        {
            InitializeComponent();
            // The password step stays locked until the operator name is confirmed in
            // txtOperater_PreviewKeyDown.
            txtLozinka.Enabled = false;
            btnPrijava.Enabled = false;
        }

        private void txtOperater_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape with a name typed resets the form to its first step; Escape on an empty
                // box quits the whole application.
                if (txtOperater.Text != "")
                {
                    btnPrijava.Enabled = false;
                    txtLozinka.Clear();
                    txtLozinka.Enabled = false;
                    txtOperater.Enabled = true;
                    txtOperater.Clear();
                    txtOperater.Focus();
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        private void txtOperater_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Enter and Keys.Return have the same value, so the two tests match one key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // With no ping reply the database is not touched at all and only a hint is shown.
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška spajanja: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Returning here skips Close, which is fine because Open failed and the
                        // connection is not open.
                        return;
                    }

                    try
                    {
                        // Parameterized exact-name lookup; the typed text arrives uppercase
                        // because the box's CharacterCasing is Upper.
                        SqlCommand cmd = new SqlCommand("select Ime from Operateri where Ime = @ime", kon);
                        cmd.Parameters.AddWithValue("@ime", txtOperater.Text);
                        SqlDataReader citaj = cmd.ExecuteReader();
                        if (citaj.HasRows)
                        {
                            while (citaj.Read())
                            {
                                btnPrijava.Enabled = true;
                                lbLozinka.Enabled = true;
                                txtLozinka.Enabled = true;
                                // The typed name is replaced by the value stored in the table, so
                                // the later password query and update use that spelling. If
                                // several rows match, the loop just repeats the same assignments.
                                txtOperater.Text = citaj["Ime"].ToString();
                                txtOperater.Enabled = false;
                                txtLozinka.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Operater " + txtOperater.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            txtOperater.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("SQL greška: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    try
                    {
                        // Runs even after an SQL error above, so the next Enter can open the
                        // connection again.
                        kon.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška prekida: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void txtLozinka_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a password only moves focus to the login button; the check runs when that
            // button is clicked.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (txtLozinka.Text != "")
                {
                    btnPrijava.Select();
                }
                else
                {
                    MessageBox.Show("Lozinka ne smije biti prazna!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtLozinka.Focus();
                }
            }

            // Same reset as Escape in the operator box, re-enabling the operator box that was
            // locked after the name lookup.
            if (e.KeyCode == Keys.Escape)
            {
                btnPrijava.Enabled = false;
                txtLozinka.Clear();
                txtLozinka.Enabled = false;
                txtOperater.Enabled = true;
                txtOperater.Clear();
                txtOperater.Focus();
            }
        }

        private void btnOtkaziPrijavu_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnPrijava_Click(object sender, EventArgs e)
        {
            // Empty input is rejected before any query, so an operator with no stored password can
            // never log in with an empty one.
            if (txtLozinka.Text != "")
            {
                if (Prijava.ServerOdgovara())
                {
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška spajanja: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    try
                    {
                        // The password is kept in the Email column, and ISNULL turns a missing
                        // value into an empty string. If no row matches, ExecuteScalar returns
                        // null, which equals neither the typed text nor an empty string, so the
                        // wrong-password branch runs.
                        SqlCommand cmd = new SqlCommand("select ISNULL(Email, '') AS Lozinka from Operateri where Ime = @ime", kon);
                        cmd.Parameters.AddWithValue("@ime", txtOperater.Text);
                        string sifra = (string)cmd.ExecuteScalar();

                        if (sifra == txtLozinka.Text)
                        {
                            SifriranjeArtikala forma = new SifriranjeArtikala(txtOperater.Text);
                            forma.Show();
                            // Hiding instead of closing keeps the application alive, because
                            // Program runs its message loop on this form and closing it would end
                            // the run.
                            this.Hide();
                        }
                        else if (sifra != "")
                        {
                            MessageBox.Show("Lozinka nije ispravna!", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            txtLozinka.Clear();
                            txtLozinka.Focus();
                        }
                        else
                        {
                            // Example: stored "" and typed "abc" lands here. Yes writes "abc" to
                            // Email and clears the box; typing "abc" again then matches at the
                            // first test.
                            DialogResult rezltpitanja = MessageBox.Show("Korisnik trenutno nema lozinku!" + Environment.NewLine + "Želite li spremiti ovu?", "Pitanje?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            // A YesNo box returns only Yes or No, so these two branches cover
                            // every answer.
                            if (rezltpitanja == DialogResult.Yes)
                            {
                                SqlCommand upis = new SqlCommand("UPDATE Operateri set Email = @lozinka where Ime = @ime", kon);
                                upis.Parameters.AddWithValue("@lozinka", txtLozinka.Text);
                                upis.Parameters.AddWithValue("@ime", txtOperater.Text);
                                upis.ExecuteNonQuery();
                                MessageBox.Show("Uspješno dodana lozinka za Operatera " + txtOperater.Text + "! Za nastavak rada unesite lozinku ponovo.", "Obavještenje!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txtLozinka.Clear();
                                txtLozinka.Focus();
                            }
                            else if (rezltpitanja == DialogResult.No)
                            {
                                txtLozinka.Clear();
                                txtLozinka.Focus();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška u proceduri: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    try
                    {
                        // Closes even after a failed query or update, so a later click can open
                        // the shared connection again.
                        kon.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Greška prekida: " + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    // Same ping check as the name lookup, guarding the password query and update.
                    MessageBox.Show("Provjerite CM konekciju...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Lozinka ne smije biti prazna!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtLozinka.Focus();
            }
        }
    }
}
