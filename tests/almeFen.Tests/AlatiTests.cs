/*
 * Drives the article-editing windows opened from the main window's menu through the same controls
 * and event handlers the operator uses, then checks the window's fields and the SIFMAT row read
 * through the shared Baza fixture. Every test builds a main window for operator MARKO and opens
 * one child window at a time. Unesi and Spremi run an action under Ui.Answering and return the
 * strings it yields, which the tests compare with the messages the window should show. The saving
 * tests change different articles or columns, so the order in which they run does not alter what
 * the others read.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace almeFen.Tests
{
    public class AlatiTests : IClassFixture<Baza>
    {
        readonly Baza baza;
        public AlatiTests(Baza baza) => this.baza = baza;

        /// <summary>Opens a window from the main window's Alati menu, as the operator does.</summary>
        static Form Otvori(SifriranjeArtikala glavni, string stavka)
        {
            Ui.Click(glavni, stavka, stavka + "_Click");
            // The newest open form is taken as the one the click opened, so the menu item must
            // open exactly one form.
            return Application.OpenForms.Cast<Form>().Last();
        }

        static string[] Unesi(Form prozor, string polje, string tekst, string handler) =>
            Ui.Answering(() => Ui.Enter(prozor, polje, tekst, handler)).ToArray();

        static string[] Spremi(Form prozor) => Ui.Answering(() => Ui.Click(prozor, "btnSnimi", "btnSnimi_Click")).ToArray();

        [Theory]
        [InlineData("izmjenaGrupeArtikalaToolStripMenuItem", "Izmjena grupe artikla", "A1", "Mlijeko", "tbSifraNoveGrupe", "2", "tbNazivNoveGrupe", "Hrana", "Grupa")]
        [InlineData("izmjenaProizvođačaToolStripMenuItem", "Izmjena proizvođača artikla", "A2", "Kruh", "tbSifraNovogProizvodjaca", "7", "tbNazivNovogProizvodjaca", "Mali dobavljač", "Proizvođač")]
        [InlineData("izmjenaDobavljačaToolStripMenuItem", "Izmjena dobavljača artikla", "A3", "Sok", "tbSifraNovogDobavljaca", "7", "tbNazivNovogDobavljaca", "Mali dobavljač", "Dobavljač")]
        public void WindowFindsTheArticleAndTheNewCodeAndSavesTheChange(string stavka, string naslov, string artikal, string naziv,
            string novoPolje, string novaSifra, string poljeNaziva, string noviNaziv, string stupac)
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                var prozor = Otvori(glavni, stavka);
                Assert.Equal(naslov + " - MARKO", prozor.Text);
                // The code is typed in lower case, and the next check expects the field to then
                // hold it as stored, in upper case.
                Assert.Empty(Unesi(prozor, "tbSifra", artikal.ToLower(), "tbSifra_PreviewKeyDown"));
                Assert.Equal(new[] { artikal, naziv }, new[] { "tbSifra", "tbNazivArtikla" }.Select(p => Ui.Field<TextBox>(prozor, p).Text));
                Assert.Empty(Unesi(prozor, novoPolje, novaSifra, novoPolje + "_KeyDown"));
                Assert.Equal(noviNaziv, Ui.Field<TextBox>(prozor, poljeNaziva).Text);
                // One successful save yields exactly this message and closes the window, as the
                // next check requires.
                Assert.Equal(new[] { "Uspješno izmjenjen 1 zapis." }, Spremi(prozor));
                Assert.True(prozor.IsDisposed);
                var red = baza.Upit("select " + stupac + ", Operater from SIFMAT where ŠifraMat = '" + artikal + "'").Rows[0];
                Assert.Equal(novaSifra, red[0].ToString());
                // The Operater column must hold the name the main window was built with.
                Assert.Equal("MARKO", red[1]);
            }
        }

        [Fact]
        public void ServerThatCannotBePingedIsReported()
        {
            string server = Prijava.Server;
            // A name under the .invalid domain never resolves, so the server check fails;
            // Prijava.Server is static, so the finally block puts it back for the other tests.
            Prijava.Server = "nema.invalid";
            try
            {
                using (var glavni = new SifriranjeArtikala("MARKO"))
                {
                    var prozor = Otvori(glavni, "izmjenaDobavljačaToolStripMenuItem");
                    Assert.Equal(new[] { "Provjerite konekciju na server..." }, Unesi(prozor, "tbSifra", "A3", "tbSifra_PreviewKeyDown"));
                    // After the failed server check the code field is cleared.
                    Assert.Equal("", Ui.Field<TextBox>(prozor, "tbSifra").Text);
                }
            }
            finally
            {
                Prijava.Server = server;
            }
        }

        [Fact]
        public void EntryBanIsTickedAndSaved()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                var prozor = Otvori(glavni, "zabranaUlazaArtiklaToolStripMenuItem");
                Assert.Equal("Zabrana ulaza artikla - MARKO", prozor.Text);
                Assert.Empty(Unesi(prozor, "tbSifra", "A4", "tbSifra_KeyDown"));
                var kvacica = Ui.Field<CheckBox>(prozor, "cbxZabranaUlaza");
                Assert.False(kvacica.Checked);
                kvacica.Checked = true;
                Assert.Equal(new[] { "Uspješno izmjenjen 1 zapis." }, Spremi(prozor));
                var red = baza.Upit("select ZabranaUlaza, Operater from SIFMAT where ŠifraMat = 'A4'").Rows[0];
                // ZabranaUlaza comes back as the boolean true, so the row is read as a bit column.
                Assert.Equal(new object[] { true, "MARKO" }, red.ItemArray);
            }
        }

        [Fact]
        public void UnknownCodesAreReportedAndANonNumericCodeFailsOnSave()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                var grupa = Otvori(glavni, "izmjenaGrupeArtikalaToolStripMenuItem");
                Assert.Equal(new[] { "Šifra artikla: NEMA ne postoji!" }, Unesi(grupa, "tbSifra", "NEMA", "tbSifra_PreviewKeyDown"));
                Assert.Equal("", Ui.Field<TextBox>(grupa, "tbSifra").Text);
                Ui.Click(grupa, "btnOtkazi", "btnOtkazi_Click");
                Assert.True(grupa.IsDisposed);

                var proizvodjac = Otvori(glavni, "izmjenaProizvođačaToolStripMenuItem");
                Assert.Empty(Unesi(proizvodjac, "tbSifra", "A4", "tbSifra_PreviewKeyDown"));
                Assert.Equal(new[] { "Šifra novog proizvođača: 999 ne postoji!" },
                    Unesi(proizvodjac, "tbSifraNovogProizvodjaca", "999", "tbSifraNovogProizvodjaca_KeyDown"));
                // After an unknown new code the save button stays disabled.
                Assert.False(Ui.Field<Button>(proizvodjac, "btnSnimi").Enabled);
                proizvodjac.Close();

                var dobavljac = Otvori(glavni, "izmjenaDobavljačaToolStripMenuItem");
                Assert.Empty(Unesi(dobavljac, "tbSifra", "A4", "tbSifra_PreviewKeyDown"));
                Assert.Empty(Unesi(dobavljac, "tbSifraNovogDobavljaca", "7", "tbSifraNovogDobavljaca_KeyDown"));
                // The text is changed without the KeyDown handler, so the window keeps its earlier
                // check of 7 while the save sends 7x to the database.
                Ui.Field<TextBox>(dobavljac, "tbSifraNovogDobavljaca").Text = "7x";
                var poruke = Spremi(dobavljac);
                // The database's conversion error reaches the operator behind the "SQL greška: "
                // prefix, the window stays open and the article keeps supplier 301.
                Assert.StartsWith("SQL greška: Conversion failed when converting the nvarchar value '7x' to data type int.", Assert.Single(poruke));
                Assert.False(dobavljac.IsDisposed);
                Assert.Equal(301, baza.Upit("select Dobavljač from SIFMAT where ŠifraMat = 'A4'").Rows[0][0]);
                dobavljac.Close();
            }
        }
    }
}
