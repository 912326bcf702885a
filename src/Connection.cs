using System;
using System.Linq;

using System.Data;
using System.Data.SqlServerCe;


class Connection
{
     
    /// <summary>
    /// A single connection object is reused by every method; each call reassigns its connection
    /// string and opens it again.
    /// </summary>
    private SqlCeConnection con = new SqlCeConnection();
    private SqlCeDataReader rd;
    private SqlCeDataAdapter da;

    public DataTable dt;

    /// <summary>
    /// The finalizer closes the connection as a fallback for objects that were dropped while still
    /// open.
    /// </summary>
    ~Connection()
    {
        con.Close();
    }

    /// <summary>
    /// //openconnection
    /// </summary>
    public SqlCeConnection openconnection()
    {
        try
        {
            // Errors while opening are swallowed, so callers get back an unopened connection, and
            // their next command fails inside their own try block.
            con.ConnectionString = "Data Source=" + System.Windows.Forms.Application.StartupPath + "\\footscan.sdf;Encrypt Database=True;Password=<db-password>;File Mode=shared read;Persist Security Info=False;";
            con.Open();
        }
        catch (Exception)
        {
        }
        return con;
    }



    /// <summary>
    /// //execute the query;
    /// </summary>
    public void Execute(string sql)
    {
        // Failures are logged to conn.txt and not rethrown, so the caller can't tell that the
        // write failed.
        try
        {
            con = openconnection();
            SqlCeCommand cmd = new SqlCeCommand(sql, con);
            cmd.ExecuteNonQuery();

            con.Close();
        }
        catch (Exception ex)
        {
            writelogs(ex.Message);
            con.Close();
        }
    }

    /// <summary>
    /// //Write the Logs;
    /// </summary>
    public void writelogs(string log)
    {
        try
        {
            // This adds the message to the end of conn.txt, which the first message creates.
            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "/conn.txt", "\n" + log);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// //Connecton string
    /// </summary>
    public string conectionstring()
    {
        // The connection is opened first so the returned string is the one that openconnection
        // assigned.
        con = openconnection();
        con.Close();
        return con.ConnectionString;
    }

    /// <summary>
    /// //get database schema;
    /// </summary>
    public DataTable GetdbSchena()
    {
        con = openconnection();
        DataTable mtable = con.GetSchema("tables");
        con.Close();
        return mtable;


    }

    /// <summary>
    /// //get the data from the database
    /// </summary>
    public DataTable GetData(string sql)
    {
        // On failure the empty table created here is returned, so callers always receive a
        // non-null DataTable.
        DataTable results = new DataTable();
        try
        {
            con = openconnection();

            SqlCeDataAdapter mda = new SqlCeDataAdapter(sql, con);// for assign sql and connection
            DataSet ds = new DataSet();// for store data;
            mda.Fill(ds, "tab");
            results = ds.Tables["tab"];
           
            con.Close();
        }
        catch (Exception)
        {
            con.Close();
        }
        return results;
    }


    public void executecommand()
    {
        con = openconnection();
        dt = con.GetSchema("tables");
        con.Close();
    }

    public SqlCeDataReader GetDatareader(string Query)
    {
        try
        {
            con = openconnection();
            // The connection stays open for the reader and closes when the reader is closed.
            rd = new SqlCeCommand(Query, con).ExecuteReader(CommandBehavior.CloseConnection);
        }
        catch (Exception)
        {
            // The failure reaches the caller, never a reader left from an earlier call.
            con.Close();
            throw;
        }
        // When rd is null the method calls itself again with no limit on the number of retries.
        if (rd == null)
            rd = GetDatareader(Query);
        return rd;
    }
   
    public int executeScalar(string Query) 
    {
        SqlCeCommand cmd;
        con = openconnection();
        cmd = new SqlCeCommand(Query, con);
        // This cast throws unless the query returns an Int32 scalar; a null result also throws.
        // Either way the connection is closed again.
        try
        {
            int result = (int)cmd.ExecuteScalar();
            return result;
        }
        finally
        {
            con.Close();
        }
    }

    public DataSet GetDataset(string Query, string table) 
    {
        DataSet ds=new DataSet();
        con = openconnection();
        da = new SqlCeDataAdapter(Query, con);
        try
        {
            da.Fill(ds, table);
        }
        finally
        {
            con.Close();
        }
        return ds;
    }
}
