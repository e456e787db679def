-- Stands in for the SQL Server database of Subiekt GT: the demo company, in PostgreSQL.
-- Bit flags are integers, so that T-SQL's =0 and <>1 compare as they do on the server.

create table sl_Magazyn (mag_Id int primary key, mag_Symbol varchar(20), mag_Nazwa varchar(100));
create table dks_Kasa (ks_Id int primary key, ks_Symbol varchar(20), ks_Nazwa varchar(100));
create table pd_Uzytkownik (uz_Id int primary key, uz_Nazwisko varchar(50), uz_Imie varchar(50), uz_Status int, uz_IdKasy int, uz_IdMagazynu int, uz_Haslo varchar(50));
create table sl_FormaPlatnosci (fp_Id int primary key, fp_Nazwa varchar(50), fp_Typ int);
create table uf_Sterownik (ust_Id int primary key, ust_Typ int, ust_AboutCLSID varchar(50));
create table vwUrzadzenie (uur_Id int primary key, uur_Nazwa varchar(100), uur_Model varchar(100), uur_IdSterownik int, uur_Operacje int);
create table uf_Konfiguracja (uko_Id int primary key, uko_Nazwa varchar(100), uko_Komputer varchar(100), uko_Usunieta int, uko_IdUrzadzenie int);
create table tw_parametr (twp_Id int primary key, twp_NazwaCeny1 varchar(50), twp_NazwaCeny2 varchar(50), twp_NazwaCeny3 varchar(50), twp_NazwaCeny4 varchar(50), twp_NazwaCeny5 varchar(50), twp_NazwaCeny6 varchar(50), twp_NazwaCeny7 varchar(50), twp_NazwaCeny8 varchar(50), twp_NazwaCeny9 varchar(50), twp_NazwaCeny10 varchar(50));
create table sl_StawkaVAT (vat_Id int primary key, vat_Nazwa varchar(20), vat_Stawka numeric(5,2));
create table sl_GrupaTw (grt_Id int primary key, grt_Nazwa varchar(50));
create table sl_CechaTw (ctw_Id int primary key, ctw_Nazwa varchar(50));
create table tw__Towar (tw_Id int primary key, tw_Symbol varchar(20), tw_Nazwa varchar(100), tw_Opis varchar(255), tw_Rodzaj int, tw_JednMiary varchar(10), tw_IdVatSp int, tw_IdGrupa int, tw_Zablokowany int, tw_SklepInternet int, tw_Uwagi varchar(255), tw_StanMin numeric(19,4), tw_PodstKodKresk varchar(20));
create table tw_CechaTw (cht_Id int primary key, cht_IdTowar int, cht_IdCecha int);
create table tw_Cena (tc_Id int primary key, tc_IdTowar int,
  tc_CenaNetto0 numeric(19,4), tc_CenaNetto1 numeric(19,4), tc_CenaNetto2 numeric(19,4), tc_CenaNetto3 numeric(19,4), tc_CenaNetto4 numeric(19,4), tc_CenaNetto5 numeric(19,4), tc_CenaNetto6 numeric(19,4), tc_CenaNetto7 numeric(19,4), tc_CenaNetto8 numeric(19,4), tc_CenaNetto9 numeric(19,4), tc_CenaNetto10 numeric(19,4),
  tc_CenaBrutto1 numeric(19,4), tc_CenaBrutto2 numeric(19,4), tc_CenaBrutto3 numeric(19,4), tc_CenaBrutto4 numeric(19,4), tc_CenaBrutto5 numeric(19,4), tc_CenaBrutto6 numeric(19,4), tc_CenaBrutto7 numeric(19,4), tc_CenaBrutto8 numeric(19,4), tc_CenaBrutto9 numeric(19,4), tc_CenaBrutto10 numeric(19,4));
create table tw_Stan (st_TowId int, st_MagId int, st_Stan numeric(19,4), primary key (st_TowId, st_MagId));
create table kh__Kontrahent (kh_Id int primary key, kh_Symbol varchar(20), kh_Zablokowany int, kh_IdOpiekun int, kh_EMail varchar(100));
create table adr__Ewid (adr_Id int primary key, adr_IdObiektu int, adr_TypAdresu int, adr_NazwaPelna varchar(255), adr_Miejscowosc varchar(50), adr_Ulica varchar(60), adr_NrDomu varchar(10), adr_NrLokalu varchar(10), adr_Telefon varchar(35), adr_NIP varchar(20));
create table kh_Pracownik (pk_Id int primary key, pk_IdKh int, pk_Stanowisko varchar(50));
create table adr_Historia (adrh_Id int primary key, adrh_IdObiektu int, adrh_Nazwa varchar(255));
-- dok_Typ: 2 FS, 21 PA, 16 ZK, 11 WZ, 13 RW; dok_Status: 0 open, 2 realised, 8 deleted.
create table dok__Dokument (dok_Id int primary key, dok_Typ int, dok_Podtyp int, dok_Nr int, dok_NrPelny varchar(30), dok_DataWyst timestamp, dok_Status int,
  dok_MagId int, dok_PersonelId int, dok_OdbiorcaId int, dok_OdbiorcaAdreshId int, dok_WartNetto numeric(19,4), dok_WartBrutto numeric(19,4), dok_KwWartosc numeric(19,4),
  dok_KwGotowka numeric(19,4), dok_KwKarta numeric(19,4), dok_KwKredyt numeric(19,4), dok_PlatKartaId int, dok_PlatKredytId int,
  dok_DoDokId int, dok_DoDokNrPelny varchar(30), dok_Uwagi varchar(500), dok_Odebral varchar(50), dok_Wystawil varchar(50));
create table dok_Pozycja (ob_Id int primary key, ob_DokHanId int, ob_Lp int, ob_TowId int, ob_Ilosc numeric(19,4), ob_Jm varchar(10), ob_CenaNetto numeric(19,4), ob_CenaBrutto numeric(19,4), ob_WartNetto numeric(19,4), ob_WartBrutto numeric(19,4));
-- nzf_Typ: 1 KP (Wpłata), 2 KW (Wypłata).
create table nz__Finanse (nzf_Id int primary key, nzf_Typ int, nzf_NumerPelny varchar(30), nzf_Data timestamp, nzf_Opis varchar(255), nzf_Wartosc numeric(19,4), nzf_IdKasy int);
