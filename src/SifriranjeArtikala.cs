/*
 * Imports items from a semicolon-separated CSV file into the SIFMAT table and logs the outcome of
 * every row in colour. The template menu item writes an empty file holding only the header line.
 * btnUveziStavke_Click lets the user pick a file, rejoins records broken across lines, checks the
 * header and starts bgwUvezi. Its DoWork hands Uvoz back to the form's thread, where Uvoz loads
 * the file into a DataTable, checks each row against SIFMAT, KOMITENT, MGrupe and SifmatBC, and
 * inserts the rows that pass through the shared connection kon. RunWorkerCompleted then enables
 * the controls that btnUveziStavke_Click disabled, and the other menu items open tool windows that
 * receive the operator name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace almeFen
{
    public partial class SifriranjeArtikala : Form
    {
        /// <summary>
        /// One connection for the whole form: Uvoz opens it before the row loop and closes it
        /// after, so every check and insert of one import shares it.
        /// </summary>
        private readonly SqlConnection kon = new SqlConnection(Prijava.KonText);

        string Operater;    //string koji prima i čuva ime korisnika
        /// <summary>
        /// Path of the CSV chosen in btnUveziStavke_Click; Uvoz reads it later, so it must be set
        /// before the worker starts.
        /// </summary>
        string datoteka;

        /// <summary>
        /// The operator name appears in the window title, is stored with every inserted row (cut to
        /// 10 characters) and is passed to each tool window opened from the menu.
        /// </summary>
        public SifriranjeArtikala(string Operater)
        {
            InitializeComponent();
            this.Operater = Operater;   //postavlja operatera iz loginPage-a
            this.Text = "Šifriranje artikala - " + Operater;
        }

        /// <summary>
        /// Closing this window ends the whole application, so any tool windows opened from its menu
        /// close with it.
        /// </summary>
        private void SifriranjeArtikala_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();  //Zatvaranje formi
        }


        private void btnNovi_Click(object sender, EventArgs e)
        {
            // Shows what the price-cleaning regex that Uvoz applies to the Cijena and MPC cells
            // makes of a fixed sample, after its commas are turned into dots.
            MessageBox.Show(Regex.Replace("  7  .   ¸" + Environment.NewLine + "5.55,555,023.334".Replace(",", "."), @"\.(?![^.]+$)|[^0-9.]", ""));
        }



        /// <summary>
        /// Runs on the form's thread and does all the import work: it reads the file into a table,
        /// opens kon, sends each row through a chain of checks and either inserts it or logs why it
        /// was skipped, then closes kon.
        /// </summary>
        public void Uvoz()
        {
            llInfo.Text = "Radim!";              //Postavljanje labele info

            // Every column is added by name only, so each cell is held as a string; the checks
            // below clean and convert the values themselves.
            DataTable Tabela = new DataTable();

            //učitavanje datoteke i njenih kolona i redova u DataTabelu
            try
            {
                llInfo.Text = "Pokušavam uraditi ispravke u datoteci!";

                // The first line must be the header; btnUveziStavke_Click has already checked that
                // it names the nine template columns in order.
                using (StreamReader sr = new StreamReader(datoteka))
                {
                    //Dodavanje kolona iz prvog reda
                    string[] headers = sr.ReadLine().Split(';');

                    // The ninth column, Marža, is loaded with the others, but no check or insert
                    // reads it.
                    foreach (string header in headers)
                        Tabela.Columns.Add(header);



                    //Dodavanje redova po koloni
                    while (!sr.EndOfStream)
                    {
                        // Each record is split on ';' only, so a ';' inside a value moves every
                        // later value one column to the right.
                        string[] rows = sr.ReadLine().Split(';');

                        DataRow dr = Tabela.NewRow();

                        // Fields past the header count are ignored. A line with fewer fields than
                        // the header throws here, and the catch below reports it; the rows added
                        // before it are still imported.
                        for (int i = 0; i < headers.Length; i++)
                            dr[i] = rows[i];

                        Tabela.Rows.Add(dr);
                    }
                }

            }
            catch (Exception ex)
            {
                // After this message the method goes on with whatever rows were read, so a file
                // that fails on its first data line gives an empty table and an import with no
                // rows.
                MessageBox.Show(@"Greška u pristupu datoteci: " + datoteka + "!" + Environment.NewLine + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                llInfo.Text = "Greška u pristupu datoteci!";
            }

            //Dodavanje vrijednosti bar progresu
            // Every branch below calls PerformStep exactly once per row, so the bar reaches
            // Maximum when the last row is done.
            tspgbUvoz.Value = 0;
            // Maximum is the number of rows actually loaded, not the number of lines in the file.
            tspgbUvoz.Maximum = Tabela.Rows.Count;
            tspgbUvoz.Step = 1;

            // The log is cleared so that it holds only the results of this import.
            rtbLogGreske.Clear();

            // A file with no rows leaves Maximum at 0, which would divide by zero.
            llInfo.Text = "Završeno: " + (tspgbUvoz.Maximum == 0 ? 0 : tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";

            //konekcija sa bazom
            try
            {
                // If Open fails, the loop still runs: every command then throws, and each row is
                // logged through the per-row catch.
                kon.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Greška prilikom povezivanja na bazu!" + Environment.NewLine + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                llInfo.Text = "Greška prilikom povezivanja na bazu!";
            }

            //prolaz kroz svaki red unutar datoteke
            foreach (DataRow dr in Tabela.Rows)
            {
                // The test uses the raw cell. The cleaned code used by the queries is derived
                // inside SQL, not here.
                if (dr[0].ToString() != "")  //ako NIJE prva kolona u redu prazna
                {
                    // The nested ifs below form one chain, and each else belongs to the nearest
                    // unmatched if. The tests run in order: code not yet in SIFMAT, manufacturer
                    // has digits, manufacturer found once, supplier has digits, supplier found
                    // once, group not empty, group found once, barcode free or empty. The first
                    // test that fails picks the log message.
                    try
                    {
                        // Counts SIFMAT rows whose ŠifraMat equals the code cleaned exactly as the
                        // insert batch cleans it and cut to 20 characters. The check and the
                        // insert must keep the same cleaning expression, or the duplicate test
                        // compares a different value from the one stored. A non-zero count leads
                        // to the "already exists" branch at the bottom.
                        if (Convert.ToInt32(new SqlCommand("declare @SM nvarchar(20) set @SM = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazSM, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(96), ''), '¸', ''), ' ', ''), 20) select COUNT(ŠifraMat) from SIFMAT where ŠifraMat = @SM", kon) { Parameters = { new SqlParameter("@UlazSM", dr[0].ToString()) } }.ExecuteScalar()) == 0)
                        if (Regex.Replace(dr[6].ToString(), @"[^0-9]", "") != "")      //da proizvođač ne bude prazan
                            if (Convert.ToInt32(new SqlCommand("declare @PR bigint set @PR = " + Regex.Replace(dr[6].ToString(), @"[^0-9]", "") + " select COUNT(SifKomit) from KOMITENT where SifKomit = @PR", kon).ExecuteScalar()) == 1 && dr[6].ToString() != "" && dr[6].ToString() != "0")      //Da li proizvođač postoji
                                if (Regex.Replace(dr[7].ToString(), @"[^0-9]", "") != "")      //da dobavljac ne bude prazan
                                if (Convert.ToInt32(new SqlCommand("declare @DO bigint set @DO = " + Regex.Replace(dr[7].ToString(), @"[^0-9]", "") + " select COUNT(SifKomit) from KOMITENT where SifKomit = @DO", kon).ExecuteScalar()) == 1)    //Da li dobavljač postoji
                                        if (dr[5].ToString() != "")      //da grupa ne bude prazna
                                    if (Convert.ToInt32(new SqlCommand("declare @GR nvarchar(6) set @GR = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazGR, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(46), ' '), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 6) SELECT COUNT(Sifra) FROM MGrupe where Sifra = @GR", kon) { Parameters = { new SqlParameter("@UlazGR", dr[5].ToString()) } }.ExecuteScalar()) == 1)    //Da li grupa postoji
                                        if (Convert.ToInt32(new SqlCommand("declare @BC nvarchar(20) set @BC = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazBC, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(46), ' '), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 20) SELECT SUM(BC) FROM(SELECT COUNT(BarCode) AS BC FROM SIFMAT WHERE BarCode = @BC UNION ALL SELECT COUNT(BarCode) AS BC FROM SifmatBC WHERE BarCode = @BC) X", kon) { Parameters = { new SqlParameter("@UlazBC", dr[1].ToString()) } }.ExecuteScalar()) == 0 || dr[1].ToString() == "")      //Da li barCode postoji
                                        {

                                        // Every text value is cleaned inside this one batch from
                                        // the raw cells passed as parameters. BrojPoduzeca is
                                        // fixed at 1, MPC goes into both MPC and MPC2, and
                                        // KatalBroj, T_Broj, Usluga, RabSkupina and Neaktivan get
                                        // fixed values. Before price and MPC reach the batch,
                                        // commas become dots, every dot but the last is dropped
                                        // and all other non-digits go, so "1.234,567" becomes
                                        // "1234.567" and ROUND stores 1234.57. Each pass that
                                        // turns two spaces into one halves a run, so four spaces
                                        // become two and then one. @FN joins the cleaned code and
                                        // the trimmed name and keeps 32 characters: code "A12"
                                        // with name "Mlijeko 1L" gives "A12 Mlijeko 1L". @FP is
                                        // one above the highest FiskPLU and is read afresh for
                                        // every row, after the previous row's insert. On an empty
                                        // SIFMAT, MAX gives NULL and @FP starts at 1. @OP is
                                        // nvarchar(10), so a 12-character operator name is stored
                                        // as its first 10.
                                        SqlCommand naredba = new SqlCommand("" +
                                            "declare @BP int set @BP = 1 " +
                                            "declare @SM nvarchar(20) set @SM = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazSM, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(96), ''), '¸', ''), ' ', ''), 20) " +
                                            "declare @BC nvarchar(20) set @BC = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazBC, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(46), ' '), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 20) " +
                                            "declare @NM nvarchar(500) set @NM = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazNM, '  ', ' '), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(180), '’'), CHAR(42), ''), CHAR(46), ' '), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), '  ', ' '), 500) " +
                                            "declare @NM1 nvarchar(500) set @NM1 = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(LTRIM(RTRIM(@UlazNM)), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(180), '’'), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), 'plus'), CHAR(44), ''), CHAR(46), ' '), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), '  ', ' '), '  ', ' '), 500) " +
                                            "declare @FN nvarchar(32) set @FN = LEFT(@SM + ' ' + @NM1, 32) " +
                                            "declare @CM money set @CM = ROUND(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE('" + Regex.Replace(dr[3].ToString().Replace(",", "."), @"\.(?![^.]+$)|[^0-9.]", "") + "', ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), '.'), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 2) " +
                                            "declare @MPC money set @MPC = ROUND(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE('" + System.Text.RegularExpressions.Regex.Replace(dr[4].ToString().Replace(",", "."), @"\.(?![^.]+$)|[^0-9.]", "") + "', ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), '.'), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 2) " +
                                            "declare @GR nvarchar(6) set @GR = LEFT(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@UlazGR, ' ', ''), '  ', ' '), CHAR(1), ''), CHAR(3), ''), CHAR(4), ''), CHAR(5), ''), CHAR(6), ''), CHAR(7), ''), CHAR(8), ''), CHAR(9), ''), CHAR(10), ''), CHAR(11), ''), CHAR(12), ''), CHAR(13), ''), CHAR(14), ''), CHAR(15), ''), CHAR(16), ''), CHAR(17), ''), CHAR(18), ''), CHAR(19), ''), CHAR(20), ''), CHAR(21), ''), CHAR(22), ''), CHAR(23), ''), CHAR(24), ''), CHAR(25), ''), CHAR(26), ''), CHAR(27), ''), CHAR(33), ''), CHAR(34), ''), CHAR(35), ''), CHAR(36), ''), CHAR(37), ''), CHAR(38), ''), CHAR(39), ''), CHAR(40), ''), CHAR(41), ''), CHAR(42), ''), CHAR(43), ''), CHAR(44), ''), CHAR(46), ' '), CHAR(47), ''), CHAR(58), ''), CHAR(59), ''), CHAR(60), ''), CHAR(61), ''), CHAR(62), ''), CHAR(63), ''), CHAR(64), ''), CHAR(91), ''), CHAR(92), ''), CHAR(93), ''), CHAR(94), ''), CHAR(95), ''), CHAR(96), ''), '¸', ''), ' ', ''), 6) " +
                                            "declare @PR int set @PR = " + Regex.Replace(dr[6].ToString(), @"[^0-9]", "") + " " +
                                            "declare @DO int set @DO = " + Regex.Replace(dr[7].ToString(), @"[^0-9]", "") + " " +
                                            "declare @FP int select @FP = ISNULL(MAX(FiskPLU), 0) + 1 FROM SIFMAT " +
                                            "declare @OP nvarchar(10) set @OP = @UlazOP " +
                                            "INSERT INTO SIFMAT(BrojPoduzeca, ŠifraMat, BarCode, KatalBroj, NazivMat, FiskNaziv, CijenaMat, MPC, MPC2, T_Broj, Usluga, RabSkupina, Grupa, Proizvođač, Dobavljač, FiskPLU, Neaktivan, Operater) VALUES(@BP, @SM, @BC, '', @NM, @FN, @CM, @MPC, @MPC, 'PDV', 0, 0, @GR, @PR, @DO, @FP, 0, @OP)", kon);
                                        // The raw cells go in as parameters, and the batch builds
                                        // @SM, @BC, @NM, @NM1 and @GR from them with the same
                                        // cleaning as the checks above. Of these, @SM keeps '.'
                                        // and '_', while @BC and @GR turn '.' into a space and
                                        // then drop '_'.
                                        naredba.Parameters.AddWithValue("@UlazSM", dr[0].ToString());
                                        naredba.Parameters.AddWithValue("@UlazBC", dr[1].ToString());
                                        // Apostrophes become '´' before the batch sees the name,
                                        // and the batch's CHAR(180) step replaces that sign in
                                        // both @NM and @NM1.
                                        naredba.Parameters.AddWithValue("@UlazNM", dr[2].ToString().Replace('\'', '´'));
                                        // For the FiskNaziv text, @NM1 removes more characters
                                        // than @NM and writes '+' as "plus". "Sok (1+1)" stays
                                        // "Sok (1+1)" in NazivMat but becomes "Sok 1plus1" in
                                        // @NM1.
                                        naredba.Parameters.AddWithValue("@UlazGR", dr[5].ToString());
                                        // A null operator is sent as an empty string, so @OP is
                                        // never NULL.
                                        naredba.Parameters.AddWithValue("@UlazOP", Operater ?? "");
                                        // Moving the caret to the end first makes the colour apply
                                        // only to the text appended next, and lines written
                                        // earlier keep their colours.
                                        rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                                        rtbLogGreske.SelectionColor = System.Drawing.Color.DarkGreen;
                                        // ExecuteNonQuery runs while this string is built, so the
                                        // green line appears only after the insert succeeds. If it
                                        // throws, the per-row catch writes a red line instead.
                                        rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " šifriran uspješno, sve OK. Dodano " + naredba.ExecuteNonQuery() + " redova." + Environment.NewLine);
                                        // Every branch, including both catches, steps the bar
                                        // exactly once per row.
                                        tspgbUvoz.PerformStep();
                                        // The percentage uses integer division: after 3 of 8 rows
                                        // it shows 3 * 100 / 8 = 37%.
                                        llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                                    }
                                    else
                                    {
                                        // Reached when the cleaned barcode is already counted in
                                        // SIFMAT or SifmatBC and the raw barcode cell is not
                                        // empty. An empty barcode always passes that test.
                                        tspgbUvoz.PerformStep();
                                        llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                                        rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                                        rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                                        rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer je BarCode " + dr[1].ToString() + " već zauzet! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                                    }
                                    else
                                    {
                                        // Reached when the group cell is not empty but its
                                        // cleaned, six-character form does not match exactly one
                                        // MGrupe row.
                                        tspgbUvoz.PerformStep();
                                        llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                                        rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                                        rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                                        rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer grupa " + dr[5].ToString() + " ne postoji! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                                    }
                                else
                                {
                                    // Reached when the raw group cell is empty. Only an empty
                                    // string counts here: a cell of spaces is cleaned in SQL and
                                    // goes on to the MGrupe lookup.
                                    tspgbUvoz.PerformStep();
                                    llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                                    rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                                    rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                                    rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer polje grupe ne smije biti prazno! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                                }

                            else
                            {
                                // Reached when the digits of the supplier cell do not match
                                // exactly one KOMITENT row. "D-0042" is looked up as 42, because
                                // leading zeros drop out of the numeric literal.
                                tspgbUvoz.PerformStep();
                                llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                                rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                                rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                                rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer dobavljač " + dr[7].ToString() + " ne postoji! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                            }
                        else
                        {
                            // Reached when the supplier cell holds no digit at all, as with "n/a"
                            // or an empty cell.
                            tspgbUvoz.PerformStep();
                            llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                            rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                            rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                            rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer polje dobavljača ne smije biti prazno! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                        }
                    else
                    {
                        // Reached when the manufacturer digits do not match exactly one KOMITENT
                        // row, or when the raw cell is exactly "0". "00" passes that string test
                        // and is looked up as 0.
                        tspgbUvoz.PerformStep();
                        llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                        rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                        rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                        rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer proizvođač " + dr[6].ToString() + " ne postoji! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                    }
                else
                {
                    // Reached when the manufacturer cell holds no digit, so no SQL is sent for it.
                    tspgbUvoz.PerformStep();
                    llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                    rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                    rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                    rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " se preskače jer polje proizvođača ne smije biti prazno! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                }
                else
                {
                    // Reached when the cleaned, 20-character code is already in SIFMAT. Two file
                    // rows whose codes clean to the same value lead to one insert, and the second
                    // row lands here.
                    tspgbUvoz.PerformStep();
                    llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                    rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                    rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                    rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " već postoji i preskače se! Molim ispraviti isti i ponoviti." + Environment.NewLine);
                }

                    }
                    catch (Exception ex)
                    {
                        // Catches any failure in this row's checks or insert, such as a closed
                        // connection or a digit string too long for bigint. It logs the full
                        // exception and goes on with the next row.
                        tspgbUvoz.PerformStep();
                        llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                        rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                        rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                        rtbLogGreske.AppendText("Artikal: " + dr[0].ToString() + " Greška prilikom uvoza artikla! Molim javite podršci." + Environment.NewLine + ex + Environment.NewLine);
                    }
                }
                else
                {
                    // Rows with an empty code are skipped before any query runs, so the message
                    // cannot name the item.
                    tspgbUvoz.PerformStep();
                    llInfo.Text = "Završeno: " + (tspgbUvoz.Value * 100 / tspgbUvoz.Maximum).ToString() + "%";
                    rtbLogGreske.Select(rtbLogGreske.TextLength, 0);
                    rtbLogGreske.SelectionColor = System.Drawing.Color.Red;
                    rtbLogGreske.AppendText("Šifra artikla ne smije biti prazna, preskače se red! Provjerite i ponovite isti!" + Environment.NewLine);
                }

            }
            // SqlConnection.Close does not throw on a connection that is already closed, so this
            // also runs quietly after a failed Open.
            try
            {
                kon.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Greška prilikom raskida veze sa bazom!" + Environment.NewLine + ex, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                llInfo.Text = "Greška prilikom raskida veze sa bazom!";
            }
        }

        /// <summary>
        /// Uvoz writes to the form's controls, so it runs on the form's thread: text measured and
        /// drawn from two threads at once crashes Mono's drawing library. An exception escaping
        /// Uvoz ends the worker. RunWorkerCompleted still runs and enables the form again.
        /// </summary>
        private void bgwUvezi_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Invoke(new Action(Uvoz));
        }

        /// <summary>
        /// Runs after Uvoz returns or throws, and is the only place where the controls disabled for
        /// an import are enabled again.
        /// </summary>
        private void bgwUvezi_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // An exception that escaped Uvoz is shown instead of the completion message.
            if (e.Error != null)
            {
                MessageBox.Show(@"Greška prilikom uvoza artikala!" + Environment.NewLine + e.Error, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                llInfo.Text = "Greška prilikom uvoza artikala! Spreman za rad.";
            }
            else
            {
                rtbLogGreske.AppendText("Uvoz artikala završen, molim provjerite." + Environment.NewLine);
                llInfo.Text = "Uvoz artikala završen, molim provjerite. Spreman za rad.";
            }
            // btnUveziStavke_Click leaves these disabled once it starts the worker, so the user
            // cannot start a second import while one is running.
            msAlati.Enabled = true;
            gbGlavna.Enabled = true;

        }

        private void zapisnikUPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes a CSV file holding only the header line that btnUveziStavke_Click expects.
        /// </summary>
        private void generišiPredložakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //otvara dijalog za kreiranje datoteke gdje korisnik određuje gdje će da se snimi
            string filePath = "";
            // The filter and the default name steer the user toward a .csv file called Predložak.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "CSV (*.csv)|*.csv";
            saveFile.FileName = "Predložak.csv";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // An OK result with an empty name does nothing, and the controls stay enabled.
                if (saveFile.FileName != "")
                {
                    filePath = saveFile.FileName;

                    // The menu and the import button are disabled while the file is replaced, and
                    // every exit path below enables them again.
                    msAlati.Enabled = false;
                    gbGlavna.Enabled = false;

                    // The old file is deleted first, so a file that another program holds open is
                    // reported here and is not half overwritten.
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            File.Delete(filePath);  //ako već postoji datoteka na toj lokaciji, presnimiti je
                        }
                        catch (IOException ex)
                        {
                            // Only an IOException is caught here. The message suggests that the
                            // file is open elsewhere.
                            MessageBox.Show(@"Nije bilo moguće snimiti datoteku. Istu vjerovatno već koristite." + Environment.NewLine + ex.Message, "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            msAlati.Enabled = true;
                            gbGlavna.Enabled = true;
                            return;
                        }
                    }

                    File.WriteAllText(saveFile.FileName, "ŠifraMat;BarCode;NazivArtikla;Cijena;MPC;Grupa;Proizvođač;Dobavljač;Marža", System.Text.Encoding.UTF8);

                    MessageBox.Show(@"Vaša datoteka je spremna za upotrebu.", "Gotovo!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The label shows the saved path so the user can find the template.
                    llInfo.Text = "Napravljen prazan dokument: " + filePath + ". Spreman za rad.";
                    msAlati.Enabled = true;
                    gbGlavna.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Picks the import file, rejoins broken records, checks the header and starts the worker.
        /// Every path that does not start the worker enables the controls again.
        /// </summary>
        private void btnUveziStavke_Click(object sender, EventArgs e)
        {
            //otvara dijalog za učitavanje datoteke gdje određuje odakle uzima
            msAlati.Enabled = false;
            gbGlavna.Enabled = false;
            // Cleared so that a path from an earlier import is not left in place when this one
            // stops early.
            datoteka = "";
            OpenFileDialog openFile = new OpenFileDialog();
            // The dialog starts on the user's desktop and lists only .csv files.
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFile.Filter = "CSV datoteke za uvoz (*.csv)|*.csv";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                if (openFile.FileName != "")
                {
                    // The bar is reset and shown before the file is touched; Uvoz sets its Maximum
                    // once the rows are counted.
                    tspgbUvoz.Value = 0;
                    tspgbUvoz.Visible = true;
                    tspgbUvoz.Enabled = true;

                    // Uvoz reads this field on the form's thread after the worker starts.
                    datoteka = openFile.FileName;

                    try
                    {

                        //Provjera da li u dokumentu ima nepravilnih vrijednosti (; unutar cijene ili npr u kolonu naziva)
                        string[] lines = File.ReadAllLines(datoteka);
                        // lines[0] throws on an empty file, and the catch below then shows the
                        // "cannot access" message.
                        List<string> linesList = new List<string>();
                        // The header line is copied as it is; only data lines are rejoined.
                        linesList.Add(lines[0]);    //Prvi red je uvijek ista stvar, pa se on nema šta provjeravati

                        //u svakom sljedećem redu, provjeravamo da li strana ima najmanje 9 kolona zbog ';' 
                        //ukoliko nema, radimo konkatenaciju trenutnog i idućeg reda i to upisujemo u novi red u datoteci
                        for (int i = 1; i < lines.Length; i++)
                        {
                            // A line with fewer than 9 fields is joined to the next one with
                            // nothing in between. "A1;123;Sok" followed by
                            // "naranča;2,5;3;G1;10;20;" gives "A1;123;Soknaranča;2,5;3;G1;10;20;",
                            // which has 9 fields. Joining stops at the last line, so a short final
                            // line is kept as it is.
                            string currentLine = lines[i];
                            string[] columns = currentLine.Split(';');
                                // An empty line has one field, so it is absorbed into the line
                                // that follows it.
                                while (columns.Length < 9 && i<lines.Length-1)
                                {
                                    i++;
                                    currentLine += lines[i];
                                    columns = currentLine.Split(';');
                                }
                            // The rejoined line takes the place of all the lines it was built
                            // from.
                            linesList.Add(currentLine);
                        }
                        // The chosen file is rewritten in place before the header is checked, so
                        // it is changed on disk even when the check below rejects it.
                        File.WriteAllLines(datoteka, linesList.ToArray());

                        //Provjera da li su kolone u redu
                        using (StreamReader sr = new StreamReader(datoteka))
                        {
                            // The comparison is exact and case-sensitive, and it looks at name
                            // order and count: a tenth column or two swapped names fail.
                            List<string> linija1 = "ŠifraMat;BarCode;NazivArtikla;Cijena;MPC;Grupa;Proizvođač;Dobavljač;Marža".Split(';').ToList();
                            List<string> linijaX = sr.ReadLine().Split(';').ToList();
                            if (linija1.SequenceEqual(linijaX))
                            {
                                Control.CheckForIllegalCrossThreadCalls = false;

                                // From here on, the controls stay disabled until
                                // bgwUvezi_RunWorkerCompleted enables them.
                                bgwUvezi.RunWorkerAsync();
                            }
                            else
                            {
                                // The header is the only part checked here; problems in the rows
                                // are logged later by Uvoz.
                                MessageBox.Show("Datoteka ne sadrži ispravne kolone!" + Environment.NewLine +
                                "Molim provjerite dokument pa pokušajte ponovo.",
                                "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                msAlati.Enabled = true;
                                gbGlavna.Enabled = true;
                            }
                        }


                    }
                    catch (Exception)
                    {
                        // Covers every failure above, including an empty file and a file that
                        // cannot be read or written, with the same message.
                        MessageBox.Show("Ne mogu pristupiti datoteci, vjerovatno je već koristite!" + Environment.NewLine +
                            "Molim zatvorite dokument pa pokušajte ponovo.");
                        msAlati.Enabled = true;
                        gbGlavna.Enabled = true;
                    }
                }
                else    //ako nije odabrana datoteka, ne dozvoliti napredak
                {
                    // Reached when the dialog returns OK with an empty file name.
                    tspgbUvoz.Value = 0;
                    msAlati.Enabled = true;
                    gbGlavna.Enabled = true;
                    return;
                }

            }
            else
            {
                // Reached when the dialog is cancelled; nothing is read and the controls come
                // back.
                tspgbUvoz.Value = 0;
                msAlati.Enabled = true;
                gbGlavna.Enabled = true;
            }
        }

        private void zapisnikUPDFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Each click opens another non-modal window with the current operator, so repeated
            // clicks open several copies.
            Zapisnik zp = new Zapisnik(Operater);
            zp.Show();
        }

        private void izmjenaGrupeArtikalaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the group tool with the operator name; as with the other tool items, every
            // click creates a new window.
            IzmjenaGrupe ig = new IzmjenaGrupe(Operater);
            ig.Show();
        }

        private void izmjenaProizvođačaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the manufacturer tool with the operator name in a new non-modal window.
            IzmjenaProizv ip = new IzmjenaProizv(Operater);
            ip.Show();
        }

        private void izmjenaDobavljačaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the supplier tool with the operator name in a new non-modal window.
            IzmjenaDobav id = new IzmjenaDobav(Operater);
            id.Show();
        }

        private void zabranaUlazaArtiklaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the item-entry restriction tool with the operator name in a new non-modal
            // window.
            ZabranaUlaza zu = new ZabranaUlaza(Operater);
            zu.Show();
        }
    }
}
