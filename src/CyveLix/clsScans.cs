/*
 * Holds one scan record of paired measurements and moves it to and from the tblScans table through
 * Fentetec.connection, building each SQL statement as text. Measurements live in double fields but
 * are exposed as strings that format on get and parse on set. When a record is written, text
 * values pass through SqlText and numbers through FootScanner.Utility.SqlNumber. getMaxID offers
 * the next ScanID and insert_Data adds a row, while update_Data and delete_Data find their row by
 * the id column held in _ID. GetClientScans and GetList map each result row straight onto the
 * private fields through object initializers, so any column they do not read keeps the
 * constructor's default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Fentetec;

namespace CyveLix
{
    /// <summary>
    /// Each instance stands for one row of tblScans. The L_ and R_ members come in pairs that map
    /// to columns of the same names, and every statement opens its own connection.
    /// </summary>
    public class clsScans
    {
        /// <summary>
        /// Set to DateTime.Now by the constructor; only the date part reaches the table on save,
        /// and the readers replace it with the stored ScanDate.
        /// </summary>
        private DateTime _ScanDate;
        /// <summary>
        /// Database id of the row, used in the where clause of update_Data and delete_Data; it is 0
        /// until a reader or the ID setter fills it.
        /// </summary>
        private Int64 _ID;

        /// <summary>
        /// Scan number of the kind getMaxID hands out; it is written as an ordinary column and is
        /// not the key used for update or delete.
        /// </summary>
        private Int64 _ScanID;
        /// <summary>
        /// Stored in n_DoctorID; the constructor does not assign it, so a new object carries the
        /// Int64 default of 0.
        /// </summary>
        private Int64 _DocID;
        private string _SalesManNo;

        private string _ScanNo;
        private string _ClientID;
        private string _Is_Diabetic;
        private string _RecmModel;
        private string _L_ArchType;
        private string _R_ArchType;

        /// <summary>
        /// Filled only by GetList; neither insert_Data nor update_Data writes it, so a value set
        /// here never reaches the table.
        /// </summary>
        private string _is_Uploaded;

        private string _L_Foottype;
        private string _R_Foottype;
        private string _ScanStatus;
        private string _CustomerNo;

        /// <summary>
        /// The lateral joint values are kept as plain text, while the medial joint pair below are
        /// doubles.
        /// </summary>
        private string _L_Lateraljoint;
        private string _R_Lateraljoint;
        private string _instruction;


        //Double Gauge===========
        private double _L_TotalPressure;
        private double _R_TotalPressure;
        private double _L_Forefoot;
        private double _R_Forefoot;
        private double _L_Heel;
        private double _R_Heel;
        private double _L_Arch;
        private double _R_Arch;
        private double _L_Length;
        private double _R_Length;
        private double _L_Width;
        private double _R_Width;
        private double _L_Shoesize;
        private double _R_Shoesize;
        private double _L_Medialjoint;
        private double _R_Medialjoint;
        /// <summary>
        /// Foot_Height and Foot_Width are single values rather than L_/R_ pairs, stored in the
        /// FootHeight and FootWidth columns.
        /// </summary>
        private double _Foot_Height;
        private double _Foot_Width;



        /// <summary>
        /// Maps to the n_DoctorID column.
        /// </summary>
        public Int64 DocID
        {
            get { return _DocID; }
            set { _DocID = value; }
        }
        /// <summary>
        /// Setting this chooses which row update_Data and delete_Data act on.
        /// </summary>
        public Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public Int64 ScanID
        {
            get { return _ScanID; }
            set { _ScanID = value; }
        }
        /// <summary>
        /// GetClientScans selects rows whose ClientID column matches this value exactly.
        /// </summary>
        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        /// <summary>
        /// Saved to c_Instruction; GetClientScans loads it but GetList does not, so objects from
        /// GetList hold an empty string here.
        /// </summary>
        public string instruction
        {
            get { return _instruction; }
            set { _instruction = value; }
        }
        /// <summary>
        /// Readers return whatever DateTime the column holds, but writes keep only the year, month
        /// and day.
        /// </summary>
        public DateTime ScanDate
        {
            get { return _ScanDate; }
            set { _ScanDate = value; }
        }
        public string ScanNo
        {
            get { return _ScanNo; }
            set { _ScanNo = value; }
        }
        /// <summary>
        /// Maps to the c_SalesManNo column.
        /// </summary>
        public string SalesManNo
        {
            get { return _SalesManNo; }
            set { _SalesManNo = value; }
        }
        public string CustomerNo
        {
            get { return _CustomerNo; }
            set { _CustomerNo = value; }
        }

        public string Is_Diabetic
        {
            get { return _Is_Diabetic; }
            set { _Is_Diabetic = value; }
        }
        /// <summary>
        /// Maps to the RecommendedModel column.
        /// </summary>
        public string RecmModel
        {
            get { return _RecmModel; }
            set { _RecmModel = value; }
        }

        /// <summary>
        /// Meaningful only after GetList; on new objects and on objects from GetClientScans it is
        /// an empty string.
        /// </summary>
        public string is_Uploaded
        {
            get { return _is_Uploaded; }
            set { _is_Uploaded = value; }
        }

        public string ScanStatus
        {
            get { return _ScanStatus; }
            set { _ScanStatus = value; }
        }


        /// <summary>
        /// Text columns such as this one are quoted through SqlText on write, so a null read back
        /// from the table is written as an empty string.
        /// </summary>
        public string L_ArchType
        {
            get { return _L_ArchType; }
            set { _L_ArchType = value; }
        }
        public string L_Foottype
        {
            get { return _L_Foottype; }
            set { _L_Foottype = value; }
        }

        public string R_ArchType
        {
            get { return _R_ArchType; }
            set { _R_ArchType = value; }
        }
        public string R_Foottype
        {
            get { return _R_Foottype; }
            set { _R_Foottype = value; }
        }

        //Double Gauage================
        public string L_TotalPressure
        {
            // Each string-wrapped double formats with the current culture on get and parses with
            // double.TryParse in the current culture on set. A null, empty or unparsable string
            // sets the field to 0 instead of throwing, and the same rule holds for every numeric
            // property below.
            get { return _L_TotalPressure.ToString(); }
            // Group separators are accepted, so under en-US the string 12,5 is read as 125 while
            // 12.5 is read as 12.5.
            set { double.TryParse(value, out _L_TotalPressure); }
        }
        public string L_Forefoot
        {
            get { return _L_Forefoot.ToString(); }
            set { double.TryParse(value, out _L_Forefoot); }
        }
        public string L_Heel
        {
            get { return _L_Heel.ToString(); }
            set { double.TryParse(value, out _L_Heel); }
        }
        public string L_Arch
        {
            get { return _L_Arch.ToString(); }
            set { double.TryParse(value, out _L_Arch); }
        }
        public string L_Length
        {
            get { return _L_Length.ToString(); }
            set { double.TryParse(value, out _L_Length); }
        }
        public string L_Width
        {
            get { return _L_Width.ToString(); }
            set { double.TryParse(value, out _L_Width); }
        }
        public string L_Shoesize
        {
            get { return _L_Shoesize.ToString(); }
            set { double.TryParse(value, out _L_Shoesize); }
        }
        /// <summary>
        /// Plain string pass-through with no parsing, unlike its numeric neighbours.
        /// </summary>
        public string L_Lateraljoint
        {
            get { return _L_Lateraljoint; }
            set { _L_Lateraljoint = value; }
        }
        /// <summary>
        /// Numeric even though its lateral counterpart is text; it follows the TryParse rule
        /// described above.
        /// </summary>
        public string L_Medialjoint
        {
            get { return _L_Medialjoint.ToString(); }
            set { double.TryParse(value, out _L_Medialjoint); }
        }

        public string R_TotalPressure
        {
            get { return _R_TotalPressure.ToString(); }
            set { double.TryParse(value, out _R_TotalPressure); }
        }
        public string R_Forefoot
        {
            get { return _R_Forefoot.ToString(); }
            set { double.TryParse(value, out _R_Forefoot); }
        }
        public string R_Heel
        {
            get { return _R_Heel.ToString(); }
            set { double.TryParse(value, out _R_Heel); }
        }
        public string R_Arch
        {
            get { return _R_Arch.ToString(); }
            set { double.TryParse(value, out _R_Arch); }
        }
        public string R_Length
        {
            get { return _R_Length.ToString(); }
            set { double.TryParse(value, out _R_Length); }
        }
        public string R_Width
        {
            get { return _R_Width.ToString(); }
            set { double.TryParse(value, out _R_Width); }
        }
        public string R_Shoesize
        {
            get { return _R_Shoesize.ToString(); }
            set { double.TryParse(value, out _R_Shoesize); }
        }
        public string R_Lateraljoint
        {
            get { return _R_Lateraljoint; }
            set { _R_Lateraljoint = value; }
        }
        public string R_Medialjoint
        {
            get { return _R_Medialjoint.ToString(); }
            set { double.TryParse(value, out _R_Medialjoint); }
        }

        /// <summary>
        /// Written to the FootHeight column, whose name differs from the property's.
        /// </summary>
        public string Foot_Height
        {
            get { return _Foot_Height.ToString(); }
            set { double.TryParse(value, out _Foot_Height); }
        }
        public string Foot_Width
        {
            get { return _Foot_Width.ToString(); }
            set { double.TryParse(value, out _Foot_Width); }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null becomes an empty literal. Numbers pass through Utility.SqlNumber
        /// instead.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one more than the largest ScanID stored. For example, a maximum of 41 gives 42.
        /// It only reads the table and writes nothing.
        /// </summary>
        public long getMaxID()
        {
            // Stays 0 when the table holds no ScanID yet.
            Int64 ID = 0;
            Fentetec.connection cnn = new connection();
            string SQL = "Select Max(ScanID) AS MaxID From tblScans";
            DataTable dt = cnn.GetData(SQL);

            // MAX over an empty table yields NULL, and DBNull.ToString() gives an empty string, so
            // ID stays 0 and the method returns 1.
            if (dt.Rows[0][0].ToString() != "")
                ID = Convert.ToInt64(dt.Rows[0][0]);


            return ID + 1;
        }

        /// <summary>
        /// Gives every string field an empty string and every double 0, so the getters and SqlText
        /// have values before anything is loaded. The readers' object initializers run after this,
        /// so columns they skip keep these defaults.
        /// </summary>
        public clsScans()
        {
            this._CustomerNo = "";
            this._ClientID = "";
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
            this._instruction = "";
            this._Foot_Height = 0;
            this._Foot_Width = 0;

            this._Is_Diabetic = "";
            this._RecmModel = "";

            this._is_Uploaded = "";

            // The only field without a fixed default: each new object takes the clock time at
            // construction.
            this._ScanDate = DateTime.Now;
            this._ScanStatus = "";
            this._SalesManNo = "";
            // With _ID at 0, update_Data and delete_Data aim at id 0 until a real id is set.
            this._ID = 0;
        }

        /// <summary>
        /// Writes a new row from the current fields. The id column is not in the list and _ID on
        /// this object is left unchanged, while update_Data and delete_Data both key on _ID.
        /// Returns false when the row could not be written.
        /// </summary>
        public bool insert_Data()
        {
            connection con = new connection();
            // is_Uploaded is not written here. ScanDate is sent as year, abbreviated English month
            // name and day, so the time of day is dropped.
            string sql = "INSERT INTO tblScans(ScanID, ScanNo, n_DoctorID, L_TotalPressure, R_TotalPressure, L_Forefoot, R_Forefoot, L_Heel, R_Heel, L_Arch, R_Arch, L_ArchType, R_ArchType, L_Length, R_Length, L_Width, R_Width, L_Foottype, R_Foottype, L_Shoesize, R_Shoesize, L_Lateraljoint, R_Lateraljoint, L_Medialjoint, R_Medialjoint, FootHeight, FootWidth, Is_Diabetic, RecommendedModel, CustomerNo, ScanDate, ScanStatus, ClientID, c_SalesManNo, c_Instruction) " +
                         "Values(" + _ScanID + ", '" + SqlText(_ScanNo) + "', " + _DocID + "," + FootScanner.Utility.SqlNumber(_L_TotalPressure) + ", " + FootScanner.Utility.SqlNumber(_R_TotalPressure) +
                         ", " + FootScanner.Utility.SqlNumber(_L_Forefoot) + ", " + FootScanner.Utility.SqlNumber(_R_Forefoot) + ", " + FootScanner.Utility.SqlNumber(_L_Heel) + ", " + FootScanner.Utility.SqlNumber(_R_Heel) + ", " + FootScanner.Utility.SqlNumber(_L_Arch) + ", " + FootScanner.Utility.SqlNumber(_R_Arch) +
                         ", '" + SqlText(_L_ArchType) + "', '" + SqlText(_R_ArchType) + "', " + FootScanner.Utility.SqlNumber(_L_Length) + ", " + FootScanner.Utility.SqlNumber(_R_Length) + ", " + FootScanner.Utility.SqlNumber(_L_Width) + ", " + FootScanner.Utility.SqlNumber(_R_Width) + ", '" + SqlText(_L_Foottype) +
                         "', '" + SqlText(_R_Foottype) + "', " + FootScanner.Utility.SqlNumber(_L_Shoesize) + ", " + FootScanner.Utility.SqlNumber(_R_Shoesize) + ", '" + SqlText(_L_Lateraljoint) + "', '" + SqlText(_R_Lateraljoint) + "', " + FootScanner.Utility.SqlNumber(_L_Medialjoint) + ", " + FootScanner.Utility.SqlNumber(_R_Medialjoint) + ", " +
                          FootScanner.Utility.SqlNumber(_Foot_Height) + ", " + FootScanner.Utility.SqlNumber(_Foot_Width) + ", '" + SqlText(_Is_Diabetic) + "', '" + SqlText(_RecmModel) + "', '" + SqlText(_CustomerNo) + "', '" + _ScanDate.ToString("yyyy-MMM-dd", CultureInfo.InvariantCulture) + "', '" + SqlText(_ScanStatus) + "', '" + SqlText(_ClientID) + "','" + SqlText(_SalesManNo) + "','"+ SqlText(_instruction) + "')";
            return con.Execute(sql);
        }

        /// <summary>
        /// Rewrites every column that insert_Data writes, ScanID included, on the row whose id
        /// equals _ID. is_Uploaded is left as it is stored.
        /// </summary>
        public void update_Data()
        {
            connection con = new connection();
            // The date goes out in the same invariant yyyy-MMM-dd form as in insert_Data, so a
            // March scan gives a month part of Mar. Text values go through SqlText, so a null
            // property is written as an empty string.
            string sql = "UPDATE tblScans SET ScanID=" + _ScanID + ", ScanNo='" + SqlText(_ScanNo) + "', n_DoctorID=" + _DocID +
                ", L_TotalPressure=" + FootScanner.Utility.SqlNumber(_L_TotalPressure) + ", R_TotalPressure= " + FootScanner.Utility.SqlNumber(_R_TotalPressure) +
                ", L_Forefoot=" + FootScanner.Utility.SqlNumber(_L_Forefoot) + ", R_Forefoot=" + FootScanner.Utility.SqlNumber(_R_Forefoot) + ", L_Heel=" + FootScanner.Utility.SqlNumber(_L_Heel) + ", R_Heel=" + FootScanner.Utility.SqlNumber(_R_Heel) +
                ", L_Arch=" + FootScanner.Utility.SqlNumber(_L_Arch) + ", R_Arch=" + FootScanner.Utility.SqlNumber(_R_Arch) + ", L_ArchType='" + SqlText(_L_ArchType) + "', R_ArchType='" + SqlText(_R_ArchType) +
                "', L_Length=" + FootScanner.Utility.SqlNumber(_L_Length) + ", R_Length=" + FootScanner.Utility.SqlNumber(_R_Length) + ", L_Width=" + FootScanner.Utility.SqlNumber(_L_Width) + ", R_Width=" + FootScanner.Utility.SqlNumber(_R_Width) +
                ", L_Foottype='" + SqlText(_L_Foottype) + "', R_Foottype='" + SqlText(_R_Foottype) + "', L_Shoesize=" + FootScanner.Utility.SqlNumber(_L_Shoesize) + ", R_Shoesize=" + FootScanner.Utility.SqlNumber(_R_Shoesize) +
                ", L_Lateraljoint='" + SqlText(_L_Lateraljoint) + "', R_Lateraljoint='" + SqlText(_R_Lateraljoint) + "', L_Medialjoint=" + FootScanner.Utility.SqlNumber(_L_Medialjoint) + ", R_Medialjoint=" + FootScanner.Utility.SqlNumber(_R_Medialjoint) +
                ", FootHeight=" + FootScanner.Utility.SqlNumber(_Foot_Height) + ", FootWidth=" + FootScanner.Utility.SqlNumber(_Foot_Width) +
                ", Is_Diabetic='" + SqlText(_Is_Diabetic) + "', RecommendedModel='" + SqlText(_RecmModel) + "', CustomerNo='" + SqlText(_CustomerNo) + "', ScanDate='" + _ScanDate.ToString("yyyy-MMM-dd", CultureInfo.InvariantCulture) + "', ScanStatus='" + SqlText(_ScanStatus) + "', ClientID ='" + SqlText(_ClientID) + "',c_SalesManNo='" + SqlText(_SalesManNo) + "', c_Instruction = '"+ SqlText(_instruction) +"' where id=" + _ID;
            // The result of Execute is discarded, so the caller gets no success flag.
            con.Execute(sql);
        }

        /// <summary>
        /// Removes the row whose id equals _ID; ScanID plays no part in choosing it.
        /// </summary>
        public void delete_Data()
        {
            connection con = new connection();
            string sql = "DELETE FROM tblScans where id=" + _ID;
            con.Execute(sql);
        }

        /// <summary>
        /// Returns the rows for one client in id order. A failed query or read reaches the caller,
        /// so a failure is never taken for a client with no scans.
        /// </summary>
        public static List<clsScans> GetClientScans(string clientID)
        {
           // Starts empty and is replaced by the query result, so a client with no rows yields an
           // empty list.
           List< clsScans> List = new List<clsScans>();
            try
            {
                connection con = new connection();
                // The client id is matched exactly after quote doubling, so A'1 is sent as 'A''1'.
                // Ordering by ID returns the rows in row-id order.
                string sql = "Select * from tblScans where ClientID='" + SqlText(clientID) + "' order By ID";
                DataTable dt = con.GetData(sql);
                // is_Uploaded is not read here, so it keeps the constructor's empty string. A NULL
                // in a string column comes back as null and overrides the constructor's empty
                // string.
                List = (from c in dt.AsEnumerable()
                                       select new clsScans()
                                       {
                                           // Field<T> needs the exact stored type. Measurements
                                           // are read as float and widened to double, so a stored
                                           // 0.1 comes back as 0.100000001490116. A NULL in a
                                           // non-nullable field such as n_DoctorID, ScanID or id
                                           // throws to the caller.
                                           _DocID = c.Field<Int64>("n_DoctorID"),
                                           _SalesManNo = c.Field<string>("c_SalesManNo"),
                                           _ClientID = c.Field<string>("ClientID"),
                                           _ScanID = c.Field<Int64>("ScanID"),
                                           _ScanNo = c.Field<string>("ScanNo"),
                                           _instruction = c.Field<string>("c_Instruction"),
                                           _L_TotalPressure = c.Field<float>("L_TotalPressure"),
                                           _R_TotalPressure = c.Field<float>("R_TotalPressure"),
                                           _L_Forefoot = c.Field<float>("L_Forefoot"),
                                           _R_Forefoot = c.Field<float>("R_Forefoot"),
                                           _L_Heel = c.Field<float>("L_Heel"),
                                           _R_Heel = c.Field<float>("R_Heel"),
                                           _L_Arch = c.Field<float>("L_Arch"),
                                           _R_Arch = c.Field<float>("R_Arch"),
                                           _L_ArchType = c.Field<string>("L_ArchType"),
                                           _R_ArchType = c.Field<string>("R_ArchType"),

                                           _L_Length = c.Field<float>("L_Length"),
                                           _R_Length = c.Field<float>("R_Length"),
                                           _L_Width = c.Field<float>("L_Width"),
                                           _R_Width = c.Field<float>("R_Width"),
                                           _L_Foottype = c.Field<string>("L_Foottype"),
                                           _R_Foottype = c.Field<string>("R_Foottype"),

                                           _L_Shoesize = c.Field<float>("L_Shoesize"),
                                           _R_Shoesize = c.Field<float>("R_Shoesize"),
                                           _L_Lateraljoint = c.Field<string>("L_Lateraljoint"),
                                           _R_Lateraljoint = c.Field<string>("R_Lateraljoint"),
                                           _L_Medialjoint = c.Field<float>("L_Medialjoint"),
                                           _R_Medialjoint = c.Field<float>("R_Medialjoint"),
                                           _Foot_Height = c.Field<float>("FootHeight"),
                                           _Foot_Width = c.Field<float>("FootWidth"),

                                           _Is_Diabetic = c.Field<string>("Is_Diabetic"),
                                           _RecmModel = c.Field<string>("RecommendedModel"),

                                           _ScanDate = c.Field<DateTime>("ScanDate"),
                                           _ScanStatus = c.Field<string>("ScanStatus"),
                                           _ID = c.Field<Int64>("id")
                                       }).ToList();
                
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the method returns nothing on
                // failure.
                throw;
                
            }

            return List;
        }
        /// <summary>
        /// Although this is a property, each read opens a connection, runs the full query again and
        /// builds a new list.
        /// </summary>
        public static List<clsScans> GetList
        {
            get
            {
                connection con = new connection();
                // No filter is applied, so the list covers the whole table in id order.
                string sql = "Select * from tblScans order By ID";
                // As in GetClientScans, any read or cast exception reaches the caller. Measurements
                // are read as float, as GetClientScans reads them, and is_Uploaded is filled as well.
                List<clsScans> List = (from c in con.GetData(sql).AsEnumerable()
                                       select new clsScans()
                                       {
                                           // c_Instruction is not read here, so _instruction keeps
                                           // the constructor's empty string in every object from
                                           // this list.
                                           _DocID = c.Field<Int64>("n_DoctorID"),
                                           _SalesManNo = c.Field<string>("c_SalesManNo"),
                                           _ClientID = c.Field<string>("ClientID"),
                                           _ScanID = c.Field<Int64>("ScanID"),
                                           _ScanNo = c.Field<string>("ScanNo"),

                                           _L_TotalPressure = c.Field<float>("L_TotalPressure"),
                                           _R_TotalPressure = c.Field<float>("R_TotalPressure"),
                                           _L_Forefoot = c.Field<float>("L_Forefoot"),
                                           _R_Forefoot = c.Field<float>("R_Forefoot"),
                                           _L_Heel = c.Field<float>("L_Heel"),
                                           _R_Heel = c.Field<float>("R_Heel"),
                                           _L_Arch = c.Field<float>("L_Arch"),
                                           _R_Arch = c.Field<float>("R_Arch"),
                                           _L_ArchType = c.Field<string>("L_ArchType"),
                                           _R_ArchType = c.Field<string>("R_ArchType"),

                                           _L_Length = c.Field<float>("L_Length"),
                                           _R_Length = c.Field<float>("R_Length"),
                                           _L_Width = c.Field<float>("L_Width"),
                                           _R_Width = c.Field<float>("R_Width"),
                                           _L_Foottype = c.Field<string>("L_Foottype"),
                                           _R_Foottype = c.Field<string>("R_Foottype"),

                                           _L_Shoesize = c.Field<float>("L_Shoesize"),
                                           _R_Shoesize = c.Field<float>("R_Shoesize"),
                                           _L_Lateraljoint = c.Field<string>("L_Lateraljoint"),
                                           _R_Lateraljoint = c.Field<string>("R_Lateraljoint"),
                                           _L_Medialjoint = c.Field<float>("L_Medialjoint"),
                                           _R_Medialjoint = c.Field<float>("R_Medialjoint"),
                                           _Foot_Height = c.Field<float>("FootHeight"),
                                           _Foot_Width = c.Field<float>("FootWidth"),

                                           _Is_Diabetic = c.Field<string>("Is_Diabetic"),
                                           _RecmModel = c.Field<string>("RecommendedModel"),
                                           _is_Uploaded = c.Field<string>("is_Uploaded"),
                                           _ScanDate = c.Field<DateTime>("ScanDate"),
                                           _ScanStatus = c.Field<string>("ScanStatus"),
                                           _ID = c.Field<Int64>("id")
                                       }).ToList();

                return List;
            }
        }
    }
}
