INSERT INTO Operateri (Ime, Email, ImeIPrezime) VALUES ('MARKO', 'tajna', 'Marko Marković'), ('ANA', NULL, 'Ana Anić')
INSERT INTO KOMITENT (SifKomit, ImeKomit1) VALUES (42, 'Proizvođač d.o.o.'), (7, 'Mali dobavljač'), (301, 'Dobavljač d.o.o.'), (302, 'Popust 10%'), (303, ',')
INSERT INTO MGrupe (Sifra, Naziv) VALUES ('1', 'Pića'), ('2', 'Hrana'), ('0', 'Ostalo'), ('GR12', 'Sokovi')
INSERT INTO SIFMAT (BrojPoduzeca, ŠifraMat, BarCode, NazivMat, Grupa, Proizvođač, Dobavljač, FiskPLU, Operater)
VALUES (1, 'A1', '3850001', 'Mlijeko', 'GR12', 42, 301, 7, 'ANA'), (1, 'A2', '3850003', 'Kruh', '2', 42, 301, 5, 'ANA'),
       (1, 'A3', NULL, 'Sok', 'GR12', 42, 301, 6, 'ANA'), (1, 'A4', NULL, 'Voda', '1', 42, 301, 4, 'ANA')
INSERT INTO SifmatBC (BarCode, ŠifraMat) VALUES ('3850002', 'A1')
