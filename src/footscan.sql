CREATE TABLE tblConfigs (id INTEGER PRIMARY KEY, clientID NVARCHAR(50), cam_Password NVARCHAR(50), InstalledCount BIGINT);
CREATE TABLE tblCountry (id INTEGER PRIMARY KEY, CountryName NVARCHAR(100), CountryCode NVARCHAR(10));
CREATE TABLE tblState (id INTEGER PRIMARY KEY, StateName NVARCHAR(100), CountryCode NVARCHAR(10), CountryID NVARCHAR(20), StateCode NVARCHAR(10));
CREATE TABLE tblCity (id INTEGER PRIMARY KEY, CityName NVARCHAR(100), CountryCode NVARCHAR(10), CountryID BIGINT, StateCode NVARCHAR(10), StateID BIGINT);
CREATE TABLE tblCustomer (id INTEGER PRIMARY KEY, CustomerID BIGINT, CustName NVARCHAR(100), CustLastName NVARCHAR(100), CustMobile NVARCHAR(20), CustCity NVARCHAR(100), CustEmail NVARCHAR(100));
CREATE TABLE tblScans (id INTEGER PRIMARY KEY, ScanID BIGINT, ScanNo NVARCHAR(50), n_DoctorID BIGINT,
  L_TotalPressure FLOAT, R_TotalPressure FLOAT, L_Forefoot FLOAT, R_Forefoot FLOAT, L_Heel FLOAT, R_Heel FLOAT, L_Arch FLOAT, R_Arch FLOAT,
  L_ArchType NVARCHAR(50), R_ArchType NVARCHAR(50), L_Length FLOAT, R_Length FLOAT, L_Width FLOAT, R_Width FLOAT,
  L_Foottype NVARCHAR(50), R_Foottype NVARCHAR(50), L_Shoesize FLOAT, R_Shoesize FLOAT, L_Lateraljoint NVARCHAR(50), R_Lateraljoint NVARCHAR(50),
  L_Medialjoint FLOAT, R_Medialjoint FLOAT, Foot_Height FLOAT, Foot_Width FLOAT, Is_Diabetic NVARCHAR(10), c_RecmModel NVARCHAR(100),
  CustomerID BIGINT, is_Uploaded NVARCHAR(1), ScanDate DATETIME, ScanStatus NVARCHAR(20), c_SalesManNo NVARCHAR(50), c_Instructions NVARCHAR(500));
