#!/usr/bin/python3
"""Stand-in for the customer mailbox servers (FTP) and for the service that answers in a mailbox.

pyftpdlib on 127.0.0.1:21 accepts the two logins that BradaVan.Verbindung sends. Each login has
a folder of its own, as each server is another machine, with Postfach/<Nummer>/ for its mailbox
numbers, each holding one file so that its listing is not empty. When a query file Suche.ini
([Suche] Text=...) arrives in a mailbox, it searches the sample rows (kontakt_db.py) for the text
in Namen, Adresse, Telefon or EMail, regardless of case, puts the answer Antwort.ini ([Antwort]
Anzahl=N, then [1] to [N]) into that mailbox and deletes the query.
"""
import configparser
import os
import tempfile

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

from kontakt_db import datenbank_anlegen

# Anmeldung, Passwort und Postfächer des ersten und des zweiten Servers
SERVER = [("<FTP_USER>", "<FTP_PASSWORD>", ["1234-5678", "2468-1357"]),
          ("<FTP_USER_2>", "<FTP_PASSWORD_2>", ["1007-0045"])]
ZEICHENSATZ = "cp1252"
DB = datenbank_anlegen()


def antwort(suchtext):
    suchtext = suchtext.lower()
    zeilen = DB.execute("SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste ORDER BY Namen").fetchall()
    treffer = [z for z in zeilen if any(suchtext in (feld or "").lower() for feld in z[1:])]
    text = "[Antwort]\r\nAnzahl=%d\r\n" % len(treffer)
    for nummer, z in enumerate(treffer, 1):
        text += "[%d]\r\n" % nummer
        for name, wert in zip(("ID", "Namen", "Adresse", "EMail", "Telefon"), z):
            text += "%s=%s\r\n" % (name, "" if wert is None else wert)
    return text


class Postfach(FTPHandler):
    def on_file_received(self, datei):
        if os.path.basename(datei) != "Suche.ini":
            return
        anfrage = configparser.ConfigParser(interpolation=None)
        with open(datei, encoding=ZEICHENSATZ) as f:
            anfrage.read_string(f.read())
        ordner = os.path.dirname(datei)
        with open(os.path.join(ordner, "Antwort.tmp"), "w", encoding=ZEICHENSATZ, newline="") as f:
            f.write(antwort(anfrage.get("Suche", "Text", fallback="")))
        os.replace(os.path.join(ordner, "Antwort.tmp"), os.path.join(ordner, "Antwort.ini"))
        os.remove(datei)


def main():
    anmeldungen = DummyAuthorizer()
    for benutzer, passwort, postfaecher in SERVER:
        wurzel = tempfile.mkdtemp(prefix="postfach-")
        for nummer in postfaecher:
            os.makedirs(os.path.join(wurzel, "Postfach", nummer))
            with open(os.path.join(wurzel, "Postfach", nummer, "Postfach.txt"), "w") as f:
                f.write("Postfach %s\n" % nummer)
        anmeldungen.add_user(benutzer, passwort, wurzel, perm="elradfmw")
    Postfach.authorizer = anmeldungen
    FTPServer(("127.0.0.1", 21), Postfach).serve_forever()


if __name__ == "__main__":
    main()
