"""Stand-in data for the stand-in servers in stubs/: the table Namensliste in SQLite.

Loads the schema that ships with the program (PersonenSuchen/Kontakt.sql) and the invented
sample rows beside this file (Beispielpersonen.sql) into an in-memory SQLite database.
"""
import os
import sqlite3

HIER = os.path.dirname(os.path.abspath(__file__))


def datenbank_anlegen():
    db = sqlite3.connect(":memory:", check_same_thread=False)
    for datei in (os.path.join(HIER, "..", "PersonenSuchen", "Kontakt.sql"),
                  os.path.join(HIER, "Beispielpersonen.sql")):
        with open(datei, encoding="utf-8") as f:
            db.executescript(f.read())
    return db
