/*
 * clsCustomer holds one customer's fields, and each of its methods opens its own Connection.
 * getMaxID works out the next CustomerID as the table's largest plus one. insert_Data writes the
 * current field values as a new tblCustomer row. GetList reads every row back into new instances.
 * The only state shared between these calls is the instance fields, and insert_Data stores
 * whatever CustomerID is set without checking it against getMaxID or existing rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace FootScanner
{
    /// <summary>
    /// One row of tblCustomer: the customer a scan belongs to, joined on CustomerID.
    /// </summary>
    public class clsCustomer
    {
        #region "Variable"

        /// <summary>
        /// _ID mirrors the table's own id column; it is filled only by GetList and is neither
        /// exposed nor written by insert_Data.
        /// </summary>
        private long _ID, _CustomerID;
        private string _CustName, _CustLastName, _CustMobile, _CustCity, _CustEmail;

        #endregion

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
        public string CustName
        {
            get
            {
                return _CustName;
            }
            set
            {
                _CustName = value;
            }
        }
        public string CustLastName
        {
            get
            {
                return _CustLastName;
            }
            set
            {
                _CustLastName = value;
            }
        }
        public string CustMobile
        {
            get
            {
                return _CustMobile;
            }
            set
            {
                _CustMobile = value;
            }
        }
        public string CustCity
        {
            get
            {
                return _CustCity;
            }
            set
            {
                _CustCity = value;
            }
        }
        public string CustEmail
        {
            get
            {
                return _CustEmail;
            }
            set
            {
                _CustEmail = value;
            }
        }

        /// <summary>
        /// Returns one more than the largest CustomerID in the table, or 1 when the table is empty.
        /// </summary>
        public long getMaxID()
        {
            long id = 0;
            Connection con = new Connection();
            DataTable dt = con.GetData("Select Max(CustomerID) AS MaxID From tblCustomer");
            // Max over an empty table still returns one row holding DBNull, whose ToString is
            // empty, so id stays 0 and the result is 1; with CustomerIDs 3 and 7 present the
            // result is 8.
            if (dt.Rows[0][0].ToString() != "")
                id = Convert.ToInt64(dt.Rows[0][0]);
            return id + 1;
        }

        /// <summary>
        /// Failures are logged to conn.txt, as Connection.Execute does.
        /// </summary>
        public void insert_Data()
        {
            Connection con = new Connection();
            SqlCeConnection cn = con.openconnection();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO tblCustomer(CustomerID, CustName, CustLastName, CustMobile, CustCity, CustEmail) Values(@CustomerID, @CustName, @CustLastName, @CustMobile, @CustCity, @CustEmail)", cn);
                cmd.Parameters.AddWithValue("@CustomerID", this._CustomerID);
                cmd.Parameters.AddWithValue("@CustName", this._CustName);
                cmd.Parameters.AddWithValue("@CustLastName", this._CustLastName);
                cmd.Parameters.AddWithValue("@CustMobile", this._CustMobile);
                cmd.Parameters.AddWithValue("@CustCity", this._CustCity);
                cmd.Parameters.AddWithValue("@CustEmail", this._CustEmail);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only the message is logged and the method returns normally, so a caller cannot
                // tell that the row was not inserted.
                con.writelogs(ex.Message);
            }
            // The connection is closed after a successful insert and after a logged failure.
            cn.Close();
        }

        /// <summary>
        /// Loads every customer on each read, ordered by id.
        /// </summary>
        public static List<clsCustomer> GetList
        {
            get
            {
                var con = new Connection();
                var strSQL = "Select * from tblCustomer order By ID";
                var dt = con.GetData(strSQL);
                // Field<long> throws if CustomerID or id is null or comes back as anything but
                // Int64, while Field<string> gives null for a null text column; the lowercase "id"
                // still finds the ID column because DataTable column lookup falls back to a
                // case-insensitive match.
                var list = (from p in dt.AsEnumerable()
                            select new clsCustomer
                            {
                                _CustomerID = p.Field<long>("CustomerID"),
                                _CustName = p.Field<string>("CustName"),
                                _CustLastName = p.Field<string>("CustLastName"),
                                _CustMobile = p.Field<string>("CustMobile"),
                                _CustCity = p.Field<string>("CustCity"),
                                _CustEmail = p.Field<string>("CustEmail"),
                                _ID = p.Field<long>("id")
                            }).ToList();
                return list;
            }
        }
    }
}
