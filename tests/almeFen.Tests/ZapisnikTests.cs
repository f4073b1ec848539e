/*
 * Tests the Zapisnik window opened from the main window's menu: its suggestion lists, the order of
 * required-field checks, a template with a wrong header and the PDF it writes. Before each test
 * the constructor sets process-wide state: the current folder becomes the fixture folder, the
 * culture hr-HR and WINDIR the stubs/windows folder. It also puts an xdg-open script first on PATH
 * that writes its arguments to otvoreno.txt. Dispose restores the folder and culture, but WINDIR
 * and PATH stay changed. The PDF is inspected with the pdfinfo and pdftotext tools.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace almeFen.Tests
{
    public class ZapisnikTests : IClassFixture<Baza>, IDisposable
    {
        const string Zaglavlje = "ŠifraMat;BarCode;NazivArtikla;Cijena;MPC;Grupa;Proizvođač;Dobavljač;Marža";
        readonly Baza baza;
        /// <summary>
        /// Saved when the test instance is built, so Dispose can restore it afterwards.
        /// </summary>
        readonly string mapa = Environment.CurrentDirectory;
        readonly CultureInfo kultura = CultureInfo.CurrentCulture;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own main window, which
        /// Dispose disposes.
        /// </summary>
        readonly SifriranjeArtikala glavni = new SifriranjeArtikala("MARKO");

        /// <summary>
        /// The record is written in the working folder, in the Croatian culture, with the fonts of
        /// the Windows folder's stand-in, and opened through an xdg-open of the test's that notes
        /// what it was given.
        /// </summary>
        public ZapisnikTests(Baza baza)
        {
            this.baza = baza;
            Environment.CurrentDirectory = baza.Folder;
            // Numbers in the record are expected in hr-HR form, such as 1.234,50.
            CultureInfo.CurrentCulture = new CultureInfo("hr-HR");
            Environment.SetEnvironmentVariable("WINDIR", Path.Combine(Baza.Root, "stubs", "windows"));
            string xdgOpen = Path.Combine(baza.Folder, "xdg-open");
            // The script overwrites otvoreno.txt with its arguments each time it runs, so the path
            // the program asks to open can be read back from that file.
            File.WriteAllText(xdgOpen, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(baza.Folder, "otvoreno.txt") + "\"\n");
            Process.Start("chmod", "+x \"" + xdgOpen + "\"").WaitForExit();
            // The check stops later test instances from prepending the folder again. The colon is
            // the Unix PATH separator.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(baza.Folder))
                Environment.SetEnvironmentVariable("PATH", baza.Folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            glavni.Dispose();
            Environment.CurrentDirectory = mapa;
            CultureInfo.CurrentCulture = kultura;
        }

        Zapisnik Otvori()
        {
            Ui.Click(glavni, "zapisnikUPDFToolStripMenuItem1", "zapisnikUPDFToolStripMenuItem1_Click");
            // Last picks the newest Zapisnik window in case earlier ones are still open.
            return Application.OpenForms.OfType<Zapisnik>().Last();
        }

        string[] OdaberiPredlozak(Zapisnik zapisnik, params string[] redovi)
        {
            string datoteka = Path.Combine(baza.Folder, "predlozak.csv");
            File.WriteAllLines(datoteka, redovi);
            // The file dialog opened by the button is answered with the path just written.
            return Ui.Answering(() => Ui.Click(zapisnik, "btnPredlozak", "btnPredlozak_Click"), datoteka).ToArray();
        }

        /// <summary>
        /// No answers are given, so every message box is closed with its first button, or the one
        /// named OK.
        /// </summary>
        static string[] Napravi(Zapisnik zapisnik) => Ui.Answering(() => Ui.Click(zapisnik, "btnNapraviZapisnik", "btnNapraviZapisnik_Click")).ToArray();

        static string Pokreni(string program, string argumenti)
        {
            // Standard output is read to the end before waiting, so a large output cannot fill the
            // pipe and stall the child process.
            var proces = Process.Start(new ProcessStartInfo(program, argumenti) { UseShellExecute = false, RedirectStandardOutput = true });
            string izlaz = proces.StandardOutput.ReadToEnd();
            proces.WaitForExit();
            return izlaz;
        }

        [Fact]
        public void WindowShowsTheOperatorsFullNameAndTheSuggestionLists()
        {
            using (var zapisnik = Otvori())
            {
                Assert.Equal("Zapisnik - MARKO", zapisnik.Text);
                Assert.Equal("Marko Marković", Ui.Field<TextBox>(zapisnik, "tbOperater").Text);
                // The lists come from the database podaci.sql loads. The manufacturer and supplier
                // boxes share one collection object.
                Assert.Equal(new[] { "Hrana", "Pića" }, Ui.Field<TextBox>(zapisnik, "tbKategorija").AutoCompleteCustomSource.Cast<string>());
                Assert.Equal(new[] { "Dobavljač d.o.o." }, Ui.Field<TextBox>(zapisnik, "tbProizvodjac").AutoCompleteCustomSource.Cast<string>());
                Assert.Same(Ui.Field<TextBox>(zapisnik, "tbProizvodjac").AutoCompleteCustomSource, Ui.Field<TextBox>(zapisnik, "tbDobavljac").AutoCompleteCustomSource);
            }
        }

        [Fact]
        public void EachEmptyFieldIsAskedForInTurnAndNothingIsWritten()
        {
            // Removes any record left in the shared folder by an earlier test, since the last
            // check asserts that none is written.
            File.Delete("Zapisnik.pdf");
            using (var zapisnik = Otvori())
            {
                Assert.Equal(new[] { "Niste unijeli proizvođača!" }, Napravi(zapisnik));
                Ui.Field<TextBox>(zapisnik, "tbProizvodjac").Text = "Proizvođač d.o.o.";
                Assert.Equal(new[] { "Niste unijeli dobavljača!" }, Napravi(zapisnik));
                Ui.Field<TextBox>(zapisnik, "tbDobavljac").Text = "Dobavljač d.o.o.";
                Assert.Equal(new[] { "Niste unijeli kategoriju!" }, Napravi(zapisnik));
                Ui.Field<TextBox>(zapisnik, "tbKategorija").Text = "Pića";
                // The template is asked for only after the three text fields are filled, and the
                // category lead after the template.
                Assert.Equal(new[] { "Niste odabrali predložek!" }, Napravi(zapisnik));
                Assert.Empty(OdaberiPredlozak(zapisnik, Zaglavlje, "A1;3850001;Mlijeko;1;1;1;42;301;1"));
                Assert.Equal(new[] { "Niste unijeli voditelja kategorije!" }, Napravi(zapisnik));
                Assert.False(File.Exists("Zapisnik.pdf"));
            }
        }

        [Fact]
        public void RecordOfTheTemplatesRowsIsWrittenNumberedAndOpened()
        {
            var zapisnik = Otvori();
            // Thirty rows such as S1;385001;Artikal broj 1;1.234,5;1,5;1;42;301;10 follow the
            // header, ending with an empty line; they are expected to fill two pages.
            Assert.Empty(OdaberiPredlozak(zapisnik, new[] { Zaglavlje }.Concat(Enumerable.Range(1, 30)
                .Select(i => "S" + i + ";38500" + i + ";Artikal broj " + i + ";1.234,5;" + i + ",5;1;42;301;10")).Concat(new[] { "" }).ToArray()));
            Ui.Field<TextBox>(zapisnik, "tbProizvodjac").Text = "Proizvođač d.o.o.";
            Ui.Field<TextBox>(zapisnik, "tbDobavljac").Text = "Dobavljač d.o.o.";
            Ui.Field<TextBox>(zapisnik, "tbKategorija").Text = "Pića";
            Ui.Field<TextBox>(zapisnik, "tbVoditelj").Text = "Iva Ivić";
            Assert.Empty(Napravi(zapisnik));

            string pdf = Path.Combine(baza.Folder, "Zapisnik.pdf");
            // The regular expression takes the page count from pdfinfo's Pages: line.
            Assert.Equal("2", System.Text.RegularExpressions.Regex.Match(Pokreni("pdfinfo", pdf), @"Pages:\s+(\d+)").Groups[1].Value);
            string tekst = Pokreni("pdftotext", "-layout " + pdf + " -");
            // Artikal broj 1 carries a trailing space so it cannot match inside Artikal broj 10 to
            // 19. 1.234,50 is the price 1.234,5 shown with two decimals, and 30,50 is row 30's
            // MPC.
            foreach (var dio in new[] { "ZAPISNIK O ULISTAVANJU NOVIH ARTIKALA", "Proizvođač d.o.o.", "Artikal broj 1 ", "Artikal broj 30",
                "1.234,50", "30,50", "Zaključeno s RB:", "30.", "Ulistava se bez naplate.", "Marko Marković", "Iva Ivić", "Strana 1 od 2", "Strana 2 od 2" })
                Assert.Contains(dio, tekst);
            string otvoreno = Path.Combine(baza.Folder, "otvoreno.txt");
            // The script runs in a separate process, so its output file is awaited for up to 10 s.
            for (var sat = Stopwatch.StartNew(); !File.Exists(otvoreno) && sat.Elapsed.TotalSeconds < 10;)
                System.Threading.Thread.Sleep(50);
            Assert.Equal(pdf, File.ReadAllText(otvoreno).Trim());
            // The window is not in a using block because writing the record disposes it.
            Assert.True(zapisnik.IsDisposed);
        }

        [Fact]
        public void TemplateWithAWrongHeaderIsRefused()
        {
            using (var zapisnik = Otvori())
            {
                Assert.Equal(new[] { "Datoteka ne sadrži ispravne kolone!" + Environment.NewLine + "Molim provjerite dokument pa pokušajte ponovo." },
                    OdaberiPredlozak(zapisnik, Zaglavlje + ";", "A1;3850001;Mlijeko;1;1;1;42;301;1;"));
                Assert.Equal("", Ui.Field<TextBox>(zapisnik, "tbPredlozak").Text);
            }
        }
    }
}
