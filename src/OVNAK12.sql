-- Tables and columns of the OVNAK12 database that almeFen reads and writes.
CREATE TABLE Operateri (
    Ime nvarchar(30) NOT NULL PRIMARY KEY,
    Email nvarchar(30) NULL,
    ImeIPrezime nvarchar(50) NULL
)

CREATE TABLE KOMITENT (
    SifKomit int NOT NULL PRIMARY KEY,
    ImeKomit1 nvarchar(100) NULL
)

CREATE TABLE MGrupe (
    Sifra nvarchar(6) NOT NULL PRIMARY KEY,
    Naziv nvarchar(100) NULL
)

CREATE TABLE SifmatBC (
    BarCode nvarchar(20) NOT NULL,
    ŠifraMat nvarchar(20) NOT NULL
)

CREATE TABLE SIFMAT (
    BrojPoduzeca int NOT NULL,
    ŠifraMat nvarchar(20) NOT NULL,
    BarCode nvarchar(20) NULL,
    KatalBroj nvarchar(20) NULL,
    NazivMat nvarchar(500) NULL,
    FiskNaziv nvarchar(32) NULL,
    CijenaMat money NULL,
    MPC money NULL,
    MPC2 money NULL,
    T_Broj nvarchar(10) NULL,
    Usluga bit NULL,
    RabSkupina int NULL,
    Grupa nvarchar(6) NULL,
    Proizvođač int NULL,
    Dobavljač int NULL,
    FiskPLU int NULL,
    Neaktivan bit NULL,
    Operater nvarchar(10) NULL,
    ZabranaUlaza bit NOT NULL DEFAULT 0,
    PRIMARY KEY (BrojPoduzeca, ŠifraMat)
)
