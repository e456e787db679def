-- Stands in for the SQL Server database of the ERP: the demo company, in PostgreSQL.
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

-- ---------------------------------------------------------------------------------------------
-- The demo company's data. Documents and cash entries are dated relative to the day of loading.

insert into adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_NazwaPelna, adr_Miejscowosc, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Telefon, adr_NIP) values
  (100, 1, 8, 'Sklep Demo Sp. z o.o.', 'Kraków', 'ul. Rynek', '1', '', '12 000 00 00', '1234563218');

insert into sl_Magazyn values (1, 'MAG', 'Magazyn główny'), (2, 'SKLEP2', 'Sklep nr 2');
insert into dks_Kasa values (1, 'KASA1', 'Kasa główna'), (2, 'KASA2', 'Kasa sklep nr 2');
-- uz_Haslo: the operator's password for the ERP API's stand-in.
insert into pd_Uzytkownik values
  (1, 'Szef', 'Adam', 1, 1, 1, 'szef'),
  (2, 'Kasjer', 'Ewa', 1, 2, 1, 'kasa'),
  (3, 'Nowak', 'Piotr', 0, null, null, 'stary');
insert into sl_FormaPlatnosci values (1, 'Karta płatnicza', 1), (2, 'Przelew 14 dni', 0), (3, 'Termin 7 dni', 0);

-- Devices: uko_Komputer 'KOMPUTER' is set to this computer's name by the start script.
insert into uf_Sterownik values (1, 32, '{6A1C0E32-0000-4000-8000-000000000032}'), (2, 1, '{6A1C0E01-0000-4000-8000-000000000001}');
insert into vwUrzadzenie values (1, 'Terminal płatniczy', 'Terminal T1', 1, 3), (2, 'Drukarka fiskalna', 'Drukarka FP-1', 2, 15);
insert into uf_Konfiguracja values
  (1, 'Terminal płatniczy', 'KOMPUTER', 0, 1),
  (2, 'Drukarka fiskalna', 'KOMPUTER', 0, 2),
  (3, 'Drukarka fiskalna kasa 2', 'KASA2-PC', 0, 2),
  (4, 'Stara drukarka', 'KOMPUTER', 1, 2);

insert into tw_parametr values (1, 'Detaliczna', 'Hurtowa', 'Specjalna', '', '', '', '', '', '', '');
insert into sl_StawkaVAT values (1, '23%', 23), (2, '8%', 8), (3, '5%', 5), (4, 'zw', 0);
insert into sl_GrupaTw values (1, 'Napoje'), (2, 'Pieczywo'), (3, 'Słodycze'), (4, 'Nabiał'), (5, 'Gastronomia'), (6, 'Inne');
insert into sl_CechaTw values (1, 'Promocja'), (2, 'Kasa szybka');

-- tw_Rodzaj 1 goods, 2 services (the recipes' products).
insert into tw__Towar values
  (1, 'WODA05', 'Woda mineralna 0,5 l', 'niegazowana', 1, 'szt.', 3, 1, 0, 1, '', 24, '5901234500012'),
  (2, 'SOK1L', 'Sok jabłkowy 1 l', 'tłoczony', 1, 'szt.', 3, 1, 0, 1, '', 12, '5901234500029'),
  (3, 'CHLEB', 'Chleb wiejski 500 g', 'na zakwasie', 1, 'szt.', 3, 2, 0, 0, '', 10, '5901234500036'),
  (4, 'BULKA', 'Bułka pszenna', '', 1, 'szt.', 3, 2, 0, 0, '', 50, '5901234500043'),
  (5, 'CZEKOLADA', 'Czekolada mleczna 100 g', '', 1, 'szt.', 1, 3, 0, 1, '', 5, '5901234500050'),
  (6, 'KAWA250', 'Kawa mielona 250 g', 'arabica', 1, 'szt.', 1, 1, 0, 1, '', 5, '5901234500067'),
  (7, 'SER', 'Ser żółty', 'gouda', 1, 'kg', 3, 4, 0, 0, '', 2, '5901234500074'),
  (8, 'MLEKO', 'Mleko 2% 1 l', '', 1, 'szt.', 3, 4, 0, 0, '', 12, '5901234500081'),
  (9, 'TORBA', 'Torba foliowa', 'wycofana', 1, 'szt.', 1, 6, 1, 0, '', 0, '5901234500098'),
  (10, 'KANAPKA', 'Kanapka z serem', 'bułka, ser', 2, 'szt.', 2, 5, 0, 0, '', 0, ''),
  (11, 'KAWAMLEKO', 'Kawa z mlekiem', 'kawa, mleko', 2, 'szt.', 2, 5, 0, 0, '', 0, '');
insert into tw_CechaTw values (1, 5, 1), (2, 6, 1), (3, 1, 2), (4, 4, 2);

-- Prices: level 1 retail, 2 wholesale (-10%), 3 special (-15%); tc_CenaNetto0 the purchase price.
insert into tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_CenaNetto3, tc_CenaBrutto3)
select t.tw_Id, t.tw_Id, round(c.brutto / (1 + v.vat_Stawka / 100) * 0.7, 2),
       round(c.brutto / (1 + v.vat_Stawka / 100), 2), c.brutto,
       round(c.brutto * 0.9 / (1 + v.vat_Stawka / 100), 2), round(c.brutto * 0.9, 2),
       round(c.brutto * 0.85 / (1 + v.vat_Stawka / 100), 2), round(c.brutto * 0.85, 2)
