/*
 * Builds a landscape PDF record of articles read from a semicolon-separated CSV, headed by
 * producer, supplier and category and closed by three signature rows, then opens the PDF and
 * closes the form. The constructor fills the operator and default texts and loads autocomplete
 * lists, and each loader opens and closes the one shared SqlConnection in turn, so they must run
 * one after another. Picking a file rejoins broken CSV lines in place and accepts the path only if
 * the header row matches nine expected names. The create button checks that five fields are filled
 * before PDF() writes Zapisnik.pdf in the working directory, adds page numbers and shows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace almeFen
{
    public partial class Zapisnik : Form
    {
        /// <summary>
        /// Login name given to the constructor; it is shown in the title and used as the lookup key
        /// for the full name in ImePrezime.
        /// </summary>
        String Operater;
        /// <summary>
        /// Path of the last picked CSV; it is reset to "" on each pick and set before the header
        /// check, so it can hold a rejected path. PDF() reads the file from tbPredlozak.Text, not
        /// from here.
        /// </summary>
        string datoteka;
        /// <summary>
        /// Full operator name found in the database, or the login name when no row is found or the
        /// query fails.
        /// </summary>
        String ImeIPrezime;
        /// <summary>
        /// One connection shared by the three loaders; each opens it and closes it again, because
        /// Open on a connection that is already open throws, so a loader must not run while another
        /// holds it open.
        /// </summary>
        SqlConnection kon = new SqlConnection(Prijava.KonText);
        public Zapisnik(String Operater)
        {
            // Must run first, since every following line writes to controls it creates.
            InitializeComponent();
            this.Operater = Operater;
            // With login "operator1" the title becomes "Zapisnik - operator1".
            this.Text = this.Text + " - " + Operater;
            // Shows the login at once; ImePrezime below replaces it with the full name, and if the
            // connection fails it returns early and this value stays.
            tbOperater.Text = Operater;
            // Default director name, printed in the last signature row; the user may overwrite it.
            tbDirektor.Text = "Marko Primjer";
            ImePrezime();
            ACKomitenti();
            ACKategorije();
            // Default note; it is printed after "Napomena: " below the article table.
            tbNapomena.Text = "Ulistava se bez naplate.";
        }
        /// <summary>
        /// Fills the category box's suggestions from MGrupe rows whose Sifra is one character long
        /// and not '0', sorted by name. A failed query shows a message and leaves the box without
        /// suggestions, but the connection is still closed below.
        /// </summary>
        public void ACKategorije()
        {
            try
            {
                // A failed Open is reported and the query is skipped, so the form still opens
                // with no suggestions.
                kon.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u povezivanju na server!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                DataTable dtData = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter("select Naziv from MGrupe where LEN(Sifra) = 1 and Sifra != '0' Order by Naziv", kon))
                {
                    // Raises the command timeout from the default 30 seconds to 120 seconds.
                    da.SelectCommand.CommandTimeout = 120;
                    da.Fill(dtData);
                }
                // Takes the one column into an array in the order the query sorted it.
                string[] coll = dtData.AsEnumerable().Select(x => x.Field<string>("Naziv")).ToArray();
                AutoCompleteStringCollection acoll = new AutoCompleteStringCollection();
                acoll.AddRange(coll);
                tbKategorija.AutoCompleteCustomSource = acoll;
                // SuggestAppend both shows a drop-down and completes the typed text inline;
                // CustomSource makes the box use only the collection set above.
                tbKategorija.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbKategorija.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u generiranju podataka za autocomplet!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs whether the query succeeded or not, since the catch above does not return.
            try
            {
                kon.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u prekidu veze sa serverom!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads one list of partner names, ordered by SifKomit, and uses it for both the producer
        /// and the supplier box. Rows with a code of 300 or less, a few fixed placeholder names and
        /// names starting with "Popust" are left out.
        /// </summary>
        public void ACKomitenti()
        {
            try
            {
                kon.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u povezivanju na server!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                DataTable dtData = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter("select ImeKomit1 from KOMITENT where ImeKomit1 ! = ',' and ImeKomit1 != 'Petar Primjer - centrala' and ImeKomit1 != '----' and ImeKomit1 != '.......' and ImeKomit1 not like 'Popust%' and SifKomit > 300 order by SifKomit", kon))
                {
                    // Same 120-second timeout as the category query.
                    da.SelectCommand.CommandTimeout = 120;
                    da.Fill(dtData);
                }
                string[] coll = dtData.AsEnumerable().Select(x => x.Field<string>("ImeKomit1")).ToArray();
                AutoCompleteStringCollection acoll = new AutoCompleteStringCollection();
                acoll.AddRange(coll);
                tbProizvodjac.AutoCompleteCustomSource = acoll;
                tbProizvodjac.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbProizvodjac.AutoCompleteSource = AutoCompleteSource.CustomSource;

                // The same collection object is given to the supplier box, so both boxes offer
                // exactly the same names.
                tbDobavljac.AutoCompleteCustomSource = acoll;
                tbDobavljac.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbDobavljac.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u generiranju podataka za autocomplet!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closes the connection even after a failed query, so the next loader can open it
            // again.
            try
            {
                kon.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u prekidu veze sa serverom!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Looks up the full name of the operator with a parameterized query and shows it in
        /// tbOperater. The login name is set first as the fallback, so an unknown login leaves it
        /// in place.
        /// </summary>
        public void ImePrezime()
        {
            ImeIPrezime = Operater;
            SqlCommand com = new SqlCommand("select top(1) ImeIPrezime from Operateri where Ime = @Ime", kon);
            // A null login is searched as an empty string rather than passed as a null parameter.
            com.Parameters.AddWithValue("@Ime", Operater ?? "");
            try
            {
                kon.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u povezivanju na server!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This early return skips the assignment at the end, so the box keeps the login
                // written by the constructor.
                return;
            }
            try
            {
                SqlDataReader drpom = com.ExecuteReader();
                // top(1) returns at most one row, so the loop body runs zero or one time.
                while (drpom.Read())
                {
                    // A NULL name in the table yields an empty string, since DBNull.ToString()
                    // returns "".
                    ImeIPrezime = drpom[0].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u provjeri imena operatera!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                kon.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška u prekidu veze sa serverom!" + Environment.NewLine + "Greška: " + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after a query error too, so the box then shows the login fallback.
            tbOperater.Text = ImeIPrezime;
        }

        /// <summary>
        /// Closes the form without creating any file.
        /// </summary>
        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick a CSV, repairs it on disk by joining lines until each has nine
        /// fields, then accepts it only if its header row equals the expected nine column names.
        /// Only an accepted file is shown in the read-only tbPredlozak, which the create button
        /// requires.
        /// </summary>
        private void btnPredlozak_Click(object sender, EventArgs e)
        {
            // Cleared first, so a cancelled or failed pick does not leave an earlier path here.
            datoteka = "";
            OpenFileDialog otvori = new OpenFileDialog();
            // The dialog starts in the user's desktop folder.
            otvori.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            otvori.Filter = "CSV datoteke za uvoz (*.csv)|*.csv";

            if (otvori.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Guards against an empty name even after an OK result; the box is then cleared.
                if (otvori.FileName != "")
                {
                    datoteka = otvori.FileName;

                    try
                    {
                        // An empty file gives an empty array, so lines[0] below throws and the
                        // catch shows the access message.
                        string[] lines = File.ReadAllLines(datoteka);
                        var newLines = new List<string>();

                        // The header line is copied unchanged; only data lines are joined.
                        newLines.Add(lines[0]);
                        for (int i = 1; i < lines.Length; i++)
                        {
                            var line = lines[i];
                            var columns = line.Split(new char[] { ';' });
                            // A line with fewer than nine fields has the next line appended
                            // directly, with no separator, until it reaches nine fields or no line
                            // is left. Example: "A;B;Na" followed by "me;C;D;E;F;G;H" becomes
                            // "A;B;Name;C;D;E;F;G;H", nine fields. A line with more than nine
                            // fields is kept as it is.
                            while (columns.Length < 9 && i < lines.Length - 1)
                            {
                                i++;
                                line += lines[i];
                                columns = line.Split(new char[] { ';' });
                            }
                            newLines.Add(line);
                        }
                        // Overwrites the picked file itself, so the repair stays on disk even if
                        // the header check below fails; a second pick of the same file finds
                        // nothing left to join.
                        File.WriteAllLines(datoteka, newLines.ToArray());
                    }

                    catch (Exception)
                    {
                        MessageBox.Show("Ne mogu pristupiti datoteci, vjerovatno je već koristite ili je neispravna!" + Environment.NewLine + "Molim zatvorite ili provjerite dokument pa pokušajte ponovo.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbPredlozak.Clear();
                        btnPredlozak.Select();
                        // The unrepaired file is not checked or accepted.
                        return;
                    }

                    try
                    {
                        // Expected header, compared in order and with exact case. A header with a
                        // trailing ";" splits into ten items with an empty last one and is
                        // rejected.
                        var prvikod = new string[] { "ŠifraMat", "BarCode", "NazivArtikla", "Cijena", "MPC", "Grupa", "Proizvođač", "Dobavljač", "Marža" };

                        using (var sr = new StreamReader(datoteka))
                        {
                            var prviredakc = sr.ReadLine().Split(new char[] { ';' }).ToList();
                            // SequenceEqual needs the same count and each item equal at the same
                            // position.
                            if (prvikod.SequenceEqual(prviredakc))
                            {
                                // Only this branch accepts a file. On a mismatch the box is left
                                // as it was, so an earlier accepted path stays shown.
                                tbPredlozak.Text = datoteka;
                                // Focus moves on to the note, the next field to fill.
                                tbNapomena.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Datoteka ne sadrži ispravne kolone!" + Environment.NewLine + "Molim provjerite dokument pa pokušajte ponovo.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Read errors during the header check clear the path, as in the first
                        // catch.
                        MessageBox.Show("Ne mogu pristupiti datoteci, vjerovatno je neispravna!" + Environment.NewLine + "Molim provjerite dokument pa pokušajte ponovo.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbPredlozak.Clear();
                        btnPredlozak.Select();
                    }
                }
                else
                {
                    tbPredlozak.Clear();
                    btnPredlozak.Select();
                    return;
                }
            }
            else
            {
                // A cancelled dialog leaves the shown path as it was and returns focus to the
                // button.
                btnPredlozak.Select();
            }
        }

        /// <summary>
        /// Selecting all text on entry lets typing replace the whole value; the same is done for
        /// the supplier, note, manager and director boxes, but not for the category box.
        /// </summary>
        private void tbProizvodjac_Enter(object sender, EventArgs e)
        {
            tbProizvodjac.SelectAll();
        }

        private void tbDobavljac_Enter(object sender, EventArgs e)
        {
            tbDobavljac.SelectAll();
        }

        private void tbNapomena_Enter(object sender, EventArgs e)
        {
            tbNapomena.SelectAll();
        }

        private void tbVoditelj_Enter(object sender, EventArgs e)
        {
            tbVoditelj.SelectAll();
        }

        private void tbDirektor_Enter(object sender, EventArgs e)
        {
            tbDirektor.SelectAll();
        }
        /// <summary>
        /// Enter moves focus to the next control in tab order, counting only tab stops and wrapping
        /// at the end; Keys.Return and Keys.Enter share one value. From the producer box it goes to
        /// the supplier box.
        /// </summary>
        private void tbProizvodjac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// From the category box focus skips the disabled, non-tab-stop tbPredlozak and lands on
        /// btnPredlozak.
        /// </summary>
        private void tbKategorija_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// From the supplier box focus goes to the category box.
        /// </summary>
        private void tbDobavljac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// The multiline note box does no focus move on Enter, unlike the single-line boxes.
        /// </summary>
        private void tbNapomena_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// From the manager box focus goes to the director box.
        /// </summary>
        private void tbVoditelj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// From the director box focus goes to the create button.
        /// </summary>
        private void tbDirektor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }
        /// <summary>
        /// Writes Zapisnik.pdf section by section: header, sub-header, article table with count,
        /// note, signature rows. Each section has its own try, so a failing section shows a message
        /// and the rest is still written. After closing, the file is read back, stamped with page
        /// numbers and opened, and the form closes.
        /// </summary>
        public void PDF()
        {
            // Fixed name in the working directory; FileMode.Create below truncates an existing
            // file of that name, so each run replaces the last record.
            string pdfNaziv = "Zapisnik.pdf";

            //PageSize A4 i margina
            Document doc = new Document(PageSize.A4.Rotate(), 30, 30, 30, 30);

            //Kreiranje datoteke i font tipa za Unicode
            FileStream pdfDatoteka = new FileStream(@".\" + pdfNaziv, FileMode.Create);
            // Creating the file, the writer and both fonts happens outside any try, so a failure
            // there leaves this method with an exception before any section is written.
            PdfWriter writer = PdfWriter.GetInstance(doc, pdfDatoteka);

            //arial
            String fontPath = Environment.GetEnvironmentVariable("WINDIR") + @"\FONTS\arial.ttf";
            // IDENTITY_H encoding lets letters such as č, ć, đ, š and ž print; NOT_EMBEDDED keeps
            // the font out of the file. The path is built from the WINDIR variable.
            BaseFont bfont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            //arial bold
            String fontBoldPath = Environment.GetEnvironmentVariable("WINDIR") + @"\FONTS\arialbd.ttf";
            BaseFont bfontBold = BaseFont.CreateFont(fontBoldPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            //arial20
            iTextSharp.text.Font header6font = new iTextSharp.text.Font(bfont, 20);
            //arial20 bold
            iTextSharp.text.Font header6boldfont = new iTextSharp.text.Font(bfontBold, 20);

            //arial18
            iTextSharp.text.Font header7font = new iTextSharp.text.Font(bfont, 18);
            //arial18 bold
            iTextSharp.text.Font header7boldfont = new iTextSharp.text.Font(bfontBold, 18);

            //arial16
            iTextSharp.text.Font header8font = new iTextSharp.text.Font(bfont, 16);
            //arial16 bold
            iTextSharp.text.Font header8boldfont = new iTextSharp.text.Font(bfontBold, 16);

            //arial14
            iTextSharp.text.Font header9font = new iTextSharp.text.Font(bfont, 14);
            //arial14 bold
            iTextSharp.text.Font header9boldfont = new iTextSharp.text.Font(bfontBold, 14);

            //arial12
            iTextSharp.text.Font header10font = new iTextSharp.text.Font(bfont, 12);
            //arial12 bold
            iTextSharp.text.Font header10boldfont = new iTextSharp.text.Font(bfontBold, 12);
            //arial10
            iTextSharp.text.Font header11font = new iTextSharp.text.Font(bfont, 10);
            //arial10 bold
            iTextSharp.text.Font header11boldfont = new iTextSharp.text.Font(bfontBold, 10);
            //arial8
            iTextSharp.text.Font header12font = new iTextSharp.text.Font(bfont, 8);
            //arial8 bold
            iTextSharp.text.Font header12boldfont = new iTextSharp.text.Font(bfontBold, 8);
            //arial4
            iTextSharp.text.Font header14font = new iTextSharp.text.Font(bfont, 4);
            //arial4 bold
            iTextSharp.text.Font header14boldfont = new iTextSharp.text.Font(bfontBold, 4);
            //PDF zaglavlje
            try
            {
                // The document must be open before anything can be added.
                doc.Open();

                PdfPTable tabela = new PdfPTable(1);

                // A4 rotated is 842 by 595 points; minus the 30-point left and right margins that
                // leaves 782, so every 770-point table fits the width.
                tabela.TotalWidth = 770f;
                // LockedWidth makes TotalWidth an absolute width in points instead of a percentage
                // of the page.
                tabela.LockedWidth = true;
                float[] widths = new float[] { 770f };
                tabela.SetWidths(widths);
                tabela.HorizontalAlignment = 0;
                tabela.SpacingBefore = 2f;
                tabela.SpacingAfter = 2f;

                //PdfPCell Header
                PdfPCell firma = new PdfPCell(new Phrase("\"BELROVO\" d.o.o. Primjergrad" + Environment.NewLine + " Adresa: Primjerna ulica 1" + Environment.NewLine + " Mjesto: 00000 - Primjergrad" + Environment.NewLine + " Štampano: " + DateTime.Now.ToString("dddd, dd.MM.yyyy") + ".godine", header11font));
                firma.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                firma.VerticalAlignment = 4; //0 or 4-gore, 5-sredina, 6-dolje
                firma.FixedHeight = 50f;
                // 0.5 × 4 gives 2-point bottom and right borders against 0.1-point top and left
                // ones.
                firma.BorderWidthBottom = .5f * 4f;
                firma.BorderWidthLeft = 0.1f;
                firma.BorderWidthTop = 0.1f;
                firma.BorderWidthRight = .5f * 4f;
                tabela.AddCell(firma);

                PdfPCell cell = new PdfPCell(new Phrase("ZAPISNIK O ULISTAVANJU NOVIH ARTIKALA", header10boldfont));
                cell.HorizontalAlignment = 1; //0-lijevo, 1-centar, 2-desno
                cell.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                cell.FixedHeight = 40f;
                cell.BorderWidthBottom = 0f;
                cell.BorderWidthLeft = 0f;
                cell.BorderWidthTop = 0f;
                cell.BorderWidthRight = 0f;
                tabela.AddCell(cell);

                // If anything above throws, the message below is shown and the document goes on
                // without this header table.
                doc.Add(tabela);
            }
            catch (Exception e)
            {
                MessageBox.Show("Greška u generiranju zaglavlja PDF datoteke:" + Environment.NewLine + e.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            try
            {
                // Two columns, 70 for labels and 700 for values, summing to the locked 770 points.
                PdfPTable podzaglavlje = new PdfPTable(2);

                podzaglavlje.TotalWidth = 770f;
                podzaglavlje.LockedWidth = true;
                float[] widths = new float[] { 70f, 700f };
                podzaglavlje.SetWidths(widths);
                podzaglavlje.HorizontalAlignment = 0;
                podzaglavlje.SpacingBefore = 2f;
                podzaglavlje.SpacingAfter = 2f;

                PdfPCell proizvodjacNaslov = new PdfPCell(new Phrase("Proizvođač:", header12boldfont));
                proizvodjacNaslov.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                proizvodjacNaslov.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                proizvodjacNaslov.FixedHeight = 15f;
                // 0.5 × 0 is 0, so these cells have no borders at all.
                proizvodjacNaslov.BorderWidthBottom = .5f * 0f;
                proizvodjacNaslov.BorderWidthLeft = .5f * 0f;
                proizvodjacNaslov.BorderWidthTop = .5f * 0f;
                proizvodjacNaslov.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(proizvodjacNaslov);

                // The values come straight from the text boxes, which the create button has
                // checked are not empty.
                PdfPCell proizvodjac = new PdfPCell(new Phrase(tbProizvodjac.Text, header12font));
                proizvodjac.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                proizvodjac.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                proizvodjac.FixedHeight = 15f;
                proizvodjac.BorderWidthBottom = .5f * 0f;
                proizvodjac.BorderWidthLeft = .5f * 0f;
                proizvodjac.BorderWidthTop = .5f * 0f;
                proizvodjac.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(proizvodjac);

                PdfPCell dobavljacNaslov = new PdfPCell(new Phrase("Dobavljač:", header12boldfont));
                dobavljacNaslov.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                dobavljacNaslov.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                dobavljacNaslov.FixedHeight = 15f;
                dobavljacNaslov.BorderWidthBottom = .5f * 0f;
                dobavljacNaslov.BorderWidthLeft = .5f * 0f;
                dobavljacNaslov.BorderWidthTop = .5f * 0f;
                dobavljacNaslov.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(dobavljacNaslov);

                PdfPCell dobavljac = new PdfPCell(new Phrase(tbDobavljac.Text, header12font));
                dobavljac.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                dobavljac.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                dobavljac.FixedHeight = 15f;
                dobavljac.BorderWidthBottom = .5f * 0f;
                dobavljac.BorderWidthLeft = .5f * 0f;
                dobavljac.BorderWidthTop = .5f * 0f;
                dobavljac.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(dobavljac);


                PdfPCell kategorijaNaslov = new PdfPCell(new Phrase("Kategorija:", header12boldfont));
                kategorijaNaslov.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                kategorijaNaslov.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                kategorijaNaslov.FixedHeight = 15f;
                kategorijaNaslov.BorderWidthBottom = .5f * 0f;
                kategorijaNaslov.BorderWidthLeft = .5f * 0f;
                kategorijaNaslov.BorderWidthTop = .5f * 0f;
                kategorijaNaslov.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(kategorijaNaslov);

                PdfPCell kategorija = new PdfPCell(new Phrase(tbKategorija.Text, header12font));
                kategorija.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                kategorija.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                kategorija.FixedHeight = 15f;
                kategorija.BorderWidthBottom = .5f * 0f;
                kategorija.BorderWidthLeft = .5f * 0f;
                kategorija.BorderWidthTop = .5f * 0f;
                kategorija.BorderWidthRight = .5f * 0f;
                podzaglavlje.AddCell(kategorija);

                doc.Add(podzaglavlje);
            }
            catch (Exception e)
            {
                MessageBox.Show("Greška u generiranju podzaglavlja PDF datoteke:" + Environment.NewLine + e.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            //PDF tabela od reda do reda
            DataTable dt = new DataTable();
            // Reads the file accepted by the header check; this part is outside any try block.
            using (StreamReader csvReader = new StreamReader(tbPredlozak.Text))
            {
                // Display headings for the nine CSV fields; they are matched by position, not by
                // the file's header names.
                var columns_csv = new[] { "Šifra", "BarCode", "Naziv Artikla", "Cijena", "MPC", "Grupa" , "Proiz", "Dobav", "Marža" };

                // The header line is read only to skip it. The columns come from columns_csv.
                string[] headers = csvReader.ReadLine().Split(';');
                // The row number column comes first, at index 0, so the CSV fields go to indexes 1
                // to 9.
                dt.Columns.Add("RB");

                foreach (var r in columns_csv)
                {
                    dt.Columns.Add(r);
                }

                while (!csvReader.EndOfStream)
                {
                    string[] rows = csvReader.ReadLine().Split(';');
                    // The file was rejoined to nine fields a line when it was chosen, except for a
                    // last line that ran out of input. Such a short or blank line is left out.
                    if (rows.Length < columns_csv.Length)
                        continue;
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < columns_csv.Length; i++)
                    {
                        // Only the first nine fields are copied; any extra fields on a line are
                        // dropped.
                        dr[i + 1] = rows[i];
                    }
                    dt.Rows.Add(dr);
                    // Renumbers every row after each add; after the third row the rows read "1.",
                    // "2.", "3.", the same as numbering once at the end.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr1 = dt.Rows[i];
                        dr1[0] = (i + 1).ToString() + ".";
                    }
                }
            }
            // Count of printed article rows, shown in the closing line; 25 rows print "25.".
            int rowsnumber = dt.Rows.Count;
            try
            {
                // dt has ten columns, RB plus the nine CSV fields, matching the ten widths below.
                PdfPTable podaci = new PdfPTable(dt.Columns.Count);
                podaci.TotalWidth = 770f;
                podaci.LockedWidth = true;
                //nove koristi se na 770
                float[] widths = new float[] { 24f, 40f, 52f, 130f, 32f, 32f, 31f, 32f, 32f, 34f };
                podaci.SetWidths(widths);
                podaci.HorizontalAlignment = 0;
                podaci.SpacingBefore = 2f;
                podaci.SpacingAfter = 2f;

                // The heading row is built from the DataTable column names on a light grey
                // background.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    PdfPCell dataHead = new PdfPCell(new Phrase(dt.Columns[i].ColumnName, header12boldfont));
                    dataHead.HorizontalAlignment = 1; //0-lijevo, 1-centar, 2-desno
                    dataHead.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                    dataHead.BackgroundColor = new iTextSharp.text.BaseColor(211, 211, 211);
                    dataHead.Padding = 7f;
                    podaci.AddCell(dataHead);
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Columns 4 and 5 are Cijena and MPC, printed with two decimals.
                        if (j == 4 || j == 5)
                        {

                            // Both conversion and formatting use the current culture; under a
                            // comma-decimal culture "12,5" prints as "12,50". A non-numeric value
                            // throws, and the catch below then drops the rest of the table and its
                            // closing line.
                            PdfPCell dataCell = new PdfPCell(new Phrase(string.Format("{0:N2}", Convert.ToDouble(dt.Rows[i][j].ToString())), header12font));
                            // By column: RB and the money columns align right, Šifra and the
                            // group, producer and supplier columns centre, BarCode and name left,
                            // Marža right. In this branch j is 4 or 5, so it always gives right.
                            dataCell.HorizontalAlignment = j == 9 ? 2 : j == 8 ? 1 : j == 7 ? 1 : j == 6 ? 1 : j == 5 ? 2 : j == 4 ? 2 : j == 3 ? 0 : j == 2 ? 0 : j == 1 ? 1 : j == 0 ? 2 : 1; //0-lijevo, 1-centar, 2-desno
                            dataCell.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                            // Only the bottom border is kept, so rows are separated by single
                            // lines.
                            dataCell.BorderWidthLeft = 0f;
                            dataCell.BorderWidthRight = 0f;
                            dataCell.BorderWidthTop = 0f;
                            podaci.AddCell(dataCell);
                        }
                        else
                        {
                            PdfPCell dataCell = new PdfPCell(new Phrase(dt.Rows[i][j].ToString(), header12font));
                            dataCell.HorizontalAlignment = j == 9 ? 2 : j == 8 ? 1 : j == 7 ? 1 : j == 6 ? 1 : j == 5 ? 2 : j == 4 ? 2 : j == 3 ? 0 : j == 2 ? 0 : j == 1 ? 1 : j == 0 ? 2 : 1; //0-lijevo, 1-centar, 2-desno
                            dataCell.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                            dataCell.BorderWidthLeft = 0f;
                            dataCell.BorderWidthRight = 0f;
                            dataCell.BorderWidthTop = 0f;
                            podaci.AddCell(dataCell);
                        }
                    }
                }
                // The first row added, the headings, is repeated at the top of each page the table
                // spans.
                podaci.HeaderRows = 1;
                doc.Add(podaci);

                // Three relative widths summing to 525, scaled to 770; the empty first cell, about
                // 477 points, pushes the label and the count to the right.
                PdfPTable footeri = new PdfPTable(3);

                footeri.TotalWidth = 770f;
                footeri.LockedWidth = true;
                float[] ffwidths = new float[] { 325f, 100f, 100f };
                footeri.SetWidths(ffwidths);
                footeri.HorizontalAlignment = 0;
                footeri.SpacingBefore = 2f;
                footeri.SpacingAfter = 2f;

                PdfPCell footervpraz = new PdfPCell();
                footervpraz.BorderWidthBottom = 0f;
                footervpraz.BorderWidthLeft = 0f;
                footervpraz.BorderWidthTop = 0f;
                footervpraz.BorderWidthRight = 0f;
                footeri.AddCell(footervpraz);

                PdfPCell footervnaz = new PdfPCell(new Phrase("Zaključeno s RB:", header12font));
                footervnaz.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footervnaz.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footervnaz.BackgroundColor = new iTextSharp.text.BaseColor(211, 211, 211);
                footervnaz.BorderWidthBottom = .1f;
                footervnaz.BorderWidthLeft = 0f;
                footervnaz.BorderWidthTop = 0f;
                footervnaz.BorderWidthRight = 0f;
                footeri.AddCell(footervnaz);

                PdfPCell footervtd = new PdfPCell(new Phrase(rowsnumber + "." , header12font));
                footervtd.HorizontalAlignment = 2; //0-lijevo, 1-centar, 2-desno
                footervtd.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footervtd.BackgroundColor = new iTextSharp.text.BaseColor(211, 211, 211);
                footervtd.BorderWidthBottom = .1f;
                footervtd.BorderWidthLeft = 0f;
                footervtd.BorderWidthTop = 0f;
                footervtd.BorderWidthRight = 0f;
                footeri.AddCell(footervtd);

                doc.Add(footeri);
            }
            catch (Exception e)
            {
                MessageBox.Show("Greška u generisanju tabelarnog dijela PDF datoteke:" + Environment.NewLine + e.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The note is added outside any try, after the table.
            doc.Add(new Paragraph("Napomena: " + tbNapomena.Text + Environment.NewLine, header11font));
            doc.Add(new Paragraph(Environment.NewLine, header11font));
            try
            {
                // Four columns summing to 770: label, name, a line to sign on, and an empty
                // filler. Cells fill rows of four from left to right, so each group of four cells
                // below forms one signature row.
                PdfPTable footeri = new PdfPTable(4);

                footeri.TotalWidth = 770f;
                footeri.LockedWidth = true;
                float[] ffwidths = new float[] { 150f, 120f, 150f, 350f };
                footeri.SetWidths(ffwidths);
                footeri.HorizontalAlignment = 0;
                footeri.SpacingBefore = 2f;
                footeri.SpacingAfter = 2f;

                PdfPCell footevrid0 = new PdfPCell(new Phrase("Zapisnik sastavio:", header11boldfont));
                footevrid0.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid0.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid0.FixedHeight = 20f;
                footevrid0.BorderWidthBottom = .5f * 0f;
                footevrid0.BorderWidthLeft = .5f * 0f;
                footevrid0.BorderWidthTop = .5f * 0f;
                footevrid0.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid0);


                // Holds the full name set by ImePrezime, or the login as fallback.
                PdfPCell footevrid1 = new PdfPCell(new Phrase(tbOperater.Text, header11font));
                footevrid1.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid1.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid1.FixedHeight = 20f;
                footevrid1.BorderWidthBottom = .5f * 0f;
                footevrid1.BorderWidthLeft = .5f * 0f;
                footevrid1.BorderWidthTop = .5f * 0f;
                footevrid1.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid1);

                PdfPCell footevrid2 = new PdfPCell(new Phrase(" _____________________", header11font));
                footevrid2.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid2.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid2.FixedHeight = 20f;
                footevrid2.BorderWidthBottom = .5f * 0f;
                footevrid2.BorderWidthLeft = .5f * 0f;
                footevrid2.BorderWidthTop = .5f * 0f;
                footevrid2.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid2);

                // The empty fourth cell completes the row, so the next label starts a new row.
                PdfPCell footevrid3 = new PdfPCell(new Phrase("", header11font));
                footevrid3.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid3.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid3.FixedHeight = 20f;
                footevrid3.BorderWidthBottom = .5f * 0f;
                footevrid3.BorderWidthLeft = .5f * 0f;
                footevrid3.BorderWidthTop = .5f * 0f;
                footevrid3.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid3);
                PdfPCell footevrid01 = new PdfPCell(new Phrase("Voditelj  kategorije:", header11boldfont));
                footevrid01.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid01.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid01.FixedHeight = 20f;
                footevrid01.BorderWidthBottom = .5f * 0f;
                footevrid01.BorderWidthLeft = .5f * 0f;
                footevrid01.BorderWidthTop = .5f * 0f;
                footevrid01.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid01);

                PdfPCell footevrid11 = new PdfPCell(new Phrase(tbVoditelj.Text, header11font));
                footevrid11.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid11.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid11.FixedHeight = 20f;
                footevrid11.BorderWidthBottom = .5f * 0f;
                footevrid11.BorderWidthLeft = .5f * 0f;
                footevrid11.BorderWidthTop = .5f * 0f;
                footevrid11.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid11);

                PdfPCell footevrid21 = new PdfPCell(new Phrase(" _____________________", header11font));
                footevrid21.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid21.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid21.FixedHeight = 20f;
                footevrid21.BorderWidthBottom = .5f * 0f;
                footevrid21.BorderWidthLeft = .5f * 0f;
                footevrid21.BorderWidthTop = .5f * 0f;
                footevrid21.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid21);

                PdfPCell footevrid31 = new PdfPCell(new Phrase("", header11font));
                footevrid31.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid31.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid31.FixedHeight = 20f;
                footevrid31.BorderWidthBottom = .5f * 0f;
                footevrid31.BorderWidthLeft = .5f * 0f;
                footevrid31.BorderWidthTop = .5f * 0f;
                footevrid31.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid31);

                PdfPCell footevrid02 = new PdfPCell(new Phrase("Direktor komercijale:", header11boldfont));
                footevrid02.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid02.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid02.FixedHeight = 20f;
                footevrid02.BorderWidthBottom = .5f * 0f;
                footevrid02.BorderWidthLeft = .5f * 0f;
                footevrid02.BorderWidthTop = .5f * 0f;
                footevrid02.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid02);

                PdfPCell footevrid12 = new PdfPCell(new Phrase(tbDirektor.Text, header11font));
                footevrid12.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid12.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid12.FixedHeight = 20f;
                footevrid12.BorderWidthBottom = .5f * 0f;
                footevrid12.BorderWidthLeft = .5f * 0f;
                footevrid12.BorderWidthTop = .5f * 0f;
                footevrid12.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid12);

                PdfPCell footevrid22 = new PdfPCell(new Phrase(" _____________________", header11font));
                footevrid22.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid22.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid22.FixedHeight = 20f;
                footevrid22.BorderWidthBottom = .5f * 0f;
                footevrid22.BorderWidthLeft = .5f * 0f;
                footevrid22.BorderWidthTop = .5f * 0f;
                footevrid22.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid22);

                PdfPCell footevrid32 = new PdfPCell(new Phrase("", header11font));
                footevrid32.HorizontalAlignment = 0; //0-lijevo, 1-centar, 2-desno
                footevrid32.VerticalAlignment = 5; //0 or 4-gore, 5-sredina, 6-dolje
                footevrid32.FixedHeight = 20f;
                footevrid32.BorderWidthBottom = .5f * 0f;
                footevrid32.BorderWidthLeft = .5f * 0f;
                footevrid32.BorderWidthTop = .5f * 0f;
                footevrid32.BorderWidthRight = .5f * 0f;
                footeri.AddCell(footevrid32);



                doc.Add(footeri);

            }
            catch (Exception e)
            {
                MessageBox.Show("Greška u generisanju tabelarnog footera PDF datoteke:" + Environment.NewLine + e.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Zatvaranje PDF dokumenta
            doc.Close();
            // The PDF library leaves the file open after Close, and the numbering below rewrites it.
            pdfDatoteka.Close();
            // The rows are printed, so the table is no longer needed.
            dt.Dispose();
            //Page numbering
            try
            {
                // The file is read into memory first, so the same path can be overwritten with the
                // stamped result below.
                Byte[] bytes = File.ReadAllBytes(@".\" + pdfNaziv);
                using (MemoryStream stream = new MemoryStream())
                {
                    PdfReader reader = new PdfReader(bytes);
                    //numbering for landscape
                    using (PdfStamper pdf = new PdfStamper(reader, stream))
                    {

                        int pages = reader.NumberOfPages;

                        for (int i = 1; i <= pages; i++)
                        {
                            // Draws "Strana 2 od 3" and similar right-aligned, ending 770 points
                            // from the left edge and 15 points above the bottom, under the page's
                            // existing content.
                            ColumnText.ShowTextAligned(pdf.GetUnderContent(i), Element.ALIGN_RIGHT, new Phrase("Strana " + i + " od " + pages, header12font), 770, 15, 0);

                        }

                    }
                    // Taken after the stamper is disposed, so its output in the stream is
                    // complete.
                    bytes = stream.ToArray();
                }
                File.WriteAllBytes(@".\" + pdfNaziv, bytes);
            }
            catch (Exception e)
            {
                // If stamping fails, the file stays on disk without page numbers and is still
                // opened below.
                MessageBox.Show("Greška u ostraničavanju PDF datoteke:" + Environment.NewLine + e.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            //Prikaži i sačuvaj PDF datoteku
            // Mono cannot hand a document to its viewer itself, so on Linux xdg-open is asked to.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + Path.GetFullPath(pdfNaziv) + "\"");
            else
                Process.Start(@".\" + pdfNaziv);
            // The form closes once the viewer has been started.
            this.Close();
        }

        /// <summary>
        /// Checks fields in order: producer, supplier, category, CSV file, category manager. The
        /// first empty one gets a warning and focus and stops the check; director and note are not
        /// checked. Values of only spaces pass, since the test is against "".
        /// </summary>
        private void btnNapraviZapisnik_Click(object sender, EventArgs e)
        {
            if (tbProizvodjac.Text != "")
            {
                if (tbDobavljac.Text != "")
                {
                    if (tbKategorija.Text != "")
                    {
                        if (tbPredlozak.Text != "")
                        {
                            if (tbVoditelj.Text != "")
                            {
                                PDF();
                            }
                            else
                            {
                                MessageBox.Show("Niste unijeli voditelja kategorije!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tbVoditelj.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Niste odabrali predložek!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Focus goes to the button, because tbPredlozak itself is disabled and
                            // can only be filled through the file dialog.
                            btnPredlozak.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Niste unijeli kategoriju!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tbKategorija.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Niste unijeli dobavljača!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbDobavljac.Focus();
                }
            }
            else
            {
                MessageBox.Show("Niste unijeli proizvođača!", "Upozorenje!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbProizvodjac.Focus();
            }
        }
    }
}
