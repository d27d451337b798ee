#region using Statements
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
#endregion


namespace SQLintegrity
{
    class DataAccess
    {
        /// <summary>
        /// Logging.
        /// </summary>
        public static TracerX.Logger Log = TracerX.Logger.GetLogger("DataAccess");


        /// <summary>
        /// Return the passed string surrounded with the requested surround string.
        /// </summary>
        /// <param name="srcString">The source string.</param>
        /// <param name="surround">The surround string.</param>
        /// <returns>The source string surrounded with the request string.</returns>

        private static string surroundWith(string srcString, string surround)
        {
            return surround + srcString + surround;
        }


        /// <summary>
        /// Enclose the passed string within single quotes and ensure that any embedded single quotes are double quoted.
        /// </summary>
        /// <param name="srcString">The source string.</param>
        /// <returns>The source string surrounded within single quotes with any embedded single quotes appropriately quoted.</returns>

        public static string encloseWithSingleQuotes(string srcString)
        {
            string singleQuote = "'";
            // Null or blank input skips the quote doubling; a null srcString yields two quote
            // characters, because concatenation treats null as empty.
            if (String.IsNullOrWhiteSpace(srcString))
                return surroundWith(srcString, singleQuote);
            // Each embedded quote is doubled, so O'Brien becomes 'O''Brien'.
            return surroundWith(srcString.Replace(singleQuote, singleQuote + singleQuote), singleQuote);
        }


        /// <summary>
        /// Get the SQL Server *connection string* to be used in the current session.
        /// </summary>
        /// <param name="authType">Which authentication to be used.</param>
        /// <param name="user">The user account to be used.</param>
        /// <param name="pwd">The user password.</param>
        /// <param name="serverInstance">The machine\instance name.</param>
        /// <param name="dbName">The database to be used.</param>
        /// <param name="timeOut">The connection timeout, in seconds.</param>
        /// <returns>The connection string to be used to establish the database connection.</returns>


        public static string GetConnectionString(string authType, string user, string pwd, string serverInstance, string dbName, int timeOut)
        {
            string appName = SQLintegrity.Properties.Resources.ProductNameSansMelretro;

            SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder();

            cb.ApplicationName = appName;
            cb.AsynchronousProcessing = true;
            cb.ConnectTimeout = timeOut;
            cb.DataSource = serverInstance;
            // The key is added by name; any value accepted by the builder is written into the
            // connection string as the initial database.
            cb.Add("database", dbName);

            // Only this exact text selects integrated security; any other value, including null,
            // falls back to SQL login with user and pwd.
            if (authType == "Windows Authentication")
            {
                // With integrated security on, UserID and Password are not set, so the current
                // Windows identity is used.
                cb.IntegratedSecurity = true;
            }
            else
            {
                cb.IntegratedSecurity = false;
                cb.UserID = user;
                cb.Password = pwd;
            }


            return cb.ConnectionString;
        }


        /// <summary>
        /// Test the current connection string.
        /// </summary>
        /// <param name="connString">The connection string to be used.</param>


        public static void TestConnectionString(string connString)
        {
            using (SqlConnection sqlConn = new SqlConnection(connString))
            {
                // A bad server, login or timeout surfaces as the exception from Open; a normal
                // return means the connection succeeded.
                sqlConn.Open();    // Will throw an exception if there is a problem.
                sqlConn.Close();
            }
        }


        /// <summary>
        /// Get the list of databases from the passed connection credentials.
        /// </summary>
        /// <param name="connString">The connection string to be used.</param>
        /// <returns>The dataset of databases.</returns>


        public static DataSet GetDatabases(string connString)
        {
            DataSet ds = new DataSet();           // List of databases.

            using (SqlConnection sqlConn = new SqlConnection(connString))
            {
                sqlConn.Open();

                System.Data.SqlClient.SqlCommand cmd;
                // Read-only databases are excluded, and so are database snapshots, which have a
                // non-null source_database_id.
                const string sqlCmd = @"SELECT name FROM sys.databases WHERE is_read_only = 0 AND source_database_id is NULL";
                System.Data.SqlClient.SqlDataAdapter adapt;

                
                cmd = new System.Data.SqlClient.SqlCommand(sqlCmd, sqlConn);
                cmd.CommandType = System.Data.CommandType.Text;
                adapt = new System.Data.SqlClient.SqlDataAdapter(cmd);

                adapt.Fill(ds);
                sqlConn.Close();

            }

            return ds;
        }
        /// <summary>
        /// Get the last time that a DBCC CHECKDB has been run on the database based on the header (dates are local).
        /// </summary>
        /// <param name="databaseName">The name of the database to check.</param>
        /// <param name="connString">The connection string to be used.</param>
        /// <returns>The date of the last successful DBCC CHECKDB run. If not found, will return and empty string.</returns>

        public static string GetLastKnownGood(string databaseName, string connString)
        {
            DataSet ds = new DataSet();
            string lkg = "";                      // Last known good date string.

            // The database name is passed to DBCC DBINFO as a bound @dbName parameter through
            // sp_executesql, so it is never spliced into the SQL text. The temp table captures the
            // TABLERESULTS output so it can be filtered by Field.
            const string sqlCmdPart1 = "CREATE TABLE #TmpDBinfo(ParentObject varchar(100),Object varchar(100),Field varchar(100),Value varchar(100)) INSERT #TmpDBinfo(ParentObject, Object, Field, Value) execute sp_executesql N'DBCC DBINFO(@dbName)WITH TABLERESULTS', N'@dbName nvarchar(255)',	@dbName = @dbName ";
            // The temp table is dropped in the same batch, and the SELECT before it is the only
            // result set that Fill sees.
            const string sqlCmdPart2 = "SELECT * FROM #TmpDBinfo WHERE Field = 'dbi_dbccLastKnownGood' ORDER BY Field DROP TABLE #TmpDBinfo";
            string sqlCmd = sqlCmdPart1 + sqlCmdPart2;

            using (SqlConnection sqlConn = new SqlConnection(connString))
            {
                sqlConn.Open();

                System.Data.SqlClient.SqlCommand cmd;
                System.Data.SqlClient.SqlDataAdapter adapt;

                cmd = new System.Data.SqlClient.SqlCommand(sqlCmd, sqlConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // A null name is sent as an empty string because AddWithValue with a null value
                // would leave the parameter without a value and the command would fail.
                cmd.Parameters.AddWithValue("@dbName", databaseName ?? String.Empty);
                adapt = new System.Data.SqlClient.SqlDataAdapter(cmd);

                adapt.Fill(ds);

                System.Data.DataRowCollection sourceTable = ds.Tables[0].Rows;

                if (0 != sourceTable.Count)
                {
                    // Column index 3 is Value, the fourth column of #TmpDBinfo. If the database
                    // has no dbi_dbccLastKnownGood row, Rows is empty and lkg stays empty.
                    lkg = Convert.ToString(sourceTable[0][3]);
                }

                // Clearing the pool discards the pooled physical connection for this connection
                // string, so the next open creates a new session instead of reusing this one.
                SqlConnection.ClearPool(sqlConn);
                sqlConn.Close();
            }

            return lkg;
        }


    }
}