from (values (1, 2.00), (2, 5.99), (3, 4.50), (4, 0.80), (5, 6.49), (6, 18.99), (7, 32.90), (8, 3.49), (9, 0.50), (10, 7.50), (11, 9.00)) c(id, brutto)
join tw__Towar t on t.tw_Id = c.id join sl_StawkaVAT v on v.vat_Id = t.tw_IdVatSp;

insert into tw_Stan select tw_Id, 1, case when tw_Rodzaj = 2 then 0 else 10 * tw_Id + 5 end from tw__Towar;
insert into tw_Stan select tw_Id, 2, case when tw_Rodzaj = 2 then 0 else 3 * tw_Id end from tw__Towar;

-- Customers: kh__Kontrahent with an adr__Ewid row of adr_TypAdresu 1; kh_Pracownik holds contacts.
insert into kh__Kontrahent values
  (1, 'KOWALSKI', 0, 1, 'jan.kowalski@example.com'),
  (2, 'ZLOTYKLOS', 0, 2, 'biuro@zlotyklos.example'),
  (3, 'HURTABC', 0, 1, ''),
  (4, 'NOWAK', 0, 2, 'anna.nowak@example.com'),
  (5, 'ZAMKNIETA', 1, 1, '');
insert into adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_NazwaPelna, adr_Miejscowosc, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Telefon, adr_NIP) values
  (1, 1, 1, 'Jan Kowalski', 'Kraków', 'ul. Długa', '12', '3', '501 234 567', ''),
  (2, 2, 1, 'Piekarnia Złoty Kłos s.c.', 'Wieliczka', 'ul. Polna', '7', '', '12 345 67 89', '683-000-11-22'),
  (3, 3, 1, 'Hurtownia Spożywcza ABC Sp. z o.o.', 'Warszawa', 'ul. Prosta', '5', '14', '22 111 22 33', '525-111-22-33'),
  (4, 4, 1, 'Anna Nowak', 'Kraków', 'ul. Krótka', '1', '2', '600 700 800', ''),
  (5, 5, 1, 'Firma Zamknięta Sp. z o.o.', 'Tarnów', 'ul. Boczna', '9', '', '', '873-000-00-00');
insert into kh_Pracownik values (1, 2, 'Kierownik piekarni'), (2, 3, 'Zaopatrzeniowiec'), (3, 3, 'Księgowa');
insert into adr_Historia values (1, 3, 'Hurtownia Spożywcza ABC Sp. z o.o.'), (2, 2, 'Piekarnia Złoty Kłos s.c.'), (3, 1, 'Jan Kowalski');

-- Documents: receipts (PA, one deleted, one in warehouse 2), an invoice (FS), an open order (ZK) and a WZ to the invoice.
insert into dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_DataWyst, dok_Status, dok_MagId, dok_PersonelId,
  dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_PlatKartaId, dok_PlatKredytId, dok_DoDokId, dok_DoDokNrPelny, dok_Uwagi, dok_Odebral, dok_Wystawil)
select id, typ, 0, nr, sym || ' ' || nr || '/' || to_char(localtimestamp, 'YYYY'), localtimestamp - wstecz, status, mag, os,
  kh, adrh, karta, kredyt, dodok, dodoknr, uwagi, odebral, case os when 1 then 'Adam Szef' else 'Ewa Kasjer' end
