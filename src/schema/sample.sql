-- Sample data for the company "Ornek", loaded after company.sql.
INSERT INTO "Müşteriler" (Adi) VALUES ('Yılmaz Ticaret'), ('Demir Gıda');
INSERT INTO senetcek VALUES (1, 'Ziraat Bankası'), (2, 'İş Bankası');
INSERT INTO firma VALUES (1, 1000), (2, 500);
INSERT INTO HESAPKARTI (ADI, BAKIYE) VALUES ('Kasa', 2000), ('Banka', 5000);
INSERT INTO MUHASEBEFISI (HESAPADI, ACIKLAMA, TARIH, TUTAR, BORCLU, BORCTUTARI, ALACAKLI, ISLEMCINSI, FISCINS)
  VALUES ('Kasa', 'Mal alışı', '2026-12-01', 300, 'Kasa', 300, 'Yılmaz Ticaret', 'A', 'ALIŞLAR'),
         ('Banka', 'Mal satışı', '2026-12-05', 450, 'Demir Gıda', 450, 'Banka', 'B', 'SATIŞLAR');
INSERT INTO MUHASEBEHAREKETLERI (ISLEMID, HESAPADI, BORC, ALACAK)
  VALUES (1, 'Kasa', 300, 0), (1, 'Yılmaz Ticaret', 0, 300), (2, 'Demir Gıda', 450, 0), (2, 'Banka', 0, 450);
INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan, CAR_Telefon, CAR_Birim, CAR_Nitelik, CAR_Aciklama, CAR_Bakiye, CAR_Borc, CAR_Alacak, CAR_Surec, CAR_SonHareketTarihi)
  VALUES ('120.01', 'Yılmaz Ticaret', '0312 111 22 33', 'Merkez', 'Alıcı', '', 750, 750, 0, 'Açık', '2026-12-01'),
         ('320.01', 'Demir Gıda', '0216 444 55 66', 'Şube', 'Satıcı', '', 1200, 1200, 0, 'Açık', '2026-12-05');
INSERT INTO Fatura (faturaTur, faturaTarih, faturaBirim, faturaMiktar, faturaFiyat)
  VALUES ('SATIŞ', date('now') || ' 00:00:00', 'Adet', 2, 50), ('TAHSİLAT', date('now') || ' 00:00:00', 'Adet', 1, 30);
INSERT INTO tblAlisFaturaKaydi VALUES (1, 35), (2, 20);
INSERT INTO BilgiAyar VALUES ('Türe göre faturalar', 'Fatura türü', '', '', '');
INSERT INTO Sorgular VALUES ('Türe göre faturalar', 'SELECT * FROM Fatura WHERE faturaTur = İKoyUcret1İ');
