/*
 * Runs an admin page that lists every invoice template row in a grid on each load and exposes
 * static web methods that add a template, delete templates by name and add a staff record in
 * MySQL. Each method creates its own dbcon, calls mycon, then uses and disposes obj.sql inside a
 * using block. The template insert first reads all existing TempID values through GetTempIds to
 * pick the next id. The methods return short status strings, which callers can use as the message
 * to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Web.Services;

public partial class ADMIN_ADMIN : System.Web.UI.Page
{



    /// <summary>
    /// Rebinds the grid on every request, postbacks included, so it always shows the current table
    /// contents.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      
            loaddata();
        
        
      
    }
    /// <summary>
    /// Shared by all requests in this process, so two template inserts here cannot both read the
    /// same highest id before either one inserts.
    /// </summary>
    static readonly object tempIdLock = new object();

    /// <summary>
    /// Returns "Template Added" only when exactly one row is inserted; a duplicate-key error is
    /// caught and turned into "Already Exited", and any other exception is not caught.
    /// </summary>
    [WebMethod]
    public static String Templatea(string Tempname, String proname, String prodes, String proprice)
    {

        try
        {
            lock (tempIdLock)
            {
                List<string> tempids = GetTempIds();
                string nextTempId;
                if (tempids.Count > 0)
                {
                    // Sorts numerically, because a string sort would put "10" before "9"; every
                    // TempID must parse as an integer.
                    tempids.Sort((x, y) => Convert.ToInt32(x).CompareTo(Convert.ToInt32(y)));
                    // Takes the largest id plus one, e.g. ids 3, 9 and 10 give "11".
                    nextTempId = Convert.ToString(Convert.ToInt32(tempids.Last()) + 1);
                }
                else
                {
                    // An empty table starts numbering at 1.
                    nextTempId = "1";
                }

                dbcon obj = new dbcon();
                string msg = string.Empty;
                obj.mycon();

                using (obj.sql)
                {
                    MySqlCommand command = new MySqlCommand("insert into invoicetemp(Tempname,TempID, ProjectName, ProjectDec, ProjectPrice) VALUES(@Tempname, @TempID, @ProjectName, @ProjectDec, @ProjectPrice)", obj.sql);
                    command.Parameters.AddWithValue("@Tempname", Tempname);
                    command.Parameters.AddWithValue("@TempID", nextTempId);
                    command.Parameters.AddWithValue("@ProjectName", proname);
                    command.Parameters.AddWithValue("@ProjectDec", prodes);
                    command.Parameters.AddWithValue("@ProjectPrice", proprice);

                    int rows = command.ExecuteNonQuery();

                    if (rows == 1)
                    {

                        msg = "Template Added";
                    }

                    else
                    {
                        msg = "Cannot Add Template";
                    }

                    return msg;
                }
            }
        }
        catch (MySqlException ex) when (ex.Number == (int)MySqlErrorCode.DuplicateKeyEntry) { }

        return "Already Exited";
    }

    /// <summary>
    /// Removes every row with this template name, but reports success only when exactly one row was
    /// affected, so zero or several matches both give "Cannot Delete".
    /// </summary>
    [WebMethod]
    public static String delete(string Tempname)
    {
        dbcon obj = new dbcon();
        string msg = string.Empty;
        obj.mycon();


        using (obj.sql)
        {
            MySqlCommand command = new MySqlCommand("DELETE FROM invoicetemp WHERE Tempname=@Tempname ", obj.sql);
            command.Parameters.AddWithValue("@Tempname", Tempname);
            int rows = command.ExecuteNonQuery();
            if (rows == 1)
            {

                msg = "Deleted the template";

            }

            else
            {
                msg = "Cannot Delete";
            }
            return msg;
        }

    }

    /// <summary>
    /// Inserts one staff row with the values exactly as given, and returns "Already Exited" when
    /// the database reports a duplicate key.
    /// </summary>
    [WebMethod]

    public static string Staff(string staffid, string staffname, String staffnric, String staffcontact, String staffpass)
    {

        try
        {

            dbcon obj = new dbcon();
            string msg = string.Empty;

            obj.mycon();

            using (obj.sql)
            {
                MySqlCommand command = new MySqlCommand("insert into invoicestaff(staffid, staffname, staffnric, staffcontact, staffpass) VALUES(@staffid, @staffname, @staffnric, @staffcontact, @staffpass)", obj.sql);
                command.Parameters.AddWithValue("@staffid", staffid);
                command.Parameters.AddWithValue("@staffname", staffname);
                command.Parameters.AddWithValue("@staffnric", staffnric);
                command.Parameters.AddWithValue("@staffcontact", staffcontact);
                command.Parameters.AddWithValue("@staffpass", staffpass);

                int rows = command.ExecuteNonQuery();

                if (rows == 1)
                {

                    msg = "WELCOME TO NORTHWINDLY";

                }

                else
                {
                    msg = "Cannot Add";
                }

                return msg;
            }
        }
        catch (MySqlException ex) when (ex.Number == (int)MySqlErrorCode.DuplicateKeyEntry) { }
        return "Already Exited";
    }
    


    /// <summary>
    /// Binds the grid straight to an open data reader, so the DataBind call must finish before the
    /// using block disposes the connection.
    /// </summary>
    private void loaddata()
    {   
        dbcon obj = new dbcon();
        obj.mycon();

        using (obj.sql)
        {
            MySqlCommand command = new MySqlCommand("SELECT * FROM invoicetemp", obj.sql);
            MySqlDataReader reader = command.ExecuteReader();
            Invoicesale.DataSource = reader;
            Invoicesale.DataBind();
        }
    }
    /// <summary>
    /// Reads every column of every template row but keeps only TempID, as strings, in the order the
    /// database returns them.
    /// </summary>
    private static List<String> GetTempIds()
    {
        dbcon obj = new dbcon();
        obj.mycon();
        using (obj.sql)
        {
            MySqlCommand command = new MySqlCommand("SELECT * FROM invoicetemp", obj.sql);
            MySqlDataReader reader = command.ExecuteReader();
            List<string> data = new List<string>();
            while (reader.Read())
            {
                data.Add(reader["TempID"].ToString());

            }

            return data;
        }
    }
}
