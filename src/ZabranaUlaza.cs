/*
 * Looks up one article by its code in SIFMAT for company number 1, shows its name and entry-ban
 * flag, and saves a changed flag together with the operator's name. Pressing Enter in the code
 * field pings the server, opens the shared connection, reads the row, then locks the code field
 * and unlocks the checkbox and save button. Saving runs a parameterised UPDATE on the same code
 * and closes the form on success. Both handlers open the one connection at the start of their work
 * and close it at the end, so it stays closed between user actions.
 */
using System;
using System.Windows.Forms;

namespace almeFen
{
    public partial class ZabranaUlaza : Form
    {
        /// <summary>
        /// One connection for the whole form, built from Prijava.KonText; each handler opens it and
        /// closes it again rather than keeping it open.
        /// </summary>
        System.Data.SqlClient.SqlConnection kon = new System.Data.SqlClient.SqlConnection(Prijava.KonText); // Konekcija na bazu
        /// <summary>
        /// Operator name from the constructor, written into the Operater column on save and shown
        /// in the window title.
        /// </summary>
        string Operater;

        public ZabranaUlaza(string Operater)
        {
            InitializeComponent();
            this.Operater = Operater;
            // Appends the operator to the designer title, e.g. "Zabrana ulaza artikla - " followed
            // by the name.
            this.Text = this.Text + " - " + Operater;
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbSifra_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return share the same value, so either test alone matches the
            // Enter key; any other key does nothing.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Provjera konekcije na server
                // The database is reached only when the server answers the ping. Otherwise the
                // code field is cleared for a new attempt.
                if (Prijava.ServerOdgovara())
                {
                    // Otvaranje konekcije na bazu
                    try
                    {
                        kon.Open();
                    }
                    catch (Exception eKonekcija)
                    {
                        MessageBox.Show("Greška spajanja: " + eKonekcija.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tbSifra.Clear();
                        tbSifra.Focus();
                        // Returning here skips the query and the later Close, since the connection
                        // never opened.
                        return;
                    }

                    // Dohvat artikala
                    try
                    {
                        System.Data.SqlClient.SqlCommand queryDohvatiArtikle = new System.Data.SqlClient.SqlCommand("SELECT ŠifraMat, NazivMat, ZabranaUlaza FROM SIFMAT WHERE ŠifraMat = @SM AND BrojPoduzeca = 1", kon);
                        // AddWithValue infers the parameter type from the string, so the typed
                        // text is sent unchanged.
                        queryDohvatiArtikle.Parameters.AddWithValue("@SM", tbSifra.Text);
                        System.Data.SqlClient.SqlDataReader readerDohvatiArtikle = queryDohvatiArtikle.ExecuteReader();
                        // Ako se pronašao artikl
                        if (readerDohvatiArtikle.HasRows)
                        {
                            // Each row read overwrites the fields, so if several rows matched, the
                            // last one read is what stays on screen.
                            while (readerDohvatiArtikle.Read())
                            {
                                // Replaces the typed code with the stored value, which is what the
                                // later UPDATE sends as @SM.
                                tbSifra.Text = readerDohvatiArtikle["ŠifraMat"].ToString();
                                tbNazivArtikla.Text = readerDohvatiArtikle["NazivMat"].ToString();
                                // A NULL ZabranaUlaza makes Convert.ToBoolean throw, which lands
                                // in the SQL error handler below and clears the code.
                                cbxZabranaUlaza.Checked = Convert.ToBoolean(readerDohvatiArtikle["ZabranaUlaza"]);
                                // Locking the code keeps the save tied to the article just loaded;
                                // the form offers no way to unlock it, so another article needs a
                                // new form.
                                tbSifra.Enabled = false;
                                btnSnimi.Enabled = true;
                                cbxZabranaUlaza.Enabled = true;
                                cbxZabranaUlaza.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Šifra artikla: " + tbSifra.Text + " ne postoji!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tbSifra.Clear();
                            tbSifra.Focus();
                        }
                    }
                    catch (Exception eSQLQuery)
                    {
                        // Ispis greške ukoliko se pojavi greška prilikom SQL upita
                        MessageBox.Show("SQL greška: " + eSQLQuery.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tbSifra.Clear();
                        tbSifra.Focus();
                    }

                    // Zatvaranje konekcije na bazu
                    try
                    {
                        // Runs after both a successful lookup and a failed query; if closing
                        // fails, the whole form is closed.
                        kon.Close();
                    }
                    catch (Exception eCounnectionClose)
                    {
                        MessageBox.Show("Greška prekida: " + eCounnectionClose.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Close();
                    }
                }
                else
                {
                    // Greška kod spajanja na server
                    MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbSifra.Clear();
                    tbSifra.Focus();
                }
            }
        }

        /// <summary>
        /// Reachable only after a successful lookup, because the save button starts disabled and
        /// only the lookup enables it.
        /// </summary>
        private void btnSnimi_Click(object sender, EventArgs e)
        {
            // Provjera konekcije na server
            if (Prijava.ServerOdgovara())
            {
                // Otvaranje konekcije na bazu
                try
                {
                    kon.Open();
                }
                catch (Exception eKonekcija)
                {
                    MessageBox.Show("Greška spajanja: " + eKonekcija.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnSnimi.Focus();
                    return;
                }

                // Ažuriranje artikala
                try
                {
                    // Besides the article code, the update also filters on BrojPoduzeca, fixed to
                    // 1 here as in the lookup query. The count shown afterwards is the number of
                    // rows this statement changed.
                    System.Data.SqlClient.SqlCommand queryAzurirajArtikl = new System.Data.SqlClient.SqlCommand("declare @BP int set @BP = 1 UPDATE SIFMAT SET ZabranaUlaza = @ZU, Operater = @OP where BrojPoduzeca = @BP AND ŠifraMat = @SM", kon);
                    queryAzurirajArtikl.Parameters.Add("@SM", System.Data.SqlDbType.NVarChar, 20).Value = tbSifra.Text;
                    queryAzurirajArtikl.Parameters.Add("@ZU", System.Data.SqlDbType.Bit).Value = cbxZabranaUlaza.Checked;
                    // A null operator is sent as an empty string rather than as a missing value.
                    queryAzurirajArtikl.Parameters.Add("@OP", System.Data.SqlDbType.NVarChar, 10).Value = Operater ?? string.Empty;
                    // Close only asks the form to close; execution continues, so the connection is
                    // still closed below.
                    MessageBox.Show("Uspješno izmjenjen " + queryAzurirajArtikl.ExecuteNonQuery().ToString() + " zapis.");
                    Close();
                }
                catch (Exception eSQLQuery)
                {
                    // Ispis greške ukoliko se pojavi greška prilikom SQL upita
                    MessageBox.Show("SQL greška: " + eSQLQuery.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // On failure the form stays open with the loaded article, so the user can
                    // press save again.
                    btnSnimi.Focus();
                }

                // Zatvaranje konekcije na bazu
                try
                {
                    kon.Close();
                }
                catch (Exception eCounnectionClose)
                {
                    MessageBox.Show("Greška prekida: " + eCounnectionClose.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
            else
            {
                // Greška kod spajanja na server
                MessageBox.Show("Provjerite konekciju na server...", "Poruka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnSnimi.Focus();
            }
        }
    }
}
