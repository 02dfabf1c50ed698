#!/usr/bin/python3
"""Stand-in for Microsoft SQL Server (database Kontakt), used by PersonenSuchen's SQL Server search.

A small TDS server on 127.0.0.1:1433 with only what System.Data.SqlClient uses here: PRELOGIN
(encryption not supported), LOGIN7 (one user, set by --benutzer and --passwort) and RPC
sp_executesql with NVARCHAR parameters. The rows live in SQLite (kontakt_db.py); the statement that
arrives is run there as it is, with its @p0... parameters.
"""
import argparse
import socketserver
import struct
import threading

from kontakt_db import datenbank_anlegen

KOLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])   # SQL_Latin1_General_CP1_CI_AS
PAKETGROESSE = 4096


def b_varchar(text):
    daten = text.encode("utf-16-le")
    return bytes([len(daten) // 2]) + daten


def us_varchar(text):
    daten = text.encode("utf-16-le")
    return struct.pack("<H", len(daten) // 2) + daten


def token(art, inhalt):
    return bytes([art]) + struct.pack("<H", len(inhalt)) + inhalt


def done(art, status=0, befehl=0, zeilen=0):
    return bytes([art]) + struct.pack("<HHQ", status, befehl, zeilen)


def fehler(nummer, klasse, text):
    inhalt = struct.pack("<iBB", nummer, 1, klasse) + us_varchar(text) + b_varchar("tds_server") + b_varchar("") + struct.pack("<i", 1)
    return token(0xAA, inhalt)


def prelogin_antwort():
    optionen = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
    kopf, daten = b"", b""
    for art, wert in optionen:
        kopf += struct.pack(">BHH", art, 5 * len(optionen) + 1 + len(daten), len(wert))
        daten += wert
    return kopf + b"\xFF" + daten


def login_lesen(daten):
    def feld(stelle):
        versatz, zeichen = struct.unpack_from("<HH", daten, stelle)
        return daten[versatz:versatz + 2 * zeichen]
    benutzer = feld(40).decode("utf-16-le")
    # Each password byte: XOR 0xA5, then swap its two nibbles.
    passwort = bytes((((b ^ 0xA5) << 4) & 0xF0) | ((b ^ 0xA5) >> 4) for b in feld(44)).decode("utf-16-le")
    return benutzer, passwort


def rpc_lesen(daten):
    stelle = struct.unpack_from("<I", daten, 0)[0]     # ALL_HEADERS überspringen
    laenge = struct.unpack_from("<H", daten, stelle)[0]
    stelle += 2
    if laenge == 0xFFFF:
        prozedur = struct.unpack_from("<H", daten, stelle)[0]
        stelle += 2
    else:
        prozedur = daten[stelle:stelle + 2 * laenge].decode("utf-16-le")
        stelle += 2 * laenge
    stelle += 2                                        # OptionFlags
    parameter = []
    while stelle < len(daten) and daten[stelle] not in (0x80, 0xFE, 0xFF):
        laenge = daten[stelle]
        name = daten[stelle + 1:stelle + 1 + 2 * laenge].decode("utf-16-le")
        stelle += 1 + 2 * laenge + 1                   # Name, StatusFlags
        if daten[stelle] != 0xE7:
            raise ValueError("only NVARCHAR parameters are supported")
        hoechstens = struct.unpack_from("<H", daten, stelle + 1)[0]
        stelle += 1 + 2 + 5                            # Typ, Länge, Kollation
        if hoechstens == 0xFFFF:                       # nvarchar(max): in Stücken
            gesamt = struct.unpack_from("<Q", daten, stelle)[0]
            stelle += 8
            wert = None
            if gesamt != 0xFFFFFFFFFFFFFFFF:
                stuecke = b""
                while True:
                    laenge = struct.unpack_from("<I", daten, stelle)[0]
                    stelle += 4
                    if laenge == 0:
                        break
                    stuecke += daten[stelle:stelle + laenge]
                    stelle += laenge
                wert = stuecke.decode("utf-16-le")
        else:
            laenge = struct.unpack_from("<H", daten, stelle)[0]
            stelle += 2
            wert = None
            if laenge != 0xFFFF:
                wert = daten[stelle:stelle + laenge].decode("utf-16-le")
                stelle += laenge
        parameter.append((name, wert))
    return prozedur, parameter


def ergebnis(spalten, zeilen):
    ganzzahl = [any(isinstance(z[i], int) for z in zeilen) for i in range(len(spalten))]
    antwort = bytes([0x81]) + struct.pack("<H", len(spalten))
    for name, zahl in zip(spalten, ganzzahl):
        typ = b"\x26\x04" if zahl else b"\xE7" + struct.pack("<H", 8000) + KOLLATION
        antwort += struct.pack("<IH", 0, 0x0001) + typ + b_varchar(name)   # jede Spalte nullable
    for zeile in zeilen:
        antwort += b"\xD1"
        for wert, zahl in zip(zeile, ganzzahl):
            if zahl:
                antwort += b"\x00" if wert is None else b"\x04" + struct.pack("<i", wert)
            elif wert is None:
                antwort += b"\xFF\xFF"
            else:
                text = str(wert).encode("utf-16-le")
                antwort += struct.pack("<H", len(text)) + text
    return antwort + done(0xFF, 0x0010, 0xC1, len(zeilen)) + bytes([0x79]) + struct.pack("<i", 0) + done(0xFE, 0, 0xE0)


class Sitzung(socketserver.BaseRequestHandler):
    def lesen(self, anzahl):
        daten = b""
        while len(daten) < anzahl:
            stueck = self.request.recv(anzahl - len(daten))
            if not stueck:
                raise ConnectionError
            daten += stueck
        return daten

    def nachricht(self):
        daten = b""
        while True:
            art, status, laenge = struct.unpack(">BBH", self.lesen(8)[:4])
            daten += self.lesen(laenge - 8)
            if status & 0x01:
                return art, daten

    def senden(self, daten):
        teil = PAKETGROESSE - 8
        stuecke = [daten[i:i + teil] for i in range(0, len(daten), teil)] or [b""]
        for nummer, stueck in enumerate(stuecke, 1):
            status = 1 if nummer == len(stuecke) else 0
            self.request.sendall(struct.pack(">BBHHBB", 0x04, status, len(stueck) + 8, 0, nummer % 256, 0) + stueck)

    def handle(self):
        try:
            while True:
                art, daten = self.nachricht()
                if art == 0x12:
                    self.senden(prelogin_antwort())
                elif art == 0x10:
                    benutzer, passwort = login_lesen(daten)
                    if (benutzer, passwort) != (self.server.benutzer, self.server.passwort):
                        self.senden(fehler(18456, 14, "Login failed for user '%s'." % benutzer) + done(0xFD, 0x0002))
                        return
                    self.senden(token(0xE3, b"\x01" + b_varchar("Kontakt") + b_varchar("master"))
                                + token(0xE3, b"\x07\x05" + KOLLATION + b"\x00")
                                + token(0xE3, b"\x04" + b_varchar(str(PAKETGROESSE)) + b_varchar(str(PAKETGROESSE)))
                                + token(0xAD, b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("Microsoft SQL Server") + bytes([15, 0, 7, 0xD0]))
                                + done(0xFD))
                elif art == 0x03:
                    self.senden(self.ausfuehren(daten))
                elif art == 0x06:
                    self.senden(done(0xFD, 0x0020))
                else:
                    self.senden(fehler(40000, 16, "tds_server: only RPC sp_executesql is supported") + done(0xFD, 0x0002))
        except ConnectionError:
            pass

    def ausfuehren(self, daten):
        try:
            prozedur, parameter = rpc_lesen(daten)
            if prozedur not in (10, "sp_executesql"):
                raise ValueError("only sp_executesql is supported")
            werte = {name.lstrip("@"): wert for name, wert in parameter[2:]}
            with self.server.sperre:
                zeiger = self.server.db.execute(parameter[0][1], werte)
                zeilen = zeiger.fetchall()
            return ergebnis([s[0] for s in zeiger.description or []], zeilen)
        except Exception as e:
            return fehler(50000, 16, str(e)) + done(0xFE, 0x0002)


def main():
    argumente = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    argumente.add_argument("--port", type=int, default=1433)
    argumente.add_argument("--benutzer", default="personen")
    argumente.add_argument("--passwort", default="Kontakt-2024")
    a = argumente.parse_args()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", a.port), Sitzung)
    server.benutzer, server.passwort = a.benutzer, a.passwort
    server.db, server.sperre = datenbank_anlegen(), threading.Lock()
    server.serve_forever()


if __name__ == "__main__":
    main()
