-- The database of the data layer, for SQLite: the tables it reads and writes, and the rows that
-- must exist before first use. Make a database file from it with
--   sqlite3 twin.db < schema.sql
-- and name that file in WEEG.ini, section [Database], key ServerPath (LocalPath for a replica).

-- The database's version: 9 is DBConvertToVersion.e4_5_2 (4.5.2), the one the library needs.
CREATE TABLE DBVersion (Version INTEGER NOT NULL);
INSERT INTO DBVersion VALUES (9);

CREATE TABLE Replicas (MachineName TEXT NOT NULL, FileLocation TEXT NOT NULL, LastSyncDate TEXT);

-- The data dictionary: groups of fields, and the pick list items of fields.
CREATE TABLE Groups (GroupID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE Fields (FieldID INTEGER PRIMARY KEY, GroupID INTEGER NOT NULL REFERENCES Groups, Name TEXT NOT NULL);
CREATE TABLE PickLists (FieldID INTEGER NOT NULL REFERENCES Fields, Value TEXT);

INSERT INTO Groups VALUES (1, 'Demographics'), (2, 'Logbook'), (3, 'Clinical'), (4, 'Referral');
INSERT INTO Fields VALUES
  (1, 1, 'Last Name'), (2, 1, 'First Name'), (3, 1, 'ID'), (4, 1, 'Date of Birth'),
  (5, 1, 'Medical Record #'), (6, 1, 'PatientID'), (7, 1, 'Sex'), (8, 1, 'ID Type'), (9, 1, 'Physician'),
  (20, 2, 'RecordID'), (21, 2, 'Filename'), (22, 2, 'Type of Test'), (23, 2, 'Start Date Time'),
  (24, 2, 'End Date Time'), (25, 2, 'Test Number'), (26, 2, 'Procedure Code'), (27, 2, 'Message Code'),
  (28, 2, 'Order Number'), (29, 2, 'Test Site'), (30, 2, 'Room Number'), (31, 2, 'Tech Name'),
  (40, 3, 'Diagnosis'),
  (50, 4, 'Refer First Name'), (51, 4, 'Refer Last Name');

-- Patients, their studies (Kind 'EEG' or 'Video'), and the field data of each patient and study.
CREATE TABLE Patients (PatientGuid TEXT PRIMARY KEY, HL7Reports INTEGER NOT NULL DEFAULT 0);
CREATE TABLE Studies (RecordID TEXT PRIMARY KEY, PatientGuid TEXT NOT NULL REFERENCES Patients, Kind TEXT NOT NULL DEFAULT 'EEG');
CREATE TABLE FieldData (RecordGuid TEXT NOT NULL, FieldID INTEGER NOT NULL REFERENCES Fields, Value TEXT, PRIMARY KEY (RecordGuid, FieldID));

-- A study's report fields; Type is a Report_Types value.
CREATE TABLE ReportFields (RecordID TEXT NOT NULL REFERENCES Studies, PatientID TEXT, SectionName TEXT NOT NULL,
  Name TEXT NOT NULL, DisplayName TEXT, Type INTEGER NOT NULL, FloatFld REAL, IntegerFld INTEGER, StringFld TEXT,
  DateTimeFld TEXT, XMLVersion INTEGER);

-- Users, with the encrypted password, and their access levels (0 administrator, 1 standard user,
-- 2 read only).
CREATE TABLE Access (ID TEXT PRIMARY KEY, Name TEXT, AccessLevel INTEGER NOT NULL);
INSERT INTO Access VALUES ('admin', 'Administrator', 0), ('user', 'Standard User', 1), ('readonly', 'Read Only', 2);
CREATE TABLE Users (ID TEXT PRIMARY KEY, UserName TEXT UNIQUE, Password TEXT, FirstName TEXT, LastName TEXT, AccessID TEXT REFERENCES Access);

CREATE TABLE Rooms (ID TEXT PRIMARY KEY, Name TEXT);
CREATE TABLE Systems (ID TEXT PRIMARY KEY, Name TEXT);
CREATE TABLE Techs (ID TEXT PRIMARY KEY, FirstName TEXT, LastName TEXT);
CREATE TABLE TestTypes (ID TEXT PRIMARY KEY, Name TEXT);
CREATE TABLE SubTypes (ID TEXT PRIMARY KEY, SubTypeName TEXT);
CREATE TABLE StudyLinks (ID TEXT PRIMARY KEY, Name TEXT);
CREATE TABLE ArchiveData (ID TEXT PRIMARY KEY, Filename TEXT);
CREATE TABLE ArchiveJobs (ID TEXT PRIMARY KEY, JobName TEXT);
CREATE TABLE DiagCodes (ID TEXT PRIMARY KEY, Code TEXT);
CREATE TABLE Facilities (ID TEXT PRIMARY KEY);
CREATE TABLE HL7Reports (ID TEXT PRIMARY KEY, ReportName TEXT, ReportModified INTEGER);
CREATE TABLE HL7Summaries (ID TEXT PRIMARY KEY, Narrative TEXT);