from (values
  (1, 21, 'PA', 1, interval '3 days 2 hours', 1, 1, 2, null::int, null::int, null::int, null::int, null::int, null, '', ''),
  (2, 21, 'PA', 2, interval '2 days 1 hour', 1, 1, 2, null, null, 1, null, null, null, '', ''),
  (3, 2, 'FS', 1, interval '2 days', 1, 1, 1, 3, 1, null, 2, null, null, 'Płatność przelewem', 'Jan Zaopatrzeniowiec'),
  (4, 11, 'WZ', 1, interval '2 days', 1, 1, 1, 3, 1, null, null, 3, 'FS 1/' || to_char(localtimestamp, 'YYYY'), '', 'Jan Zaopatrzeniowiec'),
  (5, 21, 'PA', 3, interval '1 day 3 hours', 1, 1, 1, 1, 3, null, null, null, null, '', ''),
  (6, 21, 'PA', 4, interval '1 day 2 hours', 8, 1, 2, null, null, null, null, null, null, 'anulowany', ''),
  (7, 21, 'PA', 5, interval '1 day 1 hour', 1, 2, 2, null, null, 1, null, null, null, '', ''),
  (8, 16, 'ZK', 1, interval '1 day', 0, 1, 1, 2, 2, null, null, null, null, 'Odbiór jutro rano', ''),
  (9, 21, 'PA', 6, interval '5 minutes', 1, 1, 2, null, null, null, null, null, null, '', '')
) v(id, typ, sym, nr, wstecz, status, mag, os, kh, adrh, karta, kredyt, dodok, dodoknr, uwagi, odebral);

insert into dok_Pozycja (ob_Id, ob_DokHanId, ob_Lp, ob_TowId, ob_Ilosc) values
  (1, 1, 1, 1, 2), (2, 1, 2, 3, 1),
  (3, 2, 1, 6, 1), (4, 2, 2, 5, 1),
  (5, 3, 1, 1, 24), (6, 3, 2, 3, 10),
  (7, 4, 1, 1, 24), (8, 4, 2, 3, 10),
  (9, 5, 1, 8, 2), (10, 5, 2, 4, 4),
  (11, 6, 1, 2, 1),
  (12, 7, 1, 7, 0.5),
  (13, 8, 1, 4, 50), (14, 8, 2, 3, 20),
  (15, 9, 1, 10, 1), (16, 9, 2, 1, 1);
update dok_Pozycja set ob_Jm = tw_JednMiary, ob_CenaNetto = tc_CenaNetto1, ob_CenaBrutto = tc_CenaBrutto1,
  ob_WartNetto = round(tc_CenaNetto1 * ob_Ilosc, 2), ob_WartBrutto = round(tc_CenaBrutto1 * ob_Ilosc, 2)
from tw__Towar join tw_Cena on tc_IdTowar = tw_Id where tw_Id = ob_TowId;
update dok__Dokument set dok_WartNetto = n, dok_WartBrutto = b, dok_KwWartosc = b
from (select ob_DokHanId, sum(ob_WartNetto) n, sum(ob_WartBrutto) b from dok_Pozycja group by ob_DokHanId) s where ob_DokHanId = dok_Id;
update dok__Dokument set
  dok_KwKarta = case when dok_PlatKartaId is not null then dok_KwWartosc else 0 end,
  dok_KwKredyt = case when dok_PlatKredytId is not null then dok_KwWartosc else 0 end,
  dok_KwGotowka = case when dok_Typ in (2, 21) and dok_PlatKartaId is null and dok_PlatKredytId is null then dok_KwWartosc else 0 end;

-- Cash entries of both registers over the last days: nzf_Typ 1 KP (in), 2 KW (out).
insert into nz__Finanse select id, typ, case typ when 1 then 'KP ' else 'KW ' end || nr || '/' || to_char(localtimestamp, 'YYYY'), localtimestamp - wstecz, opis, wartosc, kasa
from (values
  (1, 1, 1, interval '5 days', 'Stan początkowy kasy', 500.00, 1),
  (2, 1, 2, interval '4 days', 'Stan początkowy kasy', 300.00, 2),
  (3, 1, 3, interval '3 days 2 hours', 'Wpłata za PA 1', 8.50, 1),
  (4, 2, 1, interval '2 days', 'Odprowadzenie utargu do banku', 200.00, 1),
  (5, 1, 4, interval '1 day 3 hours', 'Wpłata za PA 3', 10.18, 1),
  (6, 2, 2, interval '1 day', 'Zakup środków czystości', 45.90, 2),
  (7, 1, 5, interval '5 minutes', 'Wpłata za PA 6', 9.50, 1)
) v(id, typ, nr, wstecz, opis, wartosc, kasa);
