-- Minimizer database schema: sqlite3 NEW.db < Minimizer.sql
CREATE TABLE tblDBInfo (Description TEXT);
INSERT INTO tblDBInfo (Description) VALUES ('Minimizer SQLite Database');

CREATE TABLE tblClients (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Client_ID INTEGER REFERENCES tblClients(ID) ON DELETE CASCADE,
  Type TEXT DEFAULT '',
  Name TEXT DEFAULT '',
  Department TEXT DEFAULT '',
  Division TEXT DEFAULT '',
  MrMs TEXT DEFAULT '',
  FirstName TEXT DEFAULT '',
  Initial TEXT DEFAULT '',
  LastName TEXT DEFAULT '',
  Title TEXT DEFAULT '',
  Salutation TEXT DEFAULT '',
  Firm TEXT DEFAULT '',
  AddressLine1 TEXT DEFAULT '',
  AddressLine2 TEXT DEFAULT '',
  City TEXT DEFAULT '',
  StateProvince TEXT DEFAULT '',
  ZipCode TEXT DEFAULT '',
  Country TEXT DEFAULT '',
  Phone_1_Description TEXT DEFAULT '',
  Phone_1_Number TEXT DEFAULT '',
  Phone_1_Extension TEXT DEFAULT '',
  Phone_2_Description TEXT DEFAULT '',
  Phone_2_Number TEXT DEFAULT '',
  Phone_2_Extension TEXT DEFAULT '',
  Phone_3_Description TEXT DEFAULT '',
  Phone_3_Number TEXT DEFAULT '',
  Phone_3_Extension TEXT DEFAULT '',
  Phone_4_Description TEXT DEFAULT '',
  Phone_4_Number TEXT DEFAULT '',
  Phone_4_Extension TEXT DEFAULT '',
  Email_1_Description TEXT DEFAULT '',
  Email_1_Address TEXT DEFAULT '',
  Email_2_Description TEXT DEFAULT '',
  Email_2_Address TEXT DEFAULT '',
  Email_3_Description TEXT DEFAULT '',
  Email_3_Address TEXT DEFAULT '',
  Website TEXT DEFAULT '',
  Created DATETIME,
  LastModified DATETIME
);

CREATE TABLE tblNotes (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Client_ID INTEGER REFERENCES tblClients(ID) ON DELETE CASCADE,
  Note TEXT DEFAULT '',
  Creator TEXT DEFAULT '',
  Created DATETIME
);

CREATE TABLE tblUDFDefs (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT DEFAULT '',
  Type TEXT DEFAULT '',
  Description TEXT DEFAULT '',
  Length INTEGER DEFAULT 0,
  ListItems TEXT DEFAULT '',
  SeqNo INTEGER DEFAULT 0,
  Companies BOOLEAN DEFAULT 1,
  Individuals BOOLEAN DEFAULT 1,
  Contacts BOOLEAN DEFAULT 1
);

CREATE TABLE tblUDFs (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Client_ID INTEGER REFERENCES tblClients(ID) ON DELETE CASCADE,
  UDFDefs_ID INTEGER REFERENCES tblUDFDefs(ID) ON DELETE CASCADE,
  Value TEXT DEFAULT ''
);
