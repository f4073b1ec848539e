-- Example rows for the SQL Server stand-in: ./start.sh stubs/SqlServer/primjer.sql
INSERT INTO Operateri (Ime, Email, ImeIPrezime) VALUES ('MARKO', 'tajna', 'Marko Marković'), ('ANA', NULL, 'Ana Anić')
INSERT INTO KOMITENT (SifKomit, ImeKomit1) VALUES (42, 'Proizvođač d.o.o.'), (301, 'Dobavljač d.o.o.'), (302, 'Veletrgovina d.d.')
INSERT INTO MGrupe (Sifra, Naziv) VALUES ('1', 'Pića'), ('2', 'Hrana'), ('GR12', 'Sokovi')
