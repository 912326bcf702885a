/*
 * Maps rows of tblCity to clsCity objects and writes them back. Each instance holds one city's
 * columns. insert_Data, update_Data and delete_Data build SQL text from those fields and hand it
 * to a new Connection, while the static GetList reads the whole table into a new list. Text values
 * go through EscapeSql before they are placed between quotes; the numeric IDs are concatenated as
 * they are. Update and delete find the row by ID, so the object must carry the row's id, as
 * GetList sets it, before those calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace FootScanner
{
    public class clsCity
    {
        #region "Variable"

        private long _ID,_StateID,_CountryID;
        private string _CityName, _StateCode, _CountryCode;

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
        public long StateID
        {
            get
            {
                return _StateID;
            }
            set
            {
                _StateID = value;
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
        public string CityName
        {
            get
            {
                return _CityName;
            }
            set
            {
                _CityName = value;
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
        /// Doubles each single quote so the text stays inside its quoted literal: St. John's
        /// becomes St. John''s. A null returns null, which string concatenation turns into nothing,
        /// so the column receives an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// ID is not part of the statement, and the insert leaves this object's ID unchanged. A
        /// later update_Data or delete_Data on the same object therefore still uses whatever ID it
        /// held before.
        /// </summary>
        public void insert_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "INSERT INTO tblCity(CityName, CountryCode, CountryID, StateCode, StateID) ";
            strSQL = strSQL + "Values('" + EscapeSql(this._CityName) + "', '" + EscapeSql(this._CountryCode) + "', " + this._CountryID + ", '" + EscapeSql(this._StateCode) + "', " + this._StateID + ")";
            con.Execute(strSQL);
        }

        public void update_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "UPDATE tblCity SET CityName = '" + EscapeSql(this._CityName) + "', CountryCode = '" + EscapeSql(this._CountryCode) + "', CountryID = " + this._CountryID + ", StateCode = '" + EscapeSql(this._StateCode) + "', StateID = " + this._StateID + " where id = " + this._ID;
            con.Execute(strSQL);
        }

        public void delete_Data()
        {
            Connection con = new Connection();
            string strSQL = "";
            strSQL = "DELETE FROM tblCity where id=" + this._ID;
            con.Execute(strSQL);
        }

        /// <summary>
        /// Runs the query on every access and returns a new list ordered by ID. Field&lt;long&gt;
        /// throws on a DBNull cell, so each row needs CountryID, StateID and id set.
        /// </summary>
        public static List<clsCity> GetList

        {

            get

            {

                var con = new Connection();

                var strSQL = "Select * from tblCity order By ID";

                var dt = con.GetData(strSQL);

                var list = (from p in dt.AsEnumerable()

                            select new clsCity

                            {

                                _CityName = p.Field<string>("CityName"),

                                _CountryCode = p.Field<string>("CountryCode"),

                                _CountryID = p.Field<long>("CountryID"),

                                _StateCode = p.Field<string>("StateCode"),

                                _StateID = p.Field<long>("StateID"),

                                _ID = p.Field<long>("id")

                            }).ToList();

                return list;

            }

        }
    }
}
