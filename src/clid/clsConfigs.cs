/*
 * clsConfigs exposes tblConfigs rows read-only: its fields are set only inside GetList, which
 * queries the table through Connection on every read and maps three columns per row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace clid
{
    /// <summary>
    /// One row of tblConfigs: this installation's client ID, camera ID and installed count.
    /// </summary>
    public class clsConfigs
    {
        #region "Variable"

        private string _clientID, _cam_Password;
        /// <summary>
        /// InstalledCount must come back as a bigint column, since Field&lt;long&gt; throws on any
        /// other column type or on null.
        /// </summary>
        private long _InstalledCount;

        #endregion

        public string clientID
        {
            get
            {
                return _clientID;
            }
        }
        public string cam_Password
        {
            get
            {
                return _cam_Password;
            }
        }
        public long InstalledCount
        {
            get
            {
                return _InstalledCount;
            }
        }

        /// <summary>
        /// Loads every config row on each read, ordered by id.
        /// </summary>
        public static List<clsConfigs> GetList
        {
            // Each read runs a new query, so reading GetList twice costs two round trips and
            // yields two separate lists.
            get
            {
                var con = new Connection();
                var strSQL = "Select * from tblConfigs order By ID";
                var dt = con.GetData(strSQL);
                var list = (from p in dt.AsEnumerable()
                            select new clsConfigs
                            {
                                // A null clientID or cam_Password arrives as null, not as an empty
                                // string.
                                _clientID = p.Field<string>("clientID"),
                                _cam_Password = p.Field<string>("cam_Password"),
                                _InstalledCount = p.Field<long>("InstalledCount")
                            }).ToList();
                return list;
            }
        }
    }
}
