-- Stand-in data: invented people for the stand-in servers in stubs/ (no real persons).
INSERT INTO Namensliste (ID, Namen, Adresse, EMail, Telefon, Betriebsnummer) VALUES
 (1, 'Maier, Anna', 'Lindenweg 3, 28195 Bremen', 'anna.maier@example.org', '0421 123456', '4711'),
 (2, 'Lindner, Bernd', 'Hafenstraße 12, 20457 Hamburg', 'b.lindner@example.org', '040 987654', '4711'),
 (3, 'Öztürk, Cem', 'Marktplatz 1, 50667 Köln', 'cem.oeztuerk@example.net', '0221 555123', '0815'),
 (4, 'Schulz, Dora', 'Bergstraße 7, 69117 Heidelberg', NULL, '06221 4242', '0815'),
 (5, 'Lindemann, Erik', 'Am Hafen 2, 18055 Rostock', 'erik@lindemann.example', '0381 77889', '1234');
