/*
 * Holds state and country records from tblState and tblCountry and moves them to and from the
 * database in one shared pattern. Each object carries one row's columns. insert_Data, update_Data
 * and delete_Data build SQL text from the fields and pass it to a new Connection, and the static
 * GetList property loads the whole table ordered by ID. Strings are escaped by each class's own
 * EscapeSql before they go between quotes, while IDs are concatenated directly. Update and delete
 * find the row by ID, which GetList fills in from the id column.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace FootScanner
{
    public class clsState
    {
        #region "Variable"

        private long _ID, _CountryID;
        private string _StateName, _StateCode, _CountryCode;

        #endregion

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

        public long CountryID
        {
            get
            {
                return _CountryID;
            }
            set
            {
                _CountryID = value;
            }
        }
        public string StateName
        {
            get
            {
                return _StateName;
            }
            set
            {
                _StateName = value;
            }
        }
        public string StateCode
        {
            get
            {
                return _StateCode;
            }
            set
            {
                _StateCode = value;
            }
        }
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                _CountryCode = value;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value such as St. John's is written as St. John''s; a null
        /// comes out as an empty literal '' once concatenated.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// ID is not written, and the object's ID is not changed by the insert.
        /// </summary>
        public void insert_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "INSERT INTO tblState(StateName, CountryCode, CountryID, StateCode) ";
            strSQL = strSQL + "Values('" + EscapeSql(this._StateName) + "', '" + EscapeSql(this._CountryCode) + "', " + this._CountryID + ", '" + EscapeSql(this._StateCode) + "')";
            con.Execute(strSQL);
        }

        /// <summary>
        /// Rewrites all four data columns of the row whose id equals ID. If ID is left at its
        /// default of 0, the statement matches only a row whose id is 0.
        /// </summary>
        public void update_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "UPDATE tblState SET StateName = '" + EscapeSql(this._StateName) + "', CountryCode = '" + EscapeSql(this._CountryCode) + "', CountryID = " + this._CountryID + ", StateCode = '" + EscapeSql(this._StateCode) + "' where id = " + this._ID;
            con.Execute(strSQL);
        }

        public void delete_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "DELETE FROM tblState where id=" + this._ID;
            con.Execute(strSQL);
        }

        public static List<clsState> GetList

        {

            get

            {

                var con = new Connection();

                var strSQL = "Select * from tblState order By ID";

                var dt = con.GetData(strSQL);

                // CountryID is read as a string and converted with Convert.ToInt64, unlike
                // clsCity's Field<long>. A null cell therefore gives 0, while text that isn't a
                // whole number throws FormatException. The id column is read with Field<long> and
                // throws on a null cell.
                var list = (from p in dt.AsEnumerable()

                            select new clsState

                            {

                                _StateName = p.Field<string>("StateName"),

                                _CountryCode = p.Field<string>("CountryCode"),

                                _CountryID = Convert.ToInt64(p.Field<string>("CountryID")),

                                _StateCode = p.Field<string>("StateCode"),

                                _ID = p.Field<long>("id")

                            }).ToList();

                return list;

            }

        }
    }

    public class clsCountry
    {
        #region "Variable"

        private long _ID;
        private string _CountryName, _CountryCode;

        #endregion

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
        public string CountryName
        {
            get
            {
                return _CountryName;
            }
            set
            {
                _CountryName = value;
            }
        }
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                _CountryCode = value;
            }
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// As in clsState, ID is left out of the statement and keeps its old value on this object
        /// afterwards.
        /// </summary>
        public void insert_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "INSERT INTO tblCountry(CountryName, CountryCode) ";
            strSQL = strSQL + "Values('" + EscapeSql(this._CountryName) + "', '" + EscapeSql(this._CountryCode) + "')";
            con.Execute(strSQL);
        }

        public void update_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "UPDATE tblCountry SET CountryName = '" + EscapeSql(this._CountryName) + "', CountryCode = '" + EscapeSql(this._CountryCode) + "' where id = " + this._ID;
            con.Execute(strSQL);
        }

        /// <summary>
        /// Sends a single DELETE for the row whose id equals ID. With ID still at 0, it matches
        /// only a row whose id is 0.
        /// </summary>
        public void delete_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "DELETE FROM tblCountry where id=" + this._ID;
            con.Execute(strSQL);
        }

        /// <summary>
        /// A new query runs on every access, so two reads give separate lists, and the second
        /// reflects any writes made in between.
        /// </summary>
        public static List<clsCountry> GetList

        {

            get

            {

                var con = new Connection();

                var strSQL = "Select * from tblCountry order By ID";

                var dt = con.GetData(strSQL);

                var list = (from p in dt.AsEnumerable()

                            select new clsCountry

                            {

                                _CountryName = p.Field<string>("CountryName"),

                                _CountryCode = p.Field<string>("CountryCode"),

                                _ID = p.Field<long>("id")

                            }).ToList();

                return list;

            }

        }
    }
}
