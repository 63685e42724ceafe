-- System database: the file named on the first line of C:\PocketSMM\pocketsirket.txt.
CREATE TABLE firmakart (firmaKisaAd TEXT);
INSERT INTO firmakart VALUES ('Ornek');
