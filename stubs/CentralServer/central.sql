-- Schema of the central SQL Server stand-in (SQLite), created when its database file is missing.
CREATE TABLE tblCountry (id INTEGER PRIMARY KEY, CountryName NVARCHAR(100), CountryCode NVARCHAR(10));
CREATE TABLE tblState (id INTEGER PRIMARY KEY, StateName NVARCHAR(100), CountryCode NVARCHAR(10), CountryID BIGINT, StateCode NVARCHAR(10));
CREATE TABLE tblCity (id INTEGER PRIMARY KEY, CityName NVARCHAR(100), CountryCode NVARCHAR(10), CountryID BIGINT, StateCode NVARCHAR(10), StateID BIGINT);
CREATE TABLE tblScans (id INTEGER PRIMARY KEY, ScanID BIGINT, ScanNo NVARCHAR(50), n_DoctorID BIGINT,
  L_TotalPressure REAL, R_TotalPressure REAL, L_Forefoot REAL, R_Forefoot REAL, L_Heel REAL, R_Heel REAL, L_Arch REAL, R_Arch REAL,
  L_ArchType NVARCHAR(50), R_ArchType NVARCHAR(50), L_Length REAL, R_Length REAL, L_Width REAL, R_Width REAL,
  L_Foottype NVARCHAR(50), R_Foottype NVARCHAR(50), L_Shoesize REAL, R_Shoesize REAL, L_Lateraljoint NVARCHAR(50), R_Lateraljoint NVARCHAR(50),
  L_Medialjoint REAL, R_Medialjoint REAL, FootHeight REAL, FootWidth REAL, Is_Diabetic NVARCHAR(10), RecommendedModel NVARCHAR(100),
  CustomerNo NVARCHAR(50), ClientID NVARCHAR(50), is_Uploaded NVARCHAR(1), ScanDate DATETIME, ScanStatus NVARCHAR(20), c_SalesManNo NVARCHAR(50), c_Instruction NVARCHAR(500));
