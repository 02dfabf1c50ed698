-- Datenbank Kontakt: die Tabelle, in der PersonenSuchen sucht
CREATE TABLE Namensliste (
    ID int NOT NULL PRIMARY KEY,
    Namen nvarchar(100) NOT NULL,
    Adresse nvarchar(200) NULL,
    EMail nvarchar(100) NULL,
    Telefon nvarchar(50) NULL,
    Betriebsnummer nvarchar(20) NULL
);
