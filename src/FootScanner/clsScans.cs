/*
 * Carries one foot-scan record of tblScans, with left and right measurements, types and status
 * text, and moves it to and from the database. Measurements are held as doubles but exposed as
 * strings: setters parse them with double.TryParse and getters format them with ToString, both
 * under the current culture. insert_Data and update_Data write the doubles through
 * Utility.SqlNumber. getMaxID proposes the next ScanID from the current maximum, each write method
 * builds one SQL statement for a new Connection, and the static GetList loads every row ordered by
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace FootScanner
{
    public class clsScans
    {
        #region "Variable"
        /// <summary>
        /// Set by the constructor to the moment the object is made. insert_Data and update_Data
        /// write it as dd-MMM-yyyy, so the time of day does not reach the SQL text.
        /// </summary>
        private DateTime _ScanDate;
        /// <summary>
        /// ID identifies the database row for update and delete. ScanID is a separate number,
        /// written as an ordinary column and proposed by getMaxID. DocID keeps the default 0 unless
        /// set and is stored in the n_DoctorID column.
        /// </summary>
        private long _ID, _ScanID, _CustomerID, _DocID;
        private string _salesManNo;
        /// <summary>
        /// _instructions is exposed as the instruction property and stored in c_Instructions, and
        /// _RecmModel goes to c_RecmModel. The lateral joint values are text here, while the medial
        /// joint values on the next line are numbers.
        /// </summary>
        private string _ScanNo, _Is_Diabetic, _RecmModel, _L_ArchType, _R_ArchType, _is_Uploaded, _L_Foottype, _R_Foottype, _ScanStatus, _L_Lateraljoint, _R_Lateraljoint, _instructions;
        /// <summary>
        /// Numeric measurements, public only as strings through properties that parse and format
        /// them. An input that can't be parsed leaves 0 here, because TryParse writes 0 on failure.
        /// </summary>
        private Double _L_TotalPressure, _R_TotalPressure, _L_Forefoot, _R_Forefoot, _L_Heel, _R_Heel, _L_Arch, _R_Arch, _L_Length, _R_Length, _L_Width, _R_Width, _L_Shoesize, _R_Shoesize, _L_Medialjoint, _R_Medialjoint, _Foot_Height, _Foot_Width;
        #endregion
        /// <summary>
        /// Starts every measurement at 0 and every text field at an empty string, so inserting a
        /// fresh object writes zeros and empty literals. ScanDate takes the current local time.
        /// DocID is not set here and keeps the default 0.
        /// </summary>
        public clsScans()
        {
            this._CustomerID = 0;
            this._ScanID = 0;
            this._ScanNo = "";
            this._L_TotalPressure = 0;
            this._R_TotalPressure = 0;
            this._L_Forefoot = 0;
            this._R_Forefoot = 0;
            this._L_Heel = 0;
            this._R_Heel = 0;
            this._L_Arch = 0;
            this._R_Arch = 0;
            this._instructions = "";
            this._L_ArchType = "";
            this._R_ArchType = "";
            this._L_Length = 0;
            this._R_Length = 0;
            this._L_Width = 0;
            this._R_Width = 0;
            this._L_Foottype = "";
            this._R_Foottype = "";
            this._L_Shoesize = 0;
            this._R_Shoesize = 0;
            this._L_Lateraljoint = "";
            this._R_Lateraljoint = "";
            this._L_Medialjoint = 0;
            this._R_Medialjoint = 0;
            this._Foot_Height = 0;
            this._Foot_Width = 0;
            this._Is_Diabetic = "";
            this._RecmModel = "";
            this._is_Uploaded = "";
            this._ScanDate = System.DateTime.Now;
            this._salesManNo = "";
            this._ScanStatus = "";
            this._ID = 0;
        }

        public long DocID
        {
            get
            {
                return _DocID;
            }
            set
            {
                _DocID = value;
            }
        }
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public long ScanID
        {
            get
            {
                return _ScanID;
            }
            set
            {
                _ScanID = value;
            }
        }

        public long CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                _CustomerID = value;
            }
        }

        public DateTime ScanDate
        {
            get
            {
                return _ScanDate;
            }

            set
            {
                _ScanDate = value;
            }
        }


        public string ScanNo
        {
            get
            {
                return _ScanNo;
            }

            set
            {
                _ScanNo = value;
            }
        }
        
        /// <summary>
        /// Backed by _salesManNo and stored in the c_SalesManNo column.
        /// </summary>
        public string SalesManNo
        {
            get
            {
                return _salesManNo;
            }

            set
            {
                _salesManNo = value;
            }
        }

        /// <summary>
        /// The only property whose name differs from its field: it reads and writes _instructions.
        /// </summary>
        public string instruction
        {
            get
            {
                return _instructions;
            }

            set
            {
                _instructions = value;
            }
        }

        public string Is_Diabetic
        {
            get
            {
                return _Is_Diabetic;
            }

            set
            {
                _Is_Diabetic = value;
            }
        }

        public string RecmModel
        {
            get
            {
                return _RecmModel;
            }

            set
            {
                _RecmModel = value;
            }
        }

        public string is_Uploaded
        {
            get
            {
                return _is_Uploaded;
            }

            set
            {
                _is_Uploaded = value;
            }
        }
        public string ScanStatus
        {
            get
            {
                return _ScanStatus;
            }

            set
            {
                _ScanStatus = value;
            }
        }
        public string L_ArchType
        {
            get
            {
                return _L_ArchType;
            }

            set
            {
                _L_ArchType = value;
            }
        }
        public string L_Foottype
        {
            get
            {
                return _L_Foottype;
            }

            set
            {
                _L_Foottype = value;
            }
        }
        public string R_ArchType
        {
            get
            {
                return _R_ArchType;
            }

            set
            {
                _R_ArchType = value;
            }
        }
        public string R_Foottype
        {
            get
            {
                return _R_Foottype;
            }

            set
            {
                _R_Foottype = value;
            }
        }
        /// <summary>
        /// This is the pattern for every numeric property below. The getter formats the double with
        /// the current culture, and the setter parses with double.TryParse in that same culture. A
        /// value that fails to parse, or a null, stores 0 without any error, so bad input
        /// overwrites an earlier valid value. In a culture whose decimal separator is a dot,
        /// setting "12.5" stores 12.5, and reading gives back "12.5".
        /// </summary>
        public string L_TotalPressure
        {
            get
            {
                return _L_TotalPressure.ToString();
            }

            set
            {
                double.TryParse(value, out _L_TotalPressure);
            }
        }
        public string L_Forefoot
        {
            get
            {
                return _L_Forefoot.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Forefoot);
            }
        }
        public string L_Heel
        {
            get
            {
                return _L_Heel.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Heel);
            }
        }
        public string L_Arch
        {
            get
            {
                return _L_Arch.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Arch);
            }
        }
        public string L_Length
        {
            get
            {
                return _L_Length.ToString();
            }

            set

            {
                double.TryParse(value, out _L_Length);
            }
        }
        public string L_Width
        {
            get
            {
                return _L_Width.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Width);
            }
        }
        public string L_Shoesize
        {
            get
            {
                return _L_Shoesize.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Shoesize);
            }
        }
        /// <summary>
        /// Kept as text and stored without parsing, unlike L_Medialjoint below, so any string, null
        /// included, is kept as given.
        /// </summary>
        public string L_Lateraljoint
        {
            get
            {
                return _L_Lateraljoint;
            }

            set
            {
                _L_Lateraljoint = value;
            }
        }
        /// <summary>
        /// Numeric like the pressure properties: unparsable text becomes 0 and the getter returns
        /// the formatted double.
        /// </summary>
        public string L_Medialjoint
        {
            get
            {
                return _L_Medialjoint.ToString();
            }

            set
            {
                double.TryParse(value, out _L_Medialjoint);
            }
        }
        public string R_TotalPressure
        {
            get
            {
                return _R_TotalPressure.ToString();
            }

            set
            {
                double.TryParse(value, out _R_TotalPressure);
            }
        }
        public string R_Forefoot
        {
            get
            {
                return _R_Forefoot.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Forefoot);
            }
        }
        public string R_Heel
        {
            get
            {
                return _R_Heel.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Heel);
            }
        }
        public string R_Arch
        {
            get
            {
                return _R_Arch.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Arch);
            }
        }
        public string R_Length
        {
            get
            {
                return _R_Length.ToString();
            }
            set
            {
                double.TryParse(value, out _R_Length);
            }
        }
        public string R_Width
        {
            get
            {
                return _R_Width.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Width);
            }
        }
        public string R_Shoesize
        {
            get
            {
                return _R_Shoesize.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Shoesize);
            }
        }
        public string R_Lateraljoint
        {
            get
            {
                return _R_Lateraljoint;
            }

            set
            {
                _R_Lateraljoint = value;
            }
        }
        public string R_Medialjoint
        {
            get
            {
                return _R_Medialjoint.ToString();
            }

            set
            {
                double.TryParse(value, out _R_Medialjoint);
            }
        }
        /// <summary>
        /// Not split into left and right: Foot_Height and Foot_Width are single values for the
        /// scan.
        /// </summary>
        public string Foot_Height
        {
            get
            {
                return _Foot_Height.ToString();
            }

            set
            {
                double.TryParse(value, out _Foot_Height);
            }
        }
        public string Foot_Width
        {
            get
            {
                return _Foot_Width.ToString();
            }

            set
            {
                double.TryParse(value, out _Foot_Width);
            }
        }
        /// <summary>
        /// Reads the largest ScanID and returns one more: a maximum of 41 gives 42. On an empty
        /// table MAX yields NULL, whose DBNull text is empty, so id stays 0 and the result is 1.
        /// The number is only computed and nothing is written, so it has to be assigned to ScanID
        /// before insert_Data for it to be stored.
        /// </summary>
        public long getMaxID()
        {
            long id = 0;
            Connection con = new Connection();
            string strSQL = "Select Max(ScanID) AS MaxID From tblScans";
            DataTable dt = con.GetData(strSQL);
            // Rows[0] exists even for an empty table, because an aggregate query without GROUP BY
            // returns exactly one row.
            if (dt.Rows[0][0].ToString() != "")
                id = Convert.ToInt64(dt.Rows[0][0]);
            return id + 1;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its literal; null comes out as an empty
        /// literal '' after concatenation.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Columns and values are matched by position, so a column added to the first list needs
        /// its value at the same place in the second. ID is not part of the insert, and this
        /// object's ID is not changed by it. ScanID, DocID and CustomerID are written as plain
        /// integers, and every text field goes through EscapeSql.
        /// </summary>
        public void insert_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "INSERT INTO tblScans(ScanID, ScanNo, n_DoctorID, L_TotalPressure, R_TotalPressure, L_Forefoot, R_Forefoot, L_Heel, R_Heel, L_Arch, R_Arch, L_ArchType, R_ArchType, L_Length, R_Length, L_Width, R_Width, L_Foottype, R_Foottype, L_Shoesize, R_Shoesize, L_Lateraljoint, R_Lateraljoint, L_Medialjoint, R_Medialjoint, Foot_Height, Foot_Width, Is_Diabetic, c_RecmModel, CustomerID, is_Uploaded, ScanDate, ScanStatus, c_SalesManNo, c_Instructions) ";
            // Doubles pass through Utility.SqlNumber, so a comma-decimal culture can't split them. The date
            // is sent as text such as 05-Mar-2019, with English month abbreviations.
            strSQL = strSQL + "Values(" + this._ScanID + ", '" + EscapeSql(this._ScanNo) + "'," + this._DocID + ", " + Utility.SqlNumber(this._L_TotalPressure) + ", " + Utility.SqlNumber(this._R_TotalPressure) + ", " + Utility.SqlNumber(this._L_Forefoot) + ", " + Utility.SqlNumber(this._R_Forefoot) + ", " + Utility.SqlNumber(this._L_Heel) + ", " + Utility.SqlNumber(this._R_Heel) + ", " + Utility.SqlNumber(this._L_Arch) + ", " + Utility.SqlNumber(this._R_Arch) + ", '" + EscapeSql(this._L_ArchType) + "', '" + EscapeSql(this._R_ArchType) + "', " + Utility.SqlNumber(this._L_Length) + ", " + Utility.SqlNumber(this._R_Length) + ", " + Utility.SqlNumber(this._L_Width) + ", " + Utility.SqlNumber(this._R_Width) + ", '" + EscapeSql(this._L_Foottype) + "', '" + EscapeSql(this._R_Foottype) + "', " + Utility.SqlNumber(this._L_Shoesize) + ", " + Utility.SqlNumber(this._R_Shoesize) + ", '" + EscapeSql(this._L_Lateraljoint) + "', '" + EscapeSql(this._R_Lateraljoint) + "', " + Utility.SqlNumber(this._L_Medialjoint) + ", " + Utility.SqlNumber(this._R_Medialjoint) + ", " + Utility.SqlNumber(this._Foot_Height) + ", " + Utility.SqlNumber(this._Foot_Width) + ", '" + EscapeSql(this._Is_Diabetic) + "', '" + EscapeSql(this._RecmModel) + "', " + this._CustomerID + ", '" + EscapeSql(this._is_Uploaded) + "', '" + this._ScanDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "', '" + EscapeSql(this._ScanStatus) + "', '" + EscapeSql(this._salesManNo) + "', '" + EscapeSql(this._instructions) + "')";
            con.Execute(strSQL);
        }

        /// <summary>
        /// Rewrites every column of the row whose id equals ID, ScanID included. Fields never set
        /// on this object therefore overwrite the stored values with the constructor's zeros and
        /// empty strings. An object taken from GetList carries all of its row's columns, so
        /// updating it changes only the values set afterwards.
        /// </summary>
        public void update_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            // Numbers and the date are written as in insert_Data, whatever the culture.
            strSQL = "UPDATE tblScans SET ScanID=" + this._ScanID + ", ScanNo='" + EscapeSql(this._ScanNo) + "', n_DoctorID = " + this._DocID + ", L_TotalPressure=" + Utility.SqlNumber(this._L_TotalPressure) + ", R_TotalPressure= " + Utility.SqlNumber(this._R_TotalPressure) + ", L_Forefoot=" + Utility.SqlNumber(this._L_Forefoot) + ", R_Forefoot=" + Utility.SqlNumber(this._R_Forefoot) + ", L_Heel=" + Utility.SqlNumber(this._L_Heel) + ", R_Heel=" + Utility.SqlNumber(this._R_Heel) + ", L_Arch=" + Utility.SqlNumber(this._L_Arch) + ", R_Arch=" + Utility.SqlNumber(this._R_Arch) + ", L_ArchType='" + EscapeSql(this._L_ArchType) + "', R_ArchType='" + EscapeSql(this._R_ArchType) + "', L_Length=" + Utility.SqlNumber(this._L_Length) + ", R_Length=" + Utility.SqlNumber(this._R_Length) + ", L_Width=" + Utility.SqlNumber(this._L_Width) + ", R_Width=" + Utility.SqlNumber(this._R_Width) + ", L_Foottype='" + EscapeSql(this._L_Foottype) + "', R_Foottype='" + EscapeSql(this._R_Foottype) + "', L_Shoesize=" + Utility.SqlNumber(this._L_Shoesize) + ", R_Shoesize=" + Utility.SqlNumber(this._R_Shoesize) + ", L_Lateraljoint='" + EscapeSql(this._L_Lateraljoint) + "', R_Lateraljoint='" + EscapeSql(this._R_Lateraljoint) + "', L_Medialjoint=" + Utility.SqlNumber(this._L_Medialjoint) + ", R_Medialjoint=" + Utility.SqlNumber(this._R_Medialjoint) + ", Foot_Height=" + Utility.SqlNumber(this._Foot_Height) + ", Foot_Width=" + Utility.SqlNumber(this._Foot_Width) + ", Is_Diabetic='" + EscapeSql(this._Is_Diabetic) + "', c_RecmModel='" + EscapeSql(this._RecmModel) + "', CustomerID=" + this._CustomerID + ", is_Uploaded='" + EscapeSql(this._is_Uploaded) + "', ScanDate='" + this._ScanDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "', ScanStatus='" + EscapeSql(this._ScanStatus) + "', c_SalesManNo = '" + EscapeSql(this._salesManNo) + "', c_Instructions = '" + EscapeSql(this._instructions) + "' where id=" + this._ID;
            con.Execute(strSQL);
        }

        /// <summary>
        /// Deletes by ID, not by ScanID. An object whose ID was never set targets id 0.
        /// </summary>
        public void delete_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "DELETE FROM tblScans where id=" + this._ID;
            con.Execute(strSQL);
        }

        /// <summary>
        /// Each access queries the table again and builds new objects ordered by ID. It fills the
        /// private fields directly, so the string setters' parsing is bypassed and the doubles keep
        /// their stored values. Field&lt;long&gt;, Field&lt;double&gt; and Field&lt;DateTime&gt;
        /// throw on a DBNull cell, so every numeric and date column of every row must hold a value.
        /// String columns may be null and come through as null.
        /// </summary>
        public static List<clsScans> GetList
        {
            get
            {
                var con = new Connection();
                var strSQL = "Select * from tblScans order By ID";
                var dt = con.GetData(strSQL);
                var list = (from p in dt.AsEnumerable()
                            select new clsScans
                            {
                                // n_DoctorID feeds DocID, the reverse of the mapping in
                                // insert_Data. The c_-prefixed columns fill _instructions,
                                // _salesManNo and _RecmModel in the same way.
                                _DocID = p.Field<long>("n_DoctorID"),
                                _CustomerID = p.Field<long>("CustomerID"),
                                _ScanID = p.Field<long>("ScanID"),
                                _ScanNo = p.Field<string>("ScanNo"),
                                _instructions = p.Field<string>("c_Instructions"),
                                _L_TotalPressure = p.Field<double>("L_TotalPressure"),
                                _R_TotalPressure = p.Field<double>("R_TotalPressure"),
                                _L_Forefoot = p.Field<double>("L_Forefoot"),
                                _R_Forefoot = p.Field<double>("R_Forefoot"),
                                _L_Heel = p.Field<double>("L_Heel"),
                                _R_Heel = p.Field<double>("R_Heel"),
                                _L_Arch = p.Field<double>("L_Arch"),
                                _R_Arch = p.Field<double>("R_Arch"),
                                _salesManNo = p.Field<string>("c_SalesManNo"),
                                _L_ArchType = p.Field<string>("L_ArchType"),
                                _R_ArchType = p.Field<string>("R_ArchType"),
                                _L_Length = p.Field<double>("L_Length"),
                                _R_Length = p.Field<double>("R_Length"),
                                _L_Width = p.Field<double>("L_Width"),
                                _R_Width = p.Field<double>("R_Width"),
                                _L_Foottype = p.Field<string>("L_Foottype"),
                                _R_Foottype = p.Field<string>("R_Foottype"),
                                _L_Shoesize = p.Field<double>("L_Shoesize"),
                                _R_Shoesize = p.Field<double>("R_Shoesize"),
                                _L_Lateraljoint = p.Field<string>("L_Lateraljoint"),
                                _R_Lateraljoint = p.Field<string>("R_Lateraljoint"),
                                _L_Medialjoint = p.Field<double>("L_Medialjoint"),
                                _R_Medialjoint = p.Field<double>("R_Medialjoint"),
                                _Foot_Height = p.Field<double>("Foot_Height"),
                                _Foot_Width = p.Field<double>("Foot_Width"),
                                _Is_Diabetic = p.Field<string>("Is_Diabetic"),
                                _RecmModel = p.Field<string>("c_RecmModel"),
                                _is_Uploaded = p.Field<string>("is_Uploaded"),
                                _ScanDate = p.Field<DateTime>("ScanDate"),
                                _ScanStatus = p.Field<string>("ScanStatus"),
                                _ID = p.Field<long>("id")
                            }).ToList();
                // The list is built in full before it is returned, so the DataTable is no longer
                // read after this point.
                return list;
            }
        }

    }
}
