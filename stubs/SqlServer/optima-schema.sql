-- The part of the Optima company database that the worker's queries read and write, in SQLite's
-- terms (the SQL Server stand-in makes each new database from this file). Text columns compare
-- without regard to case, like the server's default collation. Operatorzy belongs to the
-- configuration database, which is made from this same file.
create table DefAtrybuty (DeA_DeAId integer primary key, DeA_Kod text collate nocase);
create table DefAtrElem (DAE_DAEId integer primary key, DAE_DeAId int, DAE_Wartosc text collate nocase);
create table DokAtrybuty (DAt_DAtId integer primary key autoincrement, DAt_Kod text collate nocase, DAt_DeAId int, DAt_TrNId int, DAt_WartoscTxt text collate nocase);
create table Magazyny (Mag_MagId integer primary key, Mag_Symbol text collate nocase, Mag_Nazwa text collate nocase);
create table Kontrahenci (Knt_KntId integer primary key, Knt_Kod text collate nocase, Knt_Nazwa1 text collate nocase,
    Knt_Nazwa2 text collate nocase, Knt_Nazwa3 text collate nocase, Knt_KrajISO text collate nocase, Knt_OpiekunId int);
create table Operatorzy (Ope_OpeId integer primary key, Ope_Kod text collate nocase, Ope_Nazwisko text collate nocase);
create table TraNag (TrN_TrNID integer primary key, TrN_NumerPelny text collate nocase, TrN_NumerObcy text collate nocase,
    TrN_TypDokumentu int, TrN_ZwrId int, TrN_MagZrdId int, TrN_MagDocId int, TrN_DataDok datetime,
    TrN_PodID int, TrN_PodNazwa1 text collate nocase, TrN_PodNazwa2 text collate nocase, TrN_PodNazwa3 text collate nocase,
    TrN_PodKraj text collate nocase, TrN_PodUlica text collate nocase, TrN_PodNrDomu text collate nocase,
    TrN_PodMiasto text collate nocase, TrN_PodKodPocztowy text collate nocase, TrN_PodNipE text collate nocase,
    TrN_OdbID int, TrN_OdbNazwa1 text collate nocase, TrN_OdbNazwa2 text collate nocase, TrN_OdbNazwa3 text collate nocase,
    TrN_OdbKraj text collate nocase, TrN_OdbUlica text collate nocase, TrN_OdbNrDomu text collate nocase,
    TrN_OdbMiasto text collate nocase, TrN_OdbKodPocztowy text collate nocase);
create table TraElem (TrE_TrEID integer primary key, TrE_TrNId int, TrE_TwrId int, TrE_TwrKod text collate nocase,
    TrE_TwrNazwa text collate nocase, TrE_Ilosc decimal, TrE_Cena0 decimal, TrE_Jm text collate nocase, TrE_MagId int);
create table TraNagRelacje (TrR_TrRId integer primary key, TrR_TrNId int, TrR_FaId int);
create table TwrGrupy (TwG_TwGID integer primary key, TwG_GIDNumer int, TwG_GIDTyp int, TwG_GrONumer int,
    TwG_Kod text collate nocase, TwG_Nazwa text collate nocase);
create table Marki (Mrk_MrkId integer primary key, Mrk_Nazwa text collate nocase);
create table Towary (Twr_TwrId integer primary key, Twr_Kod text collate nocase, Twr_Nazwa text collate nocase,
    Twr_Opis text collate nocase, Twr_EAN text collate nocase, Twr_JM text collate nocase, Twr_Typ int default 1,
    Twr_Produkt int default 0, Twr_NieAktywny int default 0, Twr_WagaKG decimal default 0, Twr_TwGGIDNumer int,
    Twr_KntId int, Twr_MrkID int, Twr_NumerKat text collate nocase);
create table TwrAtrybuty (TwA_TwAId integer primary key, TwA_TwrId int, TwA_DeAId int, TwA_WartoscTxt text collate nocase);
create table TwrEan (TwE_TwEId integer primary key, TwE_TwrId int, TwE_EAN text collate nocase, TwE_Domyslny bit default 0);
create table ProdReceptury (PdR_PdRId integer primary key, PdR_TwrId int, PdR_Domyslna int default 1);
create table ProdSkladniki (PdS_PdSId integer primary key, PdS_PdRId int, PdS_TwrId int, PdS_IloscJM decimal);
create table TwrIlosci (TwI_TwIId integer primary key, TwI_TwrId int, TwI_MagId int, TwI_Data date,
    TwI_Ilosc decimal, TwI_Rezerwacje decimal default 0);
