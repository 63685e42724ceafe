-- Company database (one SQLite file per company, <folder>\<company>.bgn; empty copy: Blank.eski).
-- Tables, views and columns named by the program's plain-text SQL and the classes added to it,
-- in the column order where the code reads columns by position. Numbers default to 0 as Access
-- number fields do; dates are TEXT.
CREATE TABLE "Müşteriler" (ID INTEGER PRIMARY KEY AUTOINCREMENT, Adi TEXT);
CREATE TABLE senetcek (num INTEGER, banko TEXT);
CREATE TABLE firma (firmano INTEGER, toplam REAL DEFAULT 0);
CREATE TABLE cekodeme (numara INTEGER PRIMARY KEY AUTOINCREMENT, merchantnumber INTEGER DEFAULT 0,
  banko TEXT, subeno TEXT, tutar REAL DEFAULT 0, cekno TEXT, bankaadi TEXT, odemetarihi TEXT,
  tur TEXT, kayittarihi TEXT);
CREATE TABLE senedodeme (merchantnumber INTEGER DEFAULT 0, banko TEXT, tur TEXT, tutar REAL DEFAULT 0,
  odemetarihi TEXT, numara INTEGER DEFAULT 0, kayittarihi TEXT);
CREATE TABLE HESAPKARTI (ID INTEGER PRIMARY KEY AUTOINCREMENT, ADI TEXT, BAKIYE REAL DEFAULT 0);
CREATE TABLE MUHASEBEFISI (ID INTEGER PRIMARY KEY AUTOINCREMENT, HESAPADI TEXT, ACIKLAMA TEXT,
  TARIH TEXT, TUTAR REAL DEFAULT 0, BORCLU TEXT, BORCTUTARI REAL DEFAULT 0, ALACAKLI TEXT,
  ISLEMCINSI TEXT, FISCINS TEXT);
CREATE TABLE MUHASEBEHAREKETLERI (ID INTEGER PRIMARY KEY AUTOINCREMENT, ISLEMID INTEGER DEFAULT 0,
  HESAPADI TEXT, BORC REAL DEFAULT 0, ALACAK REAL DEFAULT 0);
CREATE TABLE TblCari (CAR_HesapNo TEXT, CAR_Unvan TEXT, CAR_Telefon TEXT, CAR_Birim TEXT,
  CAR_Nitelik TEXT, CAR_Aciklama TEXT, CAR_Bakiye REAL DEFAULT 0, CAR_Borc REAL DEFAULT 0,
  CAR_Alacak REAL DEFAULT 0, CAR_Surec TEXT, CAR_SonHareketTarihi TEXT,
  CAR_ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE VIEW ViewCari AS SELECT * FROM TblCari;
CREATE VIEW ViewCariBirim AS SELECT DISTINCT CAR_Birim AS MalzBirim FROM TblCari;
CREATE TABLE Fatura (faturaNo INTEGER PRIMARY KEY AUTOINCREMENT, faturaTur TEXT, faturaTarih TEXT,
  faturaBirim TEXT, faturaMiktar REAL DEFAULT 0, faturaFiyat REAL DEFAULT 0);
CREATE TABLE tblAlisFaturaKaydi (aialis INTEGER DEFAULT 0, aalim REAL DEFAULT 0);
CREATE TABLE BilgiAyar (Unvan TEXT, KoyUcret1 TEXT, KoyUcret2 TEXT, KoyUcret3 TEXT, KoyUcret4 TEXT);
CREATE TABLE Sorgular (Ad TEXT, Sorgu TEXT);
