/*
 * Tests the Prijava login window against the database fixture. Each test builds the form, fills
 * its text boxes and calls its key and click handlers through Ui. It then checks the message boxes
 * shown, whether the SifriranjeArtikala main window opened, and in one case the password stored in
 * the operator's row.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace almeFen.Tests
{
    public class PrijavaTests : IClassFixture<Baza>
    {
        readonly Baza baza;
        public PrijavaTests(Baza baza) => this.baza = baza;

        /// <summary>Name and Enter, password and "Prijava"; returns the message boxes shown.</summary>
        static string[] Prijavi(Prijava prijava, string operater, string lozinka, params string[] odgovori) =>
            Ui.Answering(() =>
            {
                // A null operater skips the operator step, so the operator already accepted on the
                // same form stays in place; the second login after saving a password relies on
                // this.
                if (operater != null) Ui.Enter(prijava, "txtOperater", operater, "txtOperater_PreviewKeyDown");
                Ui.Field<TextBox>(prijava, "txtLozinka").Text = lozinka;
                Ui.Click(prijava, "btnPrijava", "btnPrijava_Click");
            }, odgovori).ToArray();

        /// <summary>
        /// SingleOrDefault returns null when no main window is open and throws if more than one is,
        /// so each test must dispose the main window it opens.
        /// </summary>
        static SifriranjeArtikala GlavniProzor() => Application.OpenForms.OfType<SifriranjeArtikala>().SingleOrDefault();

        [Fact]
        public void EnterOnAnEmptyPasswordSaysItMustNotBeEmpty()
        {
            using (var prijava = new Prijava())
            {
                var poruke = Ui.Answering(() => Ui.Enter(prijava, "txtLozinka", "", "txtLozinka_KeyDown"));
                Assert.Equal(new[] { "Lozinka ne smije biti prazna!" }, poruke);
            }
        }

        [Fact]
        public void OperatorWithPasswordOpensTheMainWindowWithTheOperatorInItsTitle()
        {
            using (var prijava = new Prijava())
            {
                prijava.Show();
                // An empty result means the login showed no message box at all.
                Assert.Empty(Prijavi(prijava, "marko", "tajna"));
                using (var glavni = GlavniProzor())
                {
                    Assert.Equal("Šifriranje artikala - MARKO", glavni.Text);
                    Assert.False(prijava.Visible);
                }
            }
        }

        [Fact]
        public void UnknownOperatorAndWrongPasswordAreRefused()
        {
            using (var prijava = new Prijava())
            {
                Assert.Equal(new[] { "Operater NITKO ne postoji!" }, Ui.Answering(() => Ui.Enter(prijava, "txtOperater", "NITKO", "txtOperater_PreviewKeyDown")));
                // After the unknown operator is refused, its name is cleared from the box. The
                // next login therefore enters MARKO afresh.
                Assert.Equal("", Ui.Field<TextBox>(prijava, "txtOperater").Text);
                Assert.Equal(new[] { "Lozinka nije ispravna!" }, Prijavi(prijava, "MARKO", "kriva"));
                Assert.Null(GlavniProzor());
            }
        }

        [Fact]
        public void OperatorWithoutPasswordSavesTheTypedOneAndLogsInWithIt()
        {
            using (var prijava = new Prijava())
            {
                // The save prompt is answered Yes, which is followed by a confirmation message. No
                // main window opens until the password is typed again.
                Assert.Equal(new[] {
                    "Korisnik trenutno nema lozinku!" + System.Environment.NewLine + "Želite li spremiti ovu?",
                    "Uspješno dodana lozinka za Operatera ANA! Za nastavak rada unesite lozinku ponovo." },
                    Prijavi(prijava, "ANA", "nova", "Yes"));
                // The saved password is read back from the Email column of the operator's row.
                Assert.Equal("nova", baza.Upit("select Email from Operateri where Ime = 'ANA'").Rows[0][0]);
                Assert.Null(GlavniProzor());
                // The form stays open after saving, so entering only the new password on it now
                // logs in.
                Assert.Empty(Prijavi(prijava, null, "nova"));
                using (var glavni = GlavniProzor())
                    Assert.Equal("Šifriranje artikala - ANA", glavni.Text);
            }
        }
    }
}
