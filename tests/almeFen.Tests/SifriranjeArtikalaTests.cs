/*
 * Tests the SifriranjeArtikala main window's template export and CSV import. Each import writes
 * its rows to uvoz.csv in the fixture folder and clicks the import button, answering the file
 * dialog with that path. It then pumps messages until the gbGlavna group box is enabled again,
 * taking that as the end of the background import. Checks cover the rtbLogGreske log lines, the
 * progress bar and the SIFMAT rows read back through Baza.Upit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace almeFen.Tests
{
    public class SifriranjeArtikalaTests : IClassFixture<Baza>
    {
        /// <summary>
        /// The header the generated template must contain and the import requires; the wrong-header
        /// test changes one column name in it.
        /// </summary>
        const string Zaglavlje = "ŠifraMat;BarCode;NazivArtikla;Cijena;MPC;Grupa;Proizvođač;Dobavljač;Marža";
        readonly Baza baza;
        public SifriranjeArtikalaTests(Baza baza) => this.baza = baza;

        /// <summary>"Uvezi stavke" with the file chosen, then the worker's run to its end.</summary>
        string[] Uvezi(SifriranjeArtikala glavni, params string[] redovi)
        {
            // The same file name is overwritten on each call.
            string datoteka = Path.Combine(baza.Folder, "uvoz.csv");
            File.WriteAllLines(datoteka, redovi);
            var grupa = Ui.Field<GroupBox>(glavni, "gbGlavna");
            return Ui.Answering(() =>
            {
                Ui.Click(glavni, "btnUveziStavke", "btnUveziStavke_Click");
                // Application.DoEvents lets the import's completion run on this thread. When the
                // import is refused before the group box is disabled, the loop ends at once. After
                // 60 s it stops without failing, leaving the assertions to fail.
                for (var sat = Stopwatch.StartNew(); !grupa.Enabled && sat.Elapsed.TotalSeconds < 60;)
                    Application.DoEvents();
            }, datoteka).ToArray();
        }

        [Fact]
        public void TemplateHoldsExactlyTheHeader()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                string datoteka = Path.Combine(baza.Folder, "Predložak.csv");
                var poruke = Ui.Answering(() => Ui.Click(glavni, "generišiPredložakToolStripMenuItem", "generišiPredložakToolStripMenuItem_Click"), datoteka);
                Assert.Equal(new[] { "Vaša datoteka je spremna za upotrebu." }, poruke);
                // ReadAllText compares the whole file, so the template must hold the header with
                // no trailing newline.
                Assert.Equal(Zaglavlje, File.ReadAllText(datoteka));
            }
        }

        [Fact]
        public void ImportInsertsTheGoodRowAndLogsWhyEachOtherRowIsSkipped()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                glavni.Show();
                // The first record spans two lines because the name field breaks after Sok  od.
                // The nine data lines therefore make eight records, which is why the progress bar
                // ends at 8 of 8.
                Assert.Empty(Uvezi(glavni, Zaglavlje,
                    " B/2 ;3850099;Sok  od",
                    " jabuke;1.234,567;2,50;GR12;K-42;301;10",
                    "a1;3850098;Dupli;1;1;GR12;42;301;10",
                    "C3;3850097;Naziv;1;1;GR12;99;301;10",
                    "C4;3850096;Naziv;1;1;GR12;;301;10",
                    "C5;3850095;Naziv;1;1;GR12;42;999;10",
                    "C6;3850094;Naziv;1;1;XX;42;301;10",
                    "C7;3850002;Naziv;1;1;GR12;42;301;10",
                    ";1;x;1;1;1;1;1;1"));
                // The log quotes the code as read, spaces and slash included, while the stored
                // code below is B2. Each skip names the value that caused it, and the record with
                // an empty code is skipped without one. The final empty string is what follows the
                // last newline.
                Assert.Equal(new[] {
                    "Artikal:  B/2  šifriran uspješno, sve OK. Dodano 1 redova.",
                    "Artikal: a1 već postoji i preskače se! Molim ispraviti isti i ponoviti.",
                    "Artikal: C3 se preskače jer proizvođač 99 ne postoji! Molim ispraviti isti i ponoviti.",
                    "Artikal: C4 se preskače jer polje proizvođača ne smije biti prazno! Molim ispraviti isti i ponoviti.",
                    "Artikal: C5 se preskače jer dobavljač 999 ne postoji! Molim ispraviti isti i ponoviti.",
                    "Artikal: C6 se preskače jer grupa XX ne postoji! Molim ispraviti isti i ponoviti.",
                    "Artikal: C7 se preskače jer je BarCode 3850002 već zauzet! Molim ispraviti isti i ponoviti.",
                    "Šifra artikla ne smije biti prazna, preskače se red! Provjerite i ponovite isti!",
                    "Uvoz artikala završen, molim provjerite.",
                    "" }, Ui.Field<RichTextBox>(glavni, "rtbLogGreske").Lines);
                var progres = Ui.Field<ToolStripProgressBar>(glavni, "tspgbUvoz");
                Assert.Equal(8, progres.Value);
                Assert.Equal(8, progres.Maximum);

                // Codes A1 to A4 are excluded as rows present before the import, so only the one
                // accepted record should remain.
                var novi = baza.Upit("select * from SIFMAT where ŠifraMat not in ('A1', 'A2', 'A3', 'A4')");
                Assert.Equal(1, novi.Rows.Count);
                var red = novi.Rows[0];
                // Values expected from the two-line record. 1.234,567 is read with . as thousands
                // and , as decimal separator and rounded to 1234.57, and 2,50 fills both MPC and
                // MPC2. K-42 becomes manufacturer 42, the name's double space is collapsed, and
                // FiskNaziv is the code followed by the name.
                Assert.Equal(new object[] { "B2", "3850099", "Sok od jabuke", "B2 Sok od jabuke", 1234.57m, 2.5m, 2.5m, "GR12", 42, 301, 8, "MARKO", false },
                    new[] { "ŠifraMat", "BarCode", "NazivMat", "FiskNaziv", "CijenaMat", "MPC", "MPC2", "Grupa", "Proizvođač", "Dobavljač", "FiskPLU", "Operater", "ZabranaUlaza" }
                        .Select(k => red[k]));
            }
        }

        [Fact]
        public void CodeIsLookedUpAsTheInsertStoresIt()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                glavni.Show();
                // The second and third codes are reported as already existing once A.1 has been
                // inserted, A+1 included.
                var poruke = Uvezi(glavni, Zaglavlje,
                    "A.1;3850081;Naziv;1;1;GR12;42;301;10",
                    "A.1;3850082;Naziv;1;1;GR12;42;301;10",
                    "A+1;3850083;Naziv;1;1;GR12;42;301;10");
                // The inserted row is deleted before the assertions, so a failing assertion cannot
                // leave it behind for the other tests sharing the fixture database.
                baza.Upit("delete from SIFMAT where ŠifraMat = 'A.1'");
                Assert.Empty(poruke);
                Assert.Equal(new[] {
                    "Artikal: A.1 šifriran uspješno, sve OK. Dodano 1 redova.",
                    "Artikal: A.1 već postoji i preskače se! Molim ispraviti isti i ponoviti.",
                    "Artikal: A+1 već postoji i preskače se! Molim ispraviti isti i ponoviti.",
                    "Uvoz artikala završen, molim provjerite.",
                    "" }, Ui.Field<RichTextBox>(glavni, "rtbLogGreske").Lines);
            }
        }

        [Fact]
        public void FileWithOnlyTheHeaderIsImportedWithNoError()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                glavni.Show();
                // With no data rows the import still writes its closing log line and shows no
                // message box.
                Assert.Empty(Uvezi(glavni, Zaglavlje));
                Assert.Equal(new[] { "Uvoz artikala završen, molim provjerite.", "" }, Ui.Field<RichTextBox>(glavni, "rtbLogGreske").Lines);
            }
        }

        [Fact]
        public void FileWithAWrongHeaderIsRefusedAndNothingIsInserted()
        {
            using (var glavni = new SifriranjeArtikala("MARKO"))
            {
                glavni.Show();
                // Renaming one header column from MPC to VPC is enough for the file to be refused
                // with a single message box.
                Assert.Equal(new[] { "Datoteka ne sadrži ispravne kolone!" + Environment.NewLine + "Molim provjerite dokument pa pokušajte ponovo." },
                    Uvezi(glavni, Zaglavlje.Replace("MPC", "VPC"), "X1;3850091;Naziv;1;1;GR12;42;301;10"));
                Assert.Equal(0, baza.Upit("select * from SIFMAT where ŠifraMat = 'X1'").Rows.Count);
                // The group box ends up enabled, so the window stays usable after the refusal.
                Assert.True(Ui.Field<GroupBox>(glavni, "gbGlavna").Enabled);
            }
        }
    }
}
