-- Stand-in schema of the client database fs10_kliens.wtb (SQLite in place of Jet): the tables and columns that the updater reads and writes.
CREATE TABLE intezmenyek (Azonosito INTEGER PRIMARY KEY, Azonosito_OM TEXT, Tipus TEXT, Szint TEXT, Rovid_nev TEXT, Rnint TEXT, Rnkar TEXT, Fennt1 TEXT, Fennt2 TEXT, Fennt3 TEXT, Tudter TEXT, Megye TEXT, Nev TEXT, Vezeto TEXT, Irsz TEXT, Szekhely TEXT, Kozterulet TEXT, Hazszam TEXT, Telefon_01 TEXT, Telefon_02 TEXT, Telefon_03 TEXT, Fax TEXT, UtolagFelvett BOOLEAN, OM_fin INTEGER);
CREATE TABLE szakok (Sorszam INTEGER PRIMARY KEY, SzakHiv INTEGER, KepzesSzint TEXT, Szak TEXT, TanarSzak TEXT, KepzesIdoOECD INTEGER, VegzHiv INTEGER, Vegzettseg TEXT);
CREATE TABLE def_HdefGlob (ID TEXT PRIMARY KEY, LapNev TEXT, ErintettTablak TEXT, ValtY TEXT, ValtY2 TEXT, SQLParancs TEXT, Allitas BOOLEAN, Kritikus BOOLEAN, HibaUzenet TEXT, Verzio INTEGER);
CREATE TABLE Idegennyelvek (azonosito INTEGER, Kepzesi BOOLEAN);
CREATE TABLE parameterek (ver_wtb TEXT);
CREATE TABLE mentve (ver_wtb TEXT);
CREATE TABLE Hallg_Ellenorzes (Mezonev1 TEXT, whereFelt TEXT, KotelezoFelt TEXT, KotelezoFeltInv BOOLEAN);
CREATE TABLE tip_HallgatoVegzettsegek (VezelemNev TEXT, Kotelezo BOOLEAN);
