/*
 * Opens a MySQL connection from the "dbcon" configured connection string and keeps it.
 */
using System.Configuration;
using MySql.Data.MySqlClient;

public class dbcon
{
    /// <summary>
    /// Stays null until mycon is called.
    /// </summary>
    public MySqlConnection sql;

    public void mycon()
    {
        sql = new MySqlConnection(ConfigurationManager.ConnectionStrings["dbcon"].ConnectionString);
        sql.Open();
    }
}
