/*
 * Maps rows of tblCountry, tblState and tblCity to plain objects and writes them back. Each class
 * holds one row in private fields behind public properties. Its insert, update and delete methods
 * build an SQL statement from those fields, passing every string through SqlText.Escape, and hand
 * the statement to a new Fentetec.connection's Execute. The static GetList property runs a select
 * ordered by ID through GetData and copies each returned row into a new object. Nothing is kept
 * between calls, so an object needs its ID set before update_Data or delete_Data reaches the
 * intended row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Fentetec;
namespace CyveLix
{
    /// <summary>
    /// Prepares text for placement between the single quotes of the SQL literals built below.
    /// </summary>
    internal static class SqlText
    {
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil and the quote stays part of the
        /// value. Null passes through as null, and string concatenation then turns it into an empty
        /// literal '' rather than SQL NULL.
        /// </summary>
        public static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }


    /// <summary>
    /// One tblCity row, holding both numeric IDs and text codes for its state and country; nothing
    /// here checks that the IDs and codes agree.
    /// </summary>
    public class clsCity
    {
        #region[Comman]
        private long _ID;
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

        private long _StateID;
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

        private long _CountryID;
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

        private string _CityName;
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

        private string _StateCode;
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

        private string _CountryCode;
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

        #endregion [Comman]

        #region[Command]
        public void insert_Data()
        {
            // A fresh connection object is made on every call, so these methods share no
            // connection state.
            Fentetec.connection mcon = new Fentetec.connection();
            // The id column is left out so the database supplies it. Numeric fields go in
            // unquoted, and text fields go in quoted and escaped.
            string query = "INSERT INTO tblCity(CityName, CountryCode, CountryID, StateCode, StateID) Values('" + SqlText.Escape(_CityName) + "', '" + SqlText.Escape(_CountryCode) + "', " + _CountryID + ", '" + SqlText.Escape(_StateCode) + "', " + _StateID + ")";
            mcon.Execute(query);
        }

        public void update_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            // Overwrites every column of the row whose id equals _ID. A new object's _ID defaults
            // to 0, so without setting ID this only touches a row whose id is 0.
            string query = "UPDATE tblCity SET CityName = '" + SqlText.Escape(_CityName) + "', CountryCode = '" + SqlText.Escape(_CountryCode) + "', CountryID = " + _CountryID +
                ", StateCode = '" + SqlText.Escape(_StateCode) + "', StateID = " + _StateID + " where id = " + _ID;
            // The method returns nothing, so callers get no row count or new id back from Execute.
            mcon.Execute(query);
        }

        public void delete_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            // Only _ID decides which row is removed; the other fields are ignored.
            string query = "DELETE FROM tblCity where id=" + _ID;
            mcon.Execute(query);
        }

        public static List<clsCity> GetList
        {
            get
            {
                Fentetec.connection mcon = new Fentetec.connection();
                string query = "Select * from tblCity order By ID";
                
                // Field<long> throws if a CountryID, StateID or id cell is DBNull or not stored as
                // a 64-bit integer. Field<string> yields null for DBNull. The list keeps the
                // query's ID order.
                List<clsCity> GetListdata = mcon.GetData(query).AsEnumerable().Select(dr => new clsCity
                {
                    _CityName = dr.Field<string>("CityName"),
                    _CountryCode = dr.Field<string>("CountryCode"),
                    _CountryID = dr.Field<long>("CountryID"),
                    _StateCode = dr.Field<string>("StateCode"),
                    _StateID = dr.Field<long>("StateID"),
                    _ID = dr.Field<long>("id"),
                }).ToList();
                return GetListdata;
            }
        }
        #endregion [Command]
    }



    /// <summary>
    /// One tblState row, following the same pattern as clsCity but without the state link.
    /// </summary>
    public class clsState
    {
        #region[Comman]
        private long _ID;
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

        private long _CountryID;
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

        private string _StateName;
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

        private string _StateCode;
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

        private string _CountryCode;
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

        #endregion [Comman]

        #region[Command]
        public void insert_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            // As in clsCity, the id column is left to the database, and only the text fields are
            // quoted and escaped.
            string query = "INSERT INTO tblState(StateName, CountryCode, CountryID, StateCode) Values('" + SqlText.Escape(_StateName) + "', '" + SqlText.Escape(_CountryCode) + "', " + _CountryID + ", '" + SqlText.Escape(_StateCode) + "')";

            mcon.Execute(query);
        }

        public void update_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            string query = "UPDATE tblState SET StateName = '" + SqlText.Escape(_StateName) + "', CountryCode = '" + SqlText.Escape(_CountryCode) + "', CountryID = " + _CountryID +
                ", StateCode = '" + SqlText.Escape(_StateCode) + "' where id = " + _ID;
            mcon.Execute(query);
        }

        public void delete_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            string query = "DELETE FROM tblState where id=" + _ID;
            mcon.Execute(query);
        }

        public static List<clsState> GetList
        {
            get
            {
                Fentetec.connection mcon = new Fentetec.connection();
                string query = "Select * from tblState order By ID";

                // A result table with no rows yields an empty list, since Select over zero rows
                // produces nothing.
                List<clsState> GetListdata = mcon.GetData(query).AsEnumerable().Select(dr => new clsState
                {
                    _StateName = dr.Field<string>("StateName"),
                    _CountryCode = dr.Field<string>("CountryCode"),
                    _CountryID = dr.Field<long>("CountryID"),
                    _StateCode = dr.Field<string>("StateCode"),
                    _ID = dr.Field<long>("id"),
                }).ToList();
                return GetListdata;
            }
        }
        #endregion [Command]
    }


    

    /// <summary>
    /// One tblCountry row, holding only a name and a code besides its ID.
    /// </summary>
    public class clsCountry
    {
        #region[Comman]

        private long _ID;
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

        private string _CountryName;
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

        private string _CountryCode;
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

        #endregion [Comman]

        #region[Command]
        public void insert_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            string query = "INSERT INTO tblCountry(CountryName, CountryCode) Values('" + SqlText.Escape(_CountryName) + "', '" + SqlText.Escape(_CountryCode) + "')";

            mcon.Execute(query);
        }

        public void update_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            // Both text values are escaped, so an apostrophe in a name stays inside its literal.
            string query = "UPDATE tblCountry SET CountryName = '" + SqlText.Escape(_CountryName) + "', CountryCode = '" + SqlText.Escape(_CountryCode) + "' where id = " + _ID;
            mcon.Execute(query);
        }

        public void delete_Data()
        {
            Fentetec.connection mcon = new Fentetec.connection();
            string query = "DELETE FROM tblCountry where id=" + _ID;
            mcon.Execute(query);
        }

        public static List<clsCountry> GetList
        {
            get
            {
                Fentetec.connection mcon = new Fentetec.connection();
                string query = "Select * from tblCountry order By ID";

                // Only CountryName, CountryCode and id are read; any other columns returned by
                // select * are ignored.
                List<clsCountry> GetListdata = mcon.GetData(query).AsEnumerable().Select(dr => new clsCountry
                {
                    _CountryName = dr.Field<string>("CountryName"),
                    _CountryCode = dr.Field<string>("CountryCode"),
                    _ID = dr.Field<long>("id"),
                }).ToList();
                return GetListdata;
            }
        }
        #endregion [Command]
    }
}
