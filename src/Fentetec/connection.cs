/*
 * Manages one SqlConnection per instance and logs its activity to conn.txt in the application
 * folder. The constructor opens the connection at once, and each query method calls open, which
 * reuses an open connection, then runs its command and closes the connection again. The connection
 * string comes from decrypting techconnect.tch and splitting it on '#'. A static counter shared by
 * all instances goes up on each real open and down on each real close.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
namespace Fentetec   
{   
    public class connection    
    {
        private SqlConnection con;
        public string ConString => con.ConnectionString;
        /// <summary>
        /// Shared by every instance, so the logged count covers connections opened by any instance
        /// and not yet closed.
        /// </summary>
        private static int count= 0;
        private string mname = "";
        private string dtname = "";
        /// <summary>
        /// A failed open here is only logged; the object is still created with a closed connection.
        /// </summary>
        public connection()
        {
            open();
        }
       public SqlConnection GetCon()
        {
            return con;
        }
        /// <summary>
        /// Attached once when the connection is created, so every transition is logged, for example
        /// Closed to Open and then back.
        /// </summary>
        private void connection_stateManagement(object sender, StateChangeEventArgs e)
        {
            writelogs("CurrentState :" + e.CurrentState+" \tOriginalState  :"+e.OriginalState);
        }

        /// <summary>
        /// Returns false after logging any error. The decrypted text needs at least four
        /// '#'-separated fields, or indexing throws and is caught; "a#b#c#d" gives
        /// "Server=a;Database=b;User Id=c;Password=d;".
        /// </summary>
        private bool open()
        {      
            try
            {
                if (con == null)
                {
                    con = new SqlConnection();
                    con.StateChange += connection_stateManagement;
                }
                // Returning here skips the counter, so repeated open calls on a live connection do
                // not inflate it.
                if (con.State == ConnectionState.Open) return true;
                var arr = FootScanner.Utility.Decrypt(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/techconnect.tch")).Split('#');
              
                con.ConnectionString = "Server=" + arr[0] + ";Database=" + arr[1] + ";User Id=" + arr[2] + ";Password=" + arr[3] + ";";    
                con.Open();
                count++;
                // The logged time is UTC shifted forward by 5 hours 25 minutes.
                writelogs("Currently Active Connection : " + count + " at " + DateTime.UtcNow.AddHours(5).AddMinutes(25) + " On Method : " + dtname + " " + mname);
            }
            catch (Exception ex)
            {
               writelogs("Error Occured : " + ex.Message);
                return false;
            }
             return true;         
        }       
        /// <summary>
        /// Calling this on an already closed connection returns true without changing the counter,
        /// so repeated closes do not push it negative.
        /// </summary>
        public bool close()
        {
            try
            {
                if (con.State == ConnectionState.Closed) return true;
                con.Close();
                count--;
                string st = "Currently Active Connection : " + count.ToString() + " at " + DateTime.UtcNow.AddHours(5).AddMinutes(25).ToString("dd-MMM-yyyy hh:mm:ss") + " On Method : " + dtname + " " + mname;
                      writelogs(st);
            }
           catch (Exception ex)
            {
                writelogs("Error Occured : " + ex.Message);
                return false;
            }
            return true;          
        }
        public DataTable getDatatable(string sql)
        {
            // The return value of open is ignored here. If opening failed, the command below
            // throws on a closed connection, and that exception reaches the caller. Either way
            // the connection is closed again.
            open();
            DataTable dt = new DataTable();            
            try
            {
                SqlDataReader reader = new SqlCommand(sql, con).ExecuteReader();
                dt.Load(reader);
                writelogs("Executed Query :  " + sql);
            }
            finally
            {
                close();
            }
            return dt;
        }
        /// <summary>
        /// Null parameter values are sent as DBNull. The loop also builds one "name : value" line
        /// per parameter for the log. An exception from the query reaches the caller.
        /// </summary>
        public DataTable GetData(string sql,params TechParameter[] par)
        {
            open();        
            DataTable dt = new DataTable();
            SqlCommand sqlCommand = new SqlCommand(sql, con);
            string sst = "";
            for (int i = 0; i < par.Length; i++)
            {
                if (sst != "") sst += "\n";
                sqlCommand.Parameters.AddWithValue(par[i].ParameterName, (object)par[i].Value ?? DBNull.Value);
                sst += par[i].ParameterName + " : " + par[i].Value;
            }
            try
            {
                SqlDataReader reader = sqlCommand.ExecuteReader();
                dt.Load(reader);
            }
            finally
            {
                // Close runs after the reader has loaded, or when the query throws.
                close();
            }
            // Written only on success, because a failing query has already left the method through
            // the finally block.
            writelogs("Executed Query :  " + sql + "\nUsed Parameters : " + sst);
            return dt;
        }
        /// <summary>
        /// True when the query returns at least one row. It passes no parameters, and GetData's
        /// errors reach the caller.
        /// </summary>
        public bool isExists(string sql)
        {
            return GetData(sql).Rows.Count > 0;
        }
       /// <summary>
       /// Unlike the reading methods, this turns any failure into false and closes the connection
       /// on both paths.
       /// </summary>
       public bool Execute(string sql)
        {
            try
            {
                open();
                SqlCommand cmd = con.CreateCommand();
                cmd.Connection = con;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                GC.Collect();
                writelogs("Executed Query :  " + sql);
                close();
                return true;
            }
            catch (Exception ex)
            {
                writelogs(ex.Message + " -- : -- " + ex.InnerException);
                close();
                return false;
            }
        }

        public bool Execute(string query,params TechParameter[] par)
        {
            try
            {
                open();
                // Logs the state before running, so a failed open shows up as Closed just ahead of
                // the error entry.
                writelogs(con.State.ToString());
                SqlCommand cmd = new SqlCommand(query,con);
                string sst = "";
                for (int i = 0; i < par.Length; i++)
                {
                    if (sst != "") sst += "\n";
                    cmd.Parameters.AddWithValue(par[i].ParameterName, (object)par[i].Value ?? DBNull.Value);
                    sst += par[i].ParameterName + " : " + par[i].Value;
                }
                cmd.ExecuteNonQuery();
                GC.Collect();
                writelogs("Executed Query :  " + query + "\nUsed Parameters : " + sst);
                close();
                return true;
            }
            catch (Exception ex)
            {
                
                writelogs(ex.Message + " -- : -- " + ex.InnerException);
                close();
                return false;
            }           
        }
        /// <summary>
        /// Any failure to write is swallowed, so logging can never interrupt a database call.
        /// </summary>
        public void writelogs(string log)
        { 
            try
            {
                // Each entry is added to the end of the log, which is created by the first one.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "/conn.txt", "\n"+log);
            }
            catch (Exception )
            {
            }
        }

        public TechParameter CreateParameter(string parameter, object val)
        {
            return new TechParameter(parameter, val);
        }
    }
}
